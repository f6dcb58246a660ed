/*
 * Maps current loop signal settings to and from text and numbers, and checks a signal against a
 * measurement range. Parsing and formatting work as for CurrentLoopOutputs. Numeric turns a member
 * into its number, and IsSignalInRange compares that number with a ceiling for each MeasRanges
 * value, dividing it by ten first for user calibration.
 */
using System;

using Norletec;

namespace Spid2.Device
{
	///
	/// @brief CurrentLoopSignals 
	/// 
	///        
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public enum CurrentLoopSignals
	{
		Signal00010, 
		Signal00020,  
		Signal00050,
		Signal00100,
		Signal00200,
		Signal00500,
		Signal01000,
		Signal02000,
		Signal05000,
		Signal10000,
		Signal20000,
	}

	/// 
	/// @brief The CurrentLoopSignalsHelper class supplies parsers and formatters for CurrentLoopSignals.
	///
	public static class CurrentLoopSignalsHelper
	{
		#region Parsers 
		public static CurrentLoopSignals ParseDevice(string text)
		{
			return (CurrentLoopSignals)Enum.Parse(typeof(CurrentLoopSignals), text, true);
		}

		public static bool TryParseDevice(string text, ref CurrentLoopSignals value)
		{
			try
			{
				value = ParseDevice(text);
				return true;
			}
			catch
			{
				return false;
			}
		}
		#endregion


		#region Formatters
		public static string FormatDevice(this CurrentLoopSignals value)
		{
			return value.ToString().ToLower();
		}

		public static string Format(this CurrentLoopSignals value)
		{
			return Norletec.Resource.LoadString(value, value.ToString());
		}

		/// <summary>
		/// Each of the eleven named members sets numeric and returns true; any other value, such as
		/// one cast from an integer, leaves numeric untouched and returns false.
		/// </summary>
		public static bool Numeric(this CurrentLoopSignals value, ref double numeric)
		{
			switch (value)
			{
				case CurrentLoopSignals.Signal00010: numeric =    10; return true;
				case CurrentLoopSignals.Signal00020: numeric =    20; return true;
				case CurrentLoopSignals.Signal00050: numeric =    50; return true;
				case CurrentLoopSignals.Signal00100: numeric =   100; return true;
				case CurrentLoopSignals.Signal00200: numeric =   200; return true;
				case CurrentLoopSignals.Signal00500: numeric =   500; return true;
				case CurrentLoopSignals.Signal01000: numeric =  1000; return true;
				case CurrentLoopSignals.Signal02000: numeric =  2000; return true;
				case CurrentLoopSignals.Signal05000: numeric =  5000; return true;
				case CurrentLoopSignals.Signal10000: numeric = 10000; return true;
				case CurrentLoopSignals.Signal20000: numeric = 20000; return true;
			}
			return false;
		}

		///
		/// @brief Returns true if signal is within measurement range.
		/// @return True if range should work
		/// 
		public static bool IsSignalInRange(CurrentLoopSignals signal, MeasRanges range, bool isusercalib)
		{
			// This starting value is replaced whenever Numeric succeeds; if Numeric fails, the
			// method returns false before the value is used.
			double sigval = 100;
			if (!Numeric(signal, ref sigval))
			{
				return false;
			}
			if (isusercalib)
			{
				// Example: Signal02000 gives 2000, divided down to 200, which fails Range0100 (200
				// > 100) but passes Range2000 (200 <= 1000).
				sigval /= 10.0;
			}

			switch (range)
			{
				case MeasRanges.Range0020:
					if (sigval <= 20)
					{
						return true;
					}
					break;
				case MeasRanges.Range0100:
					if (sigval <= 100)
					{
						return true;
					}
					break;
				// The ceiling for Range2000 is 1000, so without user calibration Signal01000 is in
				// range and Signal02000 is not.
				case MeasRanges.Range2000:
					if (sigval <= 1000)
					{
						return true;
					}
					break;
			}

			// Reached when the value exceeds the ceiling or when range is not one of the three
			// listed members.
			return false;
		} 
		#endregion
	}
}
