using System;

using Norletec;

namespace Spid2.Device
{
	///
	/// @brief Device types.
	/// This type is used to distingue the devices.
	/// 
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public enum DeviceTypes
	{
		///
		/// @brief Standard device.
		///
		Standard,  
		///
		/// @brief Low range device.
		///
		LowRange,
		///
		/// @brief High range device.
		///
		HighRange,
	}

	/// 
	/// @brief The DeviceTypesHelper class supplies parsers, formatters and ranges for DeviceTypes.
	///
	public static class DeviceTypesHelper
	{
		public static DeviceTypes ParseDevice(string text)
		{
			// Matching ignores case, which lets the lower-case text from FormatDevice parse back;
			// unknown text throws.
			return (DeviceTypes)Enum.Parse(typeof(DeviceTypes), text, true);
		}
		public static bool TryParseDevice(string text, ref DeviceTypes value)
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
		public static string FormatDevice(this DeviceTypes value)
		{
			return value.ToString().ToLower();
		}
		public static string Format(this DeviceTypes value)
		{
			return Norletec.Resource.LoadString(value, value.ToString());
		}

		///
		/// @brief Returns the measurement range for the device type.
		/// @return Enum MeasRanges
		/// 
		public static MeasRanges GetMeasRange(this DeviceTypes type)
		{
			string msg;
			switch (type)
			{
				case DeviceTypes.Standard: 	return MeasRanges.Range0100;
				case DeviceTypes.LowRange: 	return MeasRanges.Range0020;
				case DeviceTypes.HighRange: return MeasRanges.Range2000;
			}
			msg = "Invalid DeviceType specification '" + type + "'";
			// Only reached for a value outside the three named members, for example a cast
			// integer.
			throw new Exception(msg);
		}

		///
		/// @brief Returns the measurement range value for the device type.
		/// @return Range value
		/// 
		public static double GetMeasRangeValue(this DeviceTypes type)
		{
			string msg;
			switch (type)
			{
				// These numbers must match the ranges from GetMeasRange, because the alarm
				// defaults are computed from them.
				case DeviceTypes.LowRange: 	return 20.0;
				case DeviceTypes.Standard: 	return 100.0;
				case DeviceTypes.HighRange: return 2000.0;
			}
			msg = "Invalid DeviceType specification '" + type + "'";
			throw new Exception(msg);
		}		
	}
}
