/*
 * Shows a connected device's settings as read-only labels, each group with a link that opens an
 * edit dialog. Every edit handler follows one pattern: copy the current device values into a new
 * dialog, show it modally, and only on OK write the dialog's values back to the device and call
 * _UpdateValues to refresh the labels. _UpdateValues is also run on every idle tick and whenever
 * the device changes, so the labels keep following the device without an explicit refresh.
 * Exceptions in handlers are caught and reported through the shared message box helpers, so a
 * failing dialog or device write leaves the page running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Norletec.Meas;
using Norletec.Collections.Generic;
using Norletec.Instruments.Response;
using Spid2.Device;

namespace Spid2.Gui
{
	[ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
	public partial class PageSettings : PageDeviceBase
	{
		public PageSettings()
			: base()
		{
			InitializeComponent();

			// InitializeComponent must run first because it creates _LayoutPanel. With no device
			// the whole settings grid stays hidden.
			_LayoutPanel.Visible = (null != Device);

			// When a device is attached or removed, the grid is shown or hidden and the labels are
			// refilled from the new device.
			DeviceChanged += delegate()
			{
				_LayoutPanel.Visible = (null != Device);
				_UpdateValues();
			};

			// The debug link is always hidden here, so its handler can only run if other code
			// makes the link visible again.
			_DebugSettings_Link.Visible = false;
		}

		/// <summary>
		/// Refreshes the labels on every idle call, so settings changed elsewhere show up without
		/// any event from the device.
		/// </summary>
		protected override void OnIdle()
		{
			base.OnIdle();
			_UpdateValues();
		}

		private void _DebugSettings_Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Writes the raw settings text to a temporary path with a .txt extension and opens
				// it, so the shell shows it in the program registered for .txt files.
				String path = Path.GetTempFileName();
				path = Path.ChangeExtension(path, ".txt");
				using (StreamWriter sw = File.CreateText(path))
				{
					sw.Write(Device.FileSettings.Text);
				}
				System.Diagnostics.Process.Start(path);
			}
			catch (Exception ex)
			{
				Norletec.Gui.MessageBox.Development(ex);
			}
		}

		private void _ChangeDeviceConfigLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				DialogDeviceConfig dlg = new DialogDeviceConfig();
				Spid2.Device.Device device = Device;
				dlg.DeviceType = device.DeviceType;

				DialogResult result = dlg.ShowDialog(this);
				if (DialogResult.OK == result)
				{
					device.DeviceType = dlg.DeviceType;
					_UpdateValues();
				}
			}
			catch (Exception ex)
			{
				Norletec.Gui.MessageBox.Development(ex);
			}
		}

		private void _ChangeUserSettingsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				DialogUserSettings dlg = new DialogUserSettings();
				Spid2.Device.Device device = Device;
				dlg.UserDevicename = device.UserDevicename;
				dlg.UserDepartment = device.UserDepartment;
				dlg.UserLocation = device.UserLocation;
				dlg.UserPassword = device.UserPassword;

				DialogResult result = dlg.ShowDialog(this);
				if (DialogResult.OK == result)
				{
					device.UserDevicename = dlg.UserDevicename;
					device.UserDepartment = dlg.UserDepartment;
					device.UserLocation = dlg.UserLocation;
					device.UserPassword = dlg.UserPassword;
					_UpdateValues();
				}
			}
			catch (Exception ex)
			{
				Norletec.Gui.MessageBox.Development(ex);
			}
		}

		private void _ChangeModbusSettingsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// This dialog also takes the device itself, unlike the other dialogs, which only
				// receive copied values.
				DialogModbusSettings dlg = new DialogModbusSettings(Device);
				Spid2.Device.Device device = Device;
				dlg.SlaveID = device.ModbusSlave;
				dlg.Mode = device.ModbusMode;
				dlg.Baudrate = device.ModbusBaudrate;
				dlg.Termination = device.ModbusTermination;

				DialogResult result = dlg.ShowDialog(this);
				if (DialogResult.OK == result)
				{
					device.ModbusSlave = dlg.SlaveID;
					device.ModbusMode = dlg.Mode;
					device.ModbusBaudrate = dlg.Baudrate;
					device.ModbusTermination = dlg.Termination;

					_UpdateValues();
				}
			}
			catch (Exception ex)
			{
				Norletec.Gui.MessageBox.Development(ex);
			}
		}

		private void _ChangeCurloopSettingsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				DialogCurLoopSettings dlg = new DialogCurLoopSettings();
				Spid2.Device.Device device = Device;
				dlg.OutputRange = device.CurrentLoopOutput;
				dlg.SignalRange = device.CurrentLoopSignal;
				// The measuring range is passed only for the dialog's own use; it is derived from
				// the device type and is not written back.
				dlg.MeasRange = DeviceTypesHelper.GetMeasRange(device.DeviceType);

				DialogResult result = dlg.ShowDialog(this);
				if (DialogResult.OK == result)
				{
					device.CurrentLoopOutput = dlg.OutputRange;
					device.CurrentLoopSignal = dlg.SignalRange;
					_UpdateValues();
				}
			}
			catch (Exception ex)
			{
				Norletec.Gui.MessageBox.Development(ex);
			}
		}

		private void _CalibrateCurloopLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				DialogCurLoopCalib dlg = new DialogCurLoopCalib();
				Spid2.Device.Device device = Device;
				dlg.CalibValues = device.CurrentLoopCalibValues;
				dlg.CalibValueDiff = device.CurrentLoopCalibLimitDiff;

				DialogResult result = dlg.ShowDialog(this);
				if (DialogResult.OK == result)
				{
					// No calibration values are copied back by this handler on OK; it only
					// refreshes the labels.
					_UpdateValues();
				}
			}
			catch (Exception ex)
			{
				Norletec.Gui.MessageBox.Development(ex);
			}
		}

		private void _ChangeMeasSettingsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				DialogAutoPurgeSettings dlg = new DialogAutoPurgeSettings();
				Spid2.Device.Device device = Device;
				// The two lists of allowed times come from the device and give the choices shown
				// in the dialog; only the enabled flag and the two chosen times are written back.
				dlg.AutoPurgePurgeTimes = device.AutoPurgePurgeTimes;
				dlg.AutoPurgeMeasTimes = device.AutoPurgeMeasTimes;
				dlg.AutoPurgeEnabled = device.AutoPurgeEnabled;
				dlg.AutoPurgePurgeTime = device.AutoPurgePurgeTime;
				dlg.AutoPurgeMeasTime = device.AutoPurgeMeasTime;

				DialogResult result = dlg.ShowDialog(this);
				if (DialogResult.OK == result)
				{
					device.AutoPurgeEnabled = dlg.AutoPurgeEnabled;
					device.AutoPurgePurgeTime = dlg.AutoPurgePurgeTime;
					device.AutoPurgeMeasTime = dlg.AutoPurgeMeasTime;
					_UpdateValues();
				}
			}
			catch (Exception ex)
			{
				Norletec.Gui.MessageBox.Development(ex);
			}
		}

		private void _ChangeResponseSettingsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				DialogResponseSettings dlg = new DialogResponseSettings();
				dlg.Ident = Device.ResponseIdent;
				// The response list is rebuilt from the device's response file each time the
				// dialog opens.
				dlg.List = Norletec.Instruments.Response.ResponseList.CreateFromDeviceXml(Device.FileResponse);

				DialogResult result = dlg.ShowDialog(this);
				if (DialogResult.OK == result)
				{
					// Only the selected identifier is stored. _UpdateValues then looks it up again
					// in a freshly built response list to show its name and factor.
					Device.ResponseIdent = dlg.Ident;
					_UpdateValues();
				}
			}
			catch (Exception ex)
			{
				Norletec.Gui.MessageBox.Development(ex);
			}
		}

		private void _ChangeAlarmSettingsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				DialogAlarmSettings dlg = new DialogAlarmSettings();
				Spid2.Device.Device device = Device;
				// Clones are passed so that edits in the dialog do not touch the device's values
				// unless the user confirms with OK.
				dlg.AlarmLo = (MeasValue)(device.AlarmLevel0.Clone());
				dlg.AlarmHi = (MeasValue)(device.AlarmLevel1.Clone());
				dlg.AlarmMin = (MeasValue)(device.AlarmMin.Clone());
				dlg.AlarmMax = (MeasValue)(device.AlarmMax.Clone());
				dlg.RangeInfoText = MeasRangesHelper.Format(DeviceTypesHelper.GetMeasRange(device.DeviceType));
				dlg.ResponseInfoText = device.ResponseIdent;
				dlg.AlarmOv = (MeasValue)(device.AlarmLevel2.Clone());

				DialogResult result = dlg.ShowDialog(this);
				if (DialogResult.OK == result)
				{
					// Only the low and high levels are written back. Min, max and the third level
					// are passed in for the dialog to use and are left unchanged.
					device.AlarmLevel0 = (MeasValue)(dlg.AlarmLo.Clone());
					device.AlarmLevel1 = (MeasValue)(dlg.AlarmHi.Clone());
					_UpdateValues();
				}
			}
			catch (Exception ex)
			{
				Norletec.Gui.MessageBox.Development(ex);
			}
		}

		private void _DevelopmentSnapshotSaveLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Spid2.Device.Device device = Device;
				// Reads a snapshot through the device's connection into the user data folder, then
				// opens the returned file with its associated program.
				String path = DeviceWorker.CreateFileSnapshot(device.Connection, ProgramUserDataFolder);
				System.Diagnostics.Process.Start(path);
			}
			catch (Exception ex)
			{
				// User-facing actions report errors through MessageBox.Error instead of the
				// development message box used by the edit handlers.
				Norletec.Gui.MessageBox.Error(ex);
			}
		}

		private void _OpenDataFolderLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Starting a process on a folder path opens it in the shell's file browser.
				System.Diagnostics.Process.Start(ProgramUserDataFolder);
			}
			catch (Exception ex)
			{
				Norletec.Gui.MessageBox.Error(ex);
			}
		}

		private void _DevelopmentSnapshotEmailLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Only reports that the action is not implemented.
			Norletec.Gui.MessageBox.NotImplemented();
		}
	}
}
