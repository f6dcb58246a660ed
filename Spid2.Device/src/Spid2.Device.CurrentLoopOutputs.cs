/*
 * Converts CurrentLoopOutputs values to and from text. ParseDevice and TryParseDevice read a
 * member name in any letter case, FormatDevice writes the lower-case name that the parsers read
 * back, and Format looks up display text through Norletec.Resource.
 */
using System;

using Norletec;

namespace Spid2.Device
{
	///
	/// @brief CurrentLoopOutputs 
	/// 
	///        
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public enum CurrentLoopOutputs
	{
		Output0005,
		Output0420,
	}

	/// 
	/// @brief The CurrentLoopOutputs class supplies parsers and formatters for CurrentLoopOutputs.
	///
	public static class CurrentLoopOutputsHelper
	{
		#region Parsers 
		public static CurrentLoopOutputs ParseDevice(string text)
		{
			return (CurrentLoopOutputs)Enum.Parse(typeof(CurrentLoopOutputs), text, true);
		}

		public static bool TryParseDevice(string text, ref CurrentLoopOutputs value)
		{
			try
			{
				value = ParseDevice(text);
				return true;
			}
			catch
			{
				// Any exception from ParseDevice, such as for null, empty or unknown text, returns
				// false and leaves value unchanged, so callers set their default beforehand.
				return false;
			}
		}
		#endregion


		#region Formatters
		public static string FormatDevice(this CurrentLoopOutputs value)
		{
			// Output0420 becomes "output0420"; ParseDevice ignores case, so this text parses back
			// to the same member.
			return value.ToString().ToLower();
		}

		public static string Format(this CurrentLoopOutputs value)
		{
			return Norletec.Resource.LoadString(value, value.ToString());
		} 
		#endregion
	}
}
