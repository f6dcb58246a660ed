using System;

using Norletec;

namespace Spid2.Device
{
	///
	/// @brief MeasRanges defines the measurement range(s) for current measurment signal.
	/// 
	///        
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public enum MeasRanges
	{
		Range0020,
		Range0100,
		Range2000,
	}

	/// 
	/// @brief The MeasRangesHelper class supplies parsers and formatters for MeasRanges.
	///
	public static class MeasRangesHelper
	{
		#region Parsers 
		public static MeasRanges ParseDevice(string text)
		{
			// Case-insensitive, so the lower-case text written by FormatDevice parses back;
			// unknown text throws.
			return (MeasRanges)Enum.Parse(typeof(MeasRanges), text, true);
		}
		public static bool TryParseDevice(string text, ref MeasRanges value)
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
		public static string FormatDevice(this MeasRanges value)
		{
			return value.ToString().ToLower();

		}
		public static string Format(this MeasRanges value)
		{
			// The enum name is passed as the fallback for LoadString.
			return Norletec.Resource.LoadString(value, value.ToString());
		} 
		#endregion
	}
}
