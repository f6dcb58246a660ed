using System;
using Norletec;

using System.Collections.Generic;


using Norletec.Meas;
using Norletec.Instruments;

namespace Spid2.Device
{
	/// @brief This class defines all device specific enumerations and member values.
	/// @ingroup spid2_module
	public class Device : Norletec.Instruments.Spid2.Device
	{
		/// <summary>
		/// Default measurement time between automatic purges, in seconds; 60 matches the "1 min"
		/// entry that both time lists always offer.
		/// </summary>
		public const int AutoPurgeMeasTimeDefault = 60;
		public const int AutoPurgePurgeTimeDefault = 60;

		/// 
		/// @brief Alarm level0, default is 20% of range.
		/// 
		public Norletec.Meas.MeasValue AlarmLevel0
		{
			get
			{
				double value = FileSettings.ReadDouble("alarm/level0");
				return new Norletec.Meas.MeasValue("alarm.level0", value, Norletec.Meas.MeasUnits.Ppm, "F1");
			}
			set
			{
				FileSettings.WriteDouble("alarm/level0", value.ValueDouble, 5);

			}
		}

		public Norletec.Meas.MeasValue AlarmLevel0Default
		{
			get
			{
				// Worked example: a Standard device has range 100, so the default level0 is 20.0
				// ppm; LowRange gives 4.0 and HighRange 400.0.
				double value = DeviceTypesHelper.GetMeasRangeValue(DeviceType) * 0.2;
				return new Norletec.Meas.MeasValue("alarm.level0default", value, Norletec.Meas.MeasUnits.Ppm, "F1");
			}
		}
		/// 
		/// @brief Alarm level1, default is 50% of range
		/// 
		public Norletec.Meas.MeasValue AlarmLevel1
		{
			get
			{
				double value = FileSettings.ReadDouble("alarm/level1");
				return new Norletec.Meas.MeasValue("alarm.level1", value, Norletec.Meas.MeasUnits.Ppm, "F1");
			}
			set
			{
				FileSettings.WriteDouble("alarm/level1", value.ValueDouble, 5);
			}
		}

		public Norletec.Meas.MeasValue AlarmLevel1Default
		{
			get
			{
				// Worked example: half the range, so 50.0 ppm for Standard, 10.0 for LowRange and
				// 1000.0 for HighRange.
				double value = DeviceTypesHelper.GetMeasRangeValue(DeviceType) * 0.5;
				return new Norletec.Meas.MeasValue("alarm.level1default", value, Norletec.Meas.MeasUnits.Ppm, "F1");
			}
		}
		///
		/// @brief Alarm level2, default is 120% of range, limited to the iso maximum.
		/// 
		public Norletec.Meas.MeasValue AlarmLevel2
		{
			get
			{
				double value = FileSettings.ReadDouble("alarm/level2");
				return new Norletec.Meas.MeasValue("alarm.level2", value, Norletec.Meas.MeasUnits.Ppm, "F1");
			}
			set
			{
				FileSettings.WriteDouble("alarm/level2", value.ValueDouble, 5);
			}
		}

		public Norletec.Meas.MeasValue AlarmLevel2Default
		{
			get
			{
				// 120% of range is then capped at AlarmLevel2IsoMax (2100): Standard gives 120 and
				// LowRange 24, while HighRange gives 2400, which is clamped to 2100.
				double value = DeviceTypesHelper.GetMeasRangeValue(DeviceType) * 1.2;
				value = Norletec.Meas.Limit.LimitValue(value, 0, AlarmLevel2IsoMax.ValueDouble);
							
				return new Norletec.Meas.MeasValue("alarm.alarmov", value, Norletec.Meas.MeasUnits.Ppm, "F1");
			}
		}

		/// 
		/// @brief Allow to extend alarm level2 to the iso maximum.
		/// 
		public bool AlarmLevel2IsExtendable
		{
			get
			{
				return (DeviceTypes.Standard == DeviceType);
			}
		}
		/// 
		/// @brief Returns if alarm level2 is at its extend level.
		/// 
		public bool AlarmLevel2IsExtended
		{
			get
			{
				// Exact double equality, so a stored level2 that differs from the extend level by
				// any rounding reads as not extended.
				return (AlarmLevel2ExtendLevel.ValueDouble == AlarmLevel2.ValueDouble);
			}
		}
		public Norletec.Meas.MeasValue AlarmLevel2ExtendLevel
		{
			get
			{
				// Only Standard devices may raise level2 to the iso maximum; other types stay at
				// their range-based default.
				if (AlarmLevel2IsExtendable)
				{
					return AlarmLevel2IsoMax;
				}
				return AlarmLevel2Default;
			}
		}
		public Norletec.Meas.MeasValue AlarmMin
		{
			get
			{
				double value = 0.1;
				return new Norletec.Meas.MeasValue("alarm.min", value, Norletec.Meas.MeasUnits.Ppm, "F1");
			}
		}
		public Norletec.Meas.MeasValue AlarmMax
		{
			get
			{
				double value = 20000.0;
				return new Norletec.Meas.MeasValue("alarm.max", value, Norletec.Meas.MeasUnits.Ppm, "F1");
			}
		}
		/// 
		/// @brief AlarmLevel2IsoMax is the maximum level allowed in iso norm.
		/// 
		public Norletec.Meas.MeasValue AlarmLevel2IsoMax
		{
			get
			{
				double value = 2100;
				return new Norletec.Meas.MeasValue("alarm.max", value, Norletec.Meas.MeasUnits.Ppm, "F1");
			}
		}
		/// 
		/// @brief DeviceType is the device type. 
		/// 
		public DeviceTypes DeviceType
		{
			get
			{
				string value = FileDevice.ReadString("devicetype");

				// An unreadable or unknown stored type falls back to Standard, because
				// TryParseDevice leaves the ref value unchanged when parsing fails.
				DeviceTypes type = DeviceTypes.Standard;
				DeviceTypesHelper.TryParseDevice(value, ref type);

				return type;
			}
			set
			{
				string text = DeviceTypesHelper.FormatDevice(value);
				FileDevice.WriteString("devicetype", text);
			}
		}

		public bool IsDeviceTypeChanged()
		{
			return FileDevice.ContentChanged;
		}
		/// 
		/// @brief Initializes a new instance of the Device.
		/// 
		public Device()
			: base()
		{
		}
		/// 
		/// @brief Initializes with a container the class.
		/// 
		public Device(System.ComponentModel.IContainer container)
			: base(container)
		{
		}

		public CurrentLoopOutputs CurrentLoopOutput
		{
			get
			{
				string value = FileSettings.ReadString("curloop/output");

				// Falls back to the 4-20 output when the stored text does not parse to a known
				// output.
				CurrentLoopOutputs output = CurrentLoopOutputs.Output0420;
				CurrentLoopOutputsHelper.TryParseDevice(value, ref output);

				return output;
			}
			set
			{
				FileSettings.WriteString("curloop/output", value.FormatDevice());
			}
		}
		public CurrentLoopSignals CurrentLoopSignal
		{
			get
			{
				string value = FileSettings.ReadString("curloop/signal");

				// Falls back to Signal00100 when the stored text does not parse to a known signal.
				CurrentLoopSignals signal = CurrentLoopSignals.Signal00100;
				CurrentLoopSignalsHelper.TryParseDevice(value, ref signal);

				return signal;
			}
			set
			{
				FileSettings.WriteString("curloop/signal", value.FormatDevice());
			}
		}
		public bool CurrentLoopIsAvailable
		{
			get
			{
				return FileModuleIcu.ReadBool("curloop");
			}
		}
		public CalibParams CurrentLoopCalibValues
		{
			get
			{
				// The calibration is held in the ICU module file, not in the general settings, so
				// the settings load and save calls do not write it.
				return FileModuleIcu.ReadCalib("curloop.calib");
			}
			set
			{
				FileModuleIcu.WriteCalib("curloop.calib", value);
			}
		}
		public Norletec.Meas.MeasValue CurrentLoopCalibLimitDiff
		{
			get
			{
				return new Norletec.Meas.MeasValue("curloop.calib.diff", 0.5);
			}
		}
		/// <summary>
		/// Returns default calibration parameters for current loop interface.
		/// Nominal      : 4 mA  ==> Low output 
		///              : 20 mA ==> High output 
		/// </summary>
		public CalibParams CurrentLoopCalibDefaultValues
		{
			get
			{
				// Each nominal value is paired with the same measured value, so the default
				// calibration maps 4 mA to 4 mA and 20 mA to 20 mA with no correction.
				return new CalibParams(4.0, 4.0, 20.0, 20.0);
			}
		}
		public void CurrentLoopUpdateCalibValues()
		{
			// The calibration is held in the ICU module file, so that file is read back and written
			// again; the general settings, with changes not yet written, stay as they are.
			FileModuleIcu.Load(this);
			FileModuleIcu.Save(this);
		}
		public double CurrentLoopValue
		{
			get
			{
				// Each read sends a query over the link to the device, so this property is not a
				// cached value.
				CommMessage response = Transmit("curloop.value ?");
				return response.ParameterAsDouble;
			}
			set
			{
				CommMessage command = new CommMessage();
				command.Command = "curloop.value";
				command.ParameterAsDouble = value;

				Transmit(command);
			}
		}

		#region Mmi List
		public ValueDisplayList<int, string> AutoPurgeMeasTimes
		{
			get
			{
				ValueDisplayList<int, string> list = new ValueDisplayList<int, string>();

				//Shorter times are only offered from device software 1.02.015.
				if (IsDeviceSoftwareVersionMoreOrEqual("1.02.015"))
				{
					list.Add(10, "10 secs");
					list.Add(20, "20 secs");
					list.Add(30, "30 secs");

				}

				list.Add(60, "1 min");
				list.Add(120, "2 mins");
				list.Add(180, "3 mins");

				list.Add(240, "4 mins");
				list.Add(300, "5 mins");
				list.Add(600, "10 mins");

				list.Add(900, "15 mins");
				list.Add(1200, "20 mins");

				list.Add(1800, "30 mins");

				list.Add(3600, "1 hour");
				list.Add(7200, "2 hours");
				list.Add(10800, "3 hours");

				list.Add(21600, "6 hours");
				list.Add(43200, "12 hours");
				list.Add(86400, "1 day");

				list.Add(172800, "2 days");
				list.Add(259200, "3 days");
				list.Add(345600, "4 days");

				list.Add(432000, "5 days");
				list.Add(604800, "1 week");
				list.Add(1209600, "2 weeks");

				list.Add(2419200, "4 weeks");

				return list;
			}
		}
		public ValueDisplayList<int, string> AutoPurgePurgeTimes
		{
			get
			{
				ValueDisplayList<int, string> list = new ValueDisplayList<int, string>();

				//Shorter times are only offered from device software 1.02.015.
				if (IsDeviceSoftwareVersionMoreOrEqual("1.02.015"))
				{
					list.Add(30, "30 secs");
					list.Add(40, "40 secs");
					list.Add(50, "50 secs");

				}

				list.Add(60, "1 min");
				list.Add(120, "2 mins");
				list.Add(180, "3 mins");

				list.Add(240, "4 mins");
				list.Add(300, "5 mins");
				list.Add(600, "10 mins");

				list.Add(900, "15 mins");
				list.Add(1200, "20 mins");

				list.Add(1800, "30 mins");

				list.Add(3600, "1 hour");

				return list;
			}
		}
		/// <summary>
		/// Read/write auto purge enabled as bool (True/False)
		/// </summary>
		public bool AutoPurgeEnabled
		{
			get
			{
				return FileSettings.ReadBool("pid/autopurge/enable");
			}
			set
			{
				FileSettings.WriteBool("pid/autopurge/enable", value);
			}

		}
		/// <summary>
		/// Read/write AutoPurge Purge Time in seconds.
		/// </summary>
		public int AutoPurgePurgeTime
		{
			get
			{
				return FileSettings.ReadInt("pid/autopurge/purgetime");
			}
			set
			{
				FileSettings.WriteInt("pid/autopurge/purgetime", value);
			}
		}
		public string AutoPurgePurgeTimeAsText
		{
			get
			{
				int v = AutoPurgePurgeTime;
				foreach (ValueDisplayPair<int, string> pair in AutoPurgePurgeTimes)
				{
					if (pair.Value == v)
					{
						return pair.Display;
					}
				}
				// A stored time that is not in the offered list, such as 45, is shown as "45 sec"
				// instead of failing.
				return v + " sec";
			}
		}

		/// <summary>
		/// Read/write AutoPurge MeasTime in seconds.
		/// </summary>
		public int AutoPurgeMeasTime
		{
			get
			{
				return FileSettings.ReadInt("pid/autopurge/meastime");
			}
			set
			{
				FileSettings.WriteInt("pid/autopurge/meastime", value);
			}
		}
		public string AutoPurgeMeasTimeAsText
		{
			get
			{
				int v = AutoPurgeMeasTime;
				foreach (ValueDisplayPair<int, string> pair in AutoPurgeMeasTimes)
				{
					if (pair.Value == v)
					{
						return pair.Display;
					}
				}
				// A stored time that is not in the offered list is shown as raw seconds, for
				// example "90 sec".
				return v + " sec";
			}
		}
		#endregion
		#region Modbus
		/// <summary>
		/// Read/write modbus slave address.
		/// </summary>
		public int ModbusSlave
		{
			get
			{
				return FileSettings.ReadInt("modbus/slaveaddress");
			}
			set
			{
				FileSettings.WriteInt("modbus/slaveaddress", value);
			}
		}
		/// <summary>
		/// Read text for modbus slave address.
		/// </summary>
		public string ModbusSlaveAsText
		{
			get
			{
				// The same key as ModbusSlave, read back as its stored text with no formatting.
				return FileSettings.ReadString("modbus/slaveaddress");
			}
		}
		/// <summary>
		/// Read/write modbus mode, values ascii or rtu.
		/// </summary>
		public string ModbusMode
		{
			get
			{
				return FileSettings.ReadString("modbus/mode");
			}
			set
			{
				FileSettings.WriteString("modbus/mode", value);
			}
		}
		/// <summary>
		/// Read text for modbus mode.
		/// </summary>
		public string ModbusModeAsText
		{
			get
			{
				return FileSettings.ReadString("modbus/mode");
			}
		}

		public string[] ModbusModes
		{
			get
			{
				return new string[] { "ascii", "rtu" };
			}
		}

		/// <summary>
		/// Reads/Write modbus baudrate, values 9600, 19200, 38400, 57600, 115200.
		/// </summary>
		public int ModbusBaudrate
		{
			get
			{
				return FileSettings.ReadInt("modbus/baudrate");
			}
			set
			{
				FileSettings.WriteInt("modbus/baudrate", value);
			}
		}
		/// <summary>
		/// Read text for modbus baudrate.
		/// </summary>
		public string ModbusBaudrateAsText
		{
			get
			{
				return FileSettings.ReadString("modbus/baudrate");
			}
		}
		public int[] ModbusBaudrates
		{
			get
			{
				return new int[] { 9600, 19200, 38400, 57600, 115200 };
			}
		}

		/// <summary>
		/// Read/write communication termination on or off.
		/// </summary>
		public string ModbusTermination
		{
			get
			{
				return FileSettings.ReadString("modbus/termination");
			}
			set
			{
				FileSettings.WriteString("modbus/termination", value);
			}
		}
		/// <summary>
		/// Read text for communication termination.
		/// </summary>
		public string ModbusTerminationAsText
		{
			get
			{
				return FileSettings.ReadString("modbus/termination");
			}
		}
		public string[] ModbusTerminations
		{
			get
			{
				return new string[] { "on", "off" };
			}
		}
		#endregion
		#region Pid settings
		/// <summary>
		/// Read/write response ident.
		/// </summary>
		public string ResponseIdent
		{
			get
			{
				return FileSettings.ReadString("pid/response");
			}
			set
			{
				FileSettings.WriteString("pid/response", value);
			}
		}
		#endregion
		#region Device info
		/// <summary>
		/// Reads device serialnumber, writes user serialnumber.
		/// </summary>
		public string DeviceUserSerialnumber
		{
			get
			{
				// Get and set use different sources: reading returns the device serial number,
				// while writing stores a user serial in the user file.
				return Serialnumber;
			}
			set
			{
				FileUser.WriteString("serial", value);
			}
		}

		/// <summary>
		/// Reads McuPcb serialnumber, that is set during test and partly during assembly.
		/// </summary>
		public string DeviceMcuPcbSerialnumber
		{
			get
			{
				string value = string.Empty;
				try
				{
					// Any read failure is swallowed, so a missing entry yields an empty string and
					// no exception.
					value = FileFactory.ReadString("mcu");
				}
				catch
				{

				}
				return value;
			}
		}
		#endregion
		#region Device Software Version
		/// <summary>
		/// Returns true if Device Software Version is equal or more than specified version.
		/// </summary>
		/// <param name="version">version</param>
		/// <returns></returns>
		public bool IsDeviceSoftwareVersionMoreOrEqual(Version version)
		{
			// The Version constructor throws when Software is not a dotted version string, so
			// these checks need a readable device version.
			Version vsoft = new Version(Software);
			int res = vsoft.CompareTo(version);
			// Equal versions count as at least the given version.
			return (0 <= res);
		}
		public bool IsDeviceSoftwareVersionMoreOrEqual(string version)
		{
			Version v = new Version(version);
			return IsDeviceSoftwareVersionMoreOrEqual(v);
		}


		/// <summary>
		/// Returns true if Device Software Version is equal or less than specified version.
		/// </summary>
		/// <param name="version">version</param>
		/// <returns></returns>
		public bool IsDeviceSoftwareVersionLessOrEqual(Version version)
		{
			Version vsoft = new Version(Software);

			int res = vsoft.CompareTo(version);
			// Equal versions count as at most the given version, so both the MoreOrEqual and
			// LessOrEqual checks are true at an exact match.
			return (0 >= res);
		}
		public bool IsDeviceSoftwareVersionLessOrEqual(string version)
		{
			Version v = new Version(version);
			return IsDeviceSoftwareVersionLessOrEqual(v);
		}


		#endregion
		#region User

		/// <summary>
		/// User can add a Title that he want to be see first on the device user interface.
		/// </summary>
		public string UserTitle
		{
			get
			{
				string value = string.Empty;
				// A missing key yields the value TryRead assigns to its out parameter; the
				// string.Empty initial value is always overwritten, since out parameters must be
				// assigned.
				FileUser.TryRead("title", out value);
				return value;

			}
			set
			{
				FileUser.WriteString("title", value);
			}
		}
		/// <summary>
		/// User can add a device name that he want to be see first on the device user interface.
		/// </summary>
		public string UserDevicename
		{
			get
			{
				string value = string.Empty;
				FileUser.TryRead("devicename", out value);
				return value;
			}
			set
			{
				FileUser.WriteString("devicename", value);
			}
		}
		/// <summary>
		/// User can add a department name that he want to be see first on the device user interface.
		/// </summary>
		public string UserDepartment
		{
			get
			{
				string value = string.Empty;
				FileUser.TryRead("department", out value);
				return value;
			}
			set
			{
				FileUser.WriteString("department", value);
			}
		}
		/// <summary>
		/// User can add a location that he want to be see first on the device user interface.
		/// </summary>
		public string UserLocation
		{
			get
			{
				string value = string.Empty;
				FileUser.TryRead("location", out value);
				return value;
			}
			set
			{
				FileUser.WriteString("location", value);
			}
		}
		/// <summary>
		/// Read/write the user password.
		/// </summary>
		public string UserPassword
		{
			get
			{
				string value = string.Empty;
				FileUser.TryRead("password", out value);
				return value;
			}
			set
			{
				FileUser.WriteString("password", value);
			}
		}
		#endregion
	}
}
