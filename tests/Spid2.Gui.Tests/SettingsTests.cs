/*
 * Each test connects a ControlCenter to the fixture's instrument and opens a dialog through a
 * Settings link, either by calling the page's handler or by a simulated mouse click. Before that
 * call, cc.Answer registers a callback that fills the dialog's controls and presses OK (Button0)
 * or Cancel (Button1). The callback must come first because the dialog opens inside the handler
 * call. After the handler returns, the tests check the device's values and the page's labels
 * through _Text. The write-back class instead writes from the sidebar and reconnects, so the
 * values it checks are read back from the instrument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Norletec.Instruments.Response;
using Spid2.Device;
using Spid2.Tests;
using Xunit;

namespace Spid2.Gui.Tests
{
	/// <summary>
	/// The Settings page of a connected instrument and the dialogs that its links open
	/// (through the page's own handlers), with the checks of the user settings and alarm dialogs.
	/// </summary>
	public class SettingsTests : IClassFixture<InstrumentFixture>
	{
		/// <summary>
		/// The fixture is shared by all tests of the class, and each test connects to its port.
		/// </summary>
		private readonly InstrumentFixture _Instrument;

		public SettingsTests(InstrumentFixture instrument)
		{
			_Instrument = instrument;
		}

		[Fact]
		public void OverviewShowsTheInstrumentAndEveryLinkItsFlagsShowOpensItsDialogOnAMouseClick()
		{
			using (var cc = new ControlCenter())
			{
				cc.Connect(_Instrument.Port);
				PageSettings page = cc.Page<PageSettings>();

				// Expected texts and label names are paired by position, for example "19200 bd"
				// with _ModbusBaudrateValueLabel, so both arrays must keep the same order.
				Assert.Equal(
					new[] { "Standard", "Range0100", "SPID2", "Lab", "Hall 2", "1234", "1", "RTU", "19200 bd", "off", "Output0420", "Signal00100", "disabled", "IBE ( x1.00 )", "20.0 ppm", "50.0 ppm" },
					new[] { "_DeviceTypeValueLabel", "_DeviceRangeValueLabel", "_UserDeviceNameValueLabel", "_UserDepartmentValueLabel", "_UserLocationValueLabel", "_UserPasswordValueLabel",
						"_ModbusSlaveValueLabel", "_ModbusModeValueLabel", "_ModbusBaudrateValueLabel", "_ModbusTermValueLabel", "_CurloopOutputValueLabel", "_CurloopSignalValueLabel",
						"_AutoPurgePurgeTimeValueLabel", "_ResponseValueLabel", "_AlarmLoValueLabel", "_AlarmHiValueLabel" }.Select(name => _Text(page, name)));

				// The start's flags: user settings shown, device type and current-loop calibration hidden.
				Assert.False(ControlCenter.Get<LinkLabel>(page, "_ChangeDeviceConfigLink").Visible);
				Assert.False(ControlCenter.Get<LinkLabel>(page, "_CalibrateCurloopLink").Visible);
				// Maps each link that the default flags show to the dialog type it must open. A
				// new link needs its own entry here.
				var links = new Dictionary<string, Type>
				{
					{ "_ChangeUserSettingsLink", typeof(DialogUserSettings) },
					{ "_ChangeModbusSettingsLink", typeof(DialogModbusSettings) },
					{ "_ChangeCurloopSettingsLink", typeof(DialogCurLoopSettings) },
					{ "_ChangeMeasSettingsLink", typeof(DialogAutoPurgeSettings) },
					{ "_ChangeResponseSettingsLink", typeof(DialogResponseSettings) },
					{ "_ChangeAlarmSettingsLink", typeof(DialogAlarmSettings) },
				};
				foreach (var link in links)
				{
					// This is reset on every pass, so a link that opens nothing leaves null and
					// fails the check below instead of passing with the previous link's type.
					Type opened = null;
					// The answer is registered for the DialogBase type, so whichever dialog the
					// link opens is caught, recorded and cancelled.
					cc.Answer<Norletec.Gui.DialogBase>(dlg =>
					{
						opened = dlg.GetType();
						dlg.Button1.PerformClick();
					});
					LinkLabel label = ControlCenter.Get<LinkLabel>(page, link.Key);
					Assert.True(label.Visible, link.Key);
					// The link is clicked with the mouse rather than through its handler, so the
					// link's own mouse handling is part of the test.
					_Click(label);
					// Assert.True with a message names the failing link and what it opened.
					Assert.True(link.Value == opened, link.Key + " opened " + opened);
				}
				// Cancel changes nothing.
				Assert.False(cc.Device.FileSettings.ContentChanged || cc.Device.FileUser.ContentChanged);
			}
		}

		[Fact]
		public void UserSettingsRefuseOtherCharactersAndPasswordsThatAreNotFourDigits()
		{
			using (var cc = new ControlCenter())
			{
				cc.Connect(_Instrument.Port);
				PageSettings page = cc.Page<PageSettings>();
				// Every wrong value that the dialog lets through is collected here, and the list
				// must stay empty.
				var accepted = new List<string>();
				bool okEnabled = false;
				cc.Answer<DialogUserSettings>(dlg =>
				{
					string[] fields = { "Devicename", "Department", "Location", "Password" };
					TextBox[] boxes = fields.Select(field => ControlCenter.Get<TextBox>(dlg, "_" + field + "ValueTextBox")).ToArray();
					Control[] errors = fields.Select(field => ControlCenter.Get<Control>(dlg, "_" + field + "ErrorPicture")).ToArray();
					// Each pair is a field index and a value that must be refused: an underscore,
					// a non-ASCII letter, a slash, and passwords of three digits, five digits,
					// with a letter, and empty.
					var wrong = new[] { Tuple.Create(0, "Lab_1"), Tuple.Create(1, "Qualit\u00e4t"), Tuple.Create(2, "Hall/2"),
						Tuple.Create(3, "123"), Tuple.Create(3, "12345"), Tuple.Create(3, "12a4"), Tuple.Create(3, "") };
					foreach (var one in wrong)
					{
						// Each box gets its old text back after its check, so only one field is
						// wrong at a time. A field left wrong would keep OK off and hide a value
						// the dialog wrongly accepts.
						string before = boxes[one.Item1].Text;
						boxes[one.Item1].Text = one.Item2;
						// OK and the error icons are read only after the dialog's idle pass has
						// run on the new text.
						ControlCenter.Call(dlg, "OnIdle");
						// A value counts as accepted if either OK stays on or its field's error
						// icon stays hidden.
						if (dlg.Button0.Enabled || !errors[one.Item1].Visible)
						{
							accepted.Add(fields[one.Item1] + " '" + one.Item2 + "'");
						}
						boxes[one.Item1].Text = before;
					}
					// These valid values include a space, a hyphen, a plus and a dot, and the
					// password has a leading zero that must survive as text ("0815").
					boxes[0].Text = "Gas Det-2";
					boxes[1].Text = "QA+1";
					boxes[2].Text = "Hall 3.1";
					boxes[3].Text = "0815";
					ControlCenter.Call(dlg, "OnIdle");
					okEnabled = dlg.Button0.Enabled;
					dlg.Button0.PerformClick();
				});
				ControlCenter.Call(page, "_ChangeUserSettingsLink_LinkClicked");

				Assert.Empty(accepted);
				Assert.True(okEnabled);
				Device.Device device = cc.Device;
				Assert.Equal(new[] { "Gas Det-2", "QA+1", "Hall 3.1", "0815" }, new[] { device.UserDevicename, device.UserDepartment, device.UserLocation, device.UserPassword });
				Assert.Equal(new[] { "Gas Det-2", "QA+1", "Hall 3.1", "0815" },
					new[] { "_UserDeviceNameValueLabel", "_UserDepartmentValueLabel", "_UserLocationValueLabel", "_UserPasswordValueLabel" }.Select(name => _Text(page, name)));
			}
		}

		[Fact]
		public void ModbusSettingsChangeSlaveModeBaudrateAndTermination()
		{
			using (var cc = new ControlCenter())
			{
				cc.Connect(_Instrument.Port);
				PageSettings page = cc.Page<PageSettings>();
				string slaves = null;
				cc.Answer<DialogModbusSettings>(dlg =>
				{
					NumericUpDown slave = ControlCenter.Get<NumericUpDown>(dlg, "_SlaveIdValueNumeric");
					// The slave id range is recorded as text, for example "1..247", and compared
					// after the dialog closes.
					slaves = slave.Minimum + ".." + slave.Maximum;
					slave.Value = 247;
					ControlCenter.Get<ComboBox>(dlg, "_ModeValueComboBox").SelectedItem = "ascii";
					// The item is a boxed int, matching the int that ModbusBaudrate is expected to
					// hold.
					ControlCenter.Get<ComboBox>(dlg, "_BaudrateValueComboBox").SelectedItem = 115200;
					ControlCenter.Get<ComboBox>(dlg, "_TerminationValueComboBox").SelectedItem = "on";
					// What a user's moves from box to box do: the bindings take the values.
					dlg.ValidateChildren();
					dlg.Button0.PerformClick();
				});
				ControlCenter.Call(page, "_ChangeModbusSettingsLink_LinkClicked");

				Assert.Equal("1..247", slaves);
				Device.Device device = cc.Device;
				// An object array is used because the values mix int and string. On the labels,
				// the mode appears in upper case and the baud rate gets a " bd" suffix.
				Assert.Equal(new object[] { 247, "ascii", 115200, "on" }, new object[] { device.ModbusSlave, device.ModbusMode, device.ModbusBaudrate, device.ModbusTermination });
				Assert.Equal(new[] { "247", "ASCII", "115200 bd", "on" },
					new[] { "_ModbusSlaveValueLabel", "_ModbusModeValueLabel", "_ModbusBaudrateValueLabel", "_ModbusTermValueLabel" }.Select(name => _Text(page, name)));
			}
		}

		[Fact]
		public void CurrentLoopSettingsOfferTheSignalsOfTheMeasuringRangeAndChangeOutputAndSignal()
		{
			using (var cc = new ControlCenter())
			{
				cc.Connect(_Instrument.Port);
				PageSettings page = cc.Page<PageSettings>();
				object[] signals = null;
				cc.Answer<DialogCurLoopSettings>(dlg =>
				{
					ComboBox signal = ControlCenter.Get<ComboBox>(dlg, "_SignalValueComboBox");
					// The offered signals are captured before any selection changes them.
					signals = signal.Items.Cast<object>().ToArray();
					ControlCenter.Get<ComboBox>(dlg, "_OutputValueComboBox").SelectedItem = CurrentLoopOutputs.Output0005;
					signal.SelectedItem = CurrentLoopSignals.Signal00050;
					dlg.Button0.PerformClick();
				});
				ControlCenter.Call(page, "_ChangeCurloopSettingsLink_LinkClicked");

				// A Standard instrument measures 0..100 ppm.
				Assert.Equal(new object[] { CurrentLoopSignals.Signal00010, CurrentLoopSignals.Signal00020, CurrentLoopSignals.Signal00050, CurrentLoopSignals.Signal00100 }, signals);
				Assert.Equal(CurrentLoopOutputs.Output0005, cc.Device.CurrentLoopOutput);
				Assert.Equal(CurrentLoopSignals.Signal00050, cc.Device.CurrentLoopSignal);
				Assert.Equal("Output0005", _Text(page, "_CurloopOutputValueLabel"));
				Assert.Equal("Signal00050", _Text(page, "_CurloopSignalValueLabel"));
			}
		}

		[Fact]
		public void AutoPurgeSettingsOfferTheShorterTimesOfNewFirmwareAndEnableAutoPurge()
		{
			using (var cc = new ControlCenter())
			{
				cc.Connect(_Instrument.Port);
				PageSettings page = cc.Page<PageSettings>();
				string[] purgeTimes = null;
				cc.Answer<DialogAutoPurgeSettings>(dlg =>
				{
					ComboBox purge = ControlCenter.Get<ComboBox>(dlg, "_PurgeTimeValueComboBox");
					ComboBox meas = ControlCenter.Get<ComboBox>(dlg, "_MeasTimeValueComboBox");
					// GetItemText gives the displayed text of each item, so the list is compared
					// as strings such as "30 secs".
					purgeTimes = purge.Items.Cast<object>().Select(item => purge.GetItemText(item)).ToArray();
					ControlCenter.Get<CheckBox>(dlg, "_EnabledValueCheckBox").Checked = true;
					// FindStringExact matches the displayed text and gives -1 for a time not
					// offered. That clears the selection, and the checks of the device below then
					// fail.
					purge.SelectedIndex = purge.FindStringExact("30 secs");
					meas.SelectedIndex = meas.FindStringExact("10 secs");
					dlg.Button0.PerformClick();
				});
				ControlCenter.Call(page, "_ChangeMeasSettingsLink_LinkClicked");

				// The stand-in runs firmware 1.03.026: the times below 1 min (from 1.02.015) are offered.
				Assert.Equal(new[] { "30 secs", "40 secs", "50 secs", "1 min" }, purgeTimes.Take(4));
				Device.Device device = cc.Device;
				Assert.True(device.AutoPurgeEnabled);
				Assert.Equal(30, device.AutoPurgePurgeTime);
				Assert.Equal(10, device.AutoPurgeMeasTime);
				Assert.Equal(new[] { "Purge time", "30 secs", "Meas time", "10 secs" },
					new[] { "_AutoPurgePurgeTimeDescrLabel", "_AutoPurgePurgeTimeValueLabel", "_AutoPurgeMeasTimeDescrLabel", "_AutoPurgeMeasTimeValueLabel" }.Select(name => _Text(page, name)));
			}
		}

		[Fact]
		public void ResponseSettingsChooseFromTheInstrumentsResponseList()
		{
			using (var cc = new ControlCenter())
			{
				cc.Connect(_Instrument.Port);
				PageSettings page = cc.Page<PageSettings>();
				string[] offered = null;
				cc.Answer<DialogResponseSettings>(dlg =>
				{
					ComboBox response = ControlCenter.Get<ComboBox>(dlg, "_ResponseValueComboBox");
					// Single throws if "benzene" is missing from the list or appears twice.
					offered = response.Items.Cast<ResponseItem>().Select(item => item.Ident).ToArray();
					response.SelectedItem = response.Items.Cast<ResponseItem>().Single(item => item.Ident == "benzene");
					dlg.Button0.PerformClick();
				});
				ControlCenter.Call(page, "_ChangeResponseSettingsLink_LinkClicked");

				Assert.Equal(new[] { "isobutene", "benzene", "toluene", "acetone" }, offered);
				Assert.Equal("benzene", cc.Device.ResponseIdent);
				Assert.Equal("BEN ( x0.53 )", _Text(page, "_ResponseValueLabel"));
			}
		}

		[Fact]
		public void AlarmSettingsRefuseLevelsOutside01To20000PpmAndLoNotBelowHi()
		{
			using (var cc = new ControlCenter())
			{
				cc.Connect(_Instrument.Port);
				PageSettings page = cc.Page<PageSettings>();
				var accepted = new List<string>();
				bool okEnabled = false, loCleared = false;
				cc.Answer<DialogAlarmSettings>(dlg =>
				{
					// Each box's Tag holds its error icon, which is why the checks below cast Tag
					// to Control.
					TextBox lo = ControlCenter.Get<TextBox>(dlg, "_AlarmLoValueTextBox");
					TextBox hi = ControlCenter.Get<TextBox>(dlg, "_AlarmHiValueTextBox");
					// One box edited at a time.
					var wrong = new[] { Tuple.Create(lo, "0.05"), Tuple.Create(lo, "abc"), Tuple.Create(hi, "20000.1"),
						Tuple.Create(hi, "20.0"), Tuple.Create(lo, "50.0"), Tuple.Create(lo, "60") };
					// The cases are LO below 0.1, LO not a number, HI above 20000, HI equal to LO
					// (20.0), LO equal to HI (50.0) and LO above HI (60).
					foreach (var one in wrong)
					{
						one.Item1.Text = one.Item2;
						// No idle pass is run here: OK and the icon are read right after Text is
						// set.
						if (dlg.Button0.Enabled || !((Control)one.Item1.Tag).Visible)
						{
							accepted.Add((one.Item1 == lo ? "LO '" : "HI '") + one.Item2 + "'");
						}
						// After every case both boxes return to the valid pair 20.0 and 50.0, so
						// the next case starts from a state the dialog accepts.
						lo.Text = "20.0";
						hi.Text = "50.0";
					}
					// Editing HI checks LO too: LO out of range keeps OK off, and LO's icon for
					// LO not below HI clears once HI is raised.
					lo.Text = "0.05";
					hi.Text = "60.0";
					if (dlg.Button0.Enabled)
					{
						accepted.Add("LO '0.05' after HI '60.0'");
					}
					// Worked case: LO 70.0 against HI 60.0 shows LO's icon, and raising HI to 80.0
					// must hide it and turn OK back on.
					lo.Text = "70.0";
					hi.Text = "80.0";
					loCleared = !((Control)lo.Tag).Visible && dlg.Button0.Enabled;
					// The comma is accepted as the decimal separator ("0,5" becomes 0.5), and
					// 20000 is within range, so the upper limit is inclusive.
					lo.Text = "0,5";
					hi.Text = "20000";
					okEnabled = dlg.Button0.Enabled;
					dlg.Button0.PerformClick();
				});
				ControlCenter.Call(page, "_ChangeAlarmSettingsLink_LinkClicked");

				Assert.Empty(accepted);
				Assert.True(loCleared);
				Assert.True(okEnabled);
				Assert.Equal(0.5, cc.Device.AlarmLevel0.ValueDouble);
				Assert.Equal(20000.0, cc.Device.AlarmLevel1.ValueDouble);
				// Both levels are shown with one decimal, for example "0.5 ppm" and "20000.0 ppm".
				Assert.Equal("0.5 ppm", _Text(page, "_AlarmLoValueLabel"));
				Assert.Equal("20000.0 ppm", _Text(page, "_AlarmHiValueLabel"));
			}
		}

		[Fact]
		public void DeviceConfigBehindItsFlagChangesTheDeviceTypeAndRange()
		{
			// Passing the flag to ControlCenter shows the device config link, which the default
			// flags keep hidden.
			using (var cc = new ControlCenter(new KeyValuePair<string, object>("features.configure.device", true)))
			{
				cc.Connect(_Instrument.Port);
				PageSettings page = cc.Page<PageSettings>();
				Assert.True(ControlCenter.Get<LinkLabel>(page, "_ChangeDeviceConfigLink").Visible);
				cc.Answer<DialogDeviceConfig>(dlg =>
				{
					ControlCenter.Get<ComboBox>(dlg, "_TypeValueComboBox").SelectedItem = DeviceTypes.HighRange;
					dlg.ValidateChildren();
					dlg.Button0.PerformClick();
				});
				_Click(ControlCenter.Get<LinkLabel>(page, "_ChangeDeviceConfigLink"));

				Assert.Equal(DeviceTypes.HighRange, cc.Device.DeviceType);
				// The new type is held as a change of the device file and has not yet been written
				// to the instrument.
				Assert.True(cc.Device.FileDevice.ContentChanged);
				Assert.Equal("HighRange", _Text(page, "_DeviceTypeValueLabel"));
				// The range label follows the type: HighRange shows Range2000.
				Assert.Equal("Range2000", _Text(page, "_DeviceRangeValueLabel"));
			}
		}

		/// <summary>
		/// The text of a control of the page, after the page's idle refresh.
		/// </summary>
		internal static string _Text(Control page, string name)
		{
			// Pending messages are processed first, so the label shows the change made in the
			// dialog before its text is read.
			Application.DoEvents();
			return ControlCenter.Get<Control>(page, name).Text;
		}

		/// <summary>
		/// A user's left click in the middle of the link's text.
		/// </summary>
		internal static void _Click(LinkLabel link)
		{
			// The x position is half of the smaller of the control's width and its text's
			// preferred width, so the point lies on the text even when the label is wider than its
			// text. For example, a width of 200 and a preferred width of 80 give x = 40.
			var middle = new MouseEventArgs(MouseButtons.Left, 1, Math.Min(link.Width, link.PreferredSize.Width) / 2, link.Height / 2, 0);
			// Both the down and the up event are sent, because a LinkLabel raises LinkClicked on
			// the button going up over the link it went down on.
			ControlCenter.Call(link, "OnMouseDown", middle);
			ControlCenter.Call(link, "OnMouseUp", middle);
		}
	}

	/// <summary>
	/// The Settings page's changes written back from the sidebar and read back after a new
	/// connect; the device file (with AlarmLevel2 reset to its default) only when it changed.
	/// </summary>
	public class SettingsWriteBackTests : IClassFixture<InstrumentFixture>
	{
		/// <summary>
		/// The fixture supplies the port used for each connect and reconnect.
		/// </summary>
		private readonly InstrumentFixture _Instrument;

		public SettingsWriteBackTests(InstrumentFixture instrument)
		{
			_Instrument = instrument;
		}

		[Fact]
		public void WriteBackReachesTheInstrumentAndResetsAlarmLevel2OnlyWithANewDeviceType()
		{
			using (var cc = new ControlCenter(new KeyValuePair<string, object>("features.configure.device", true)))
			{
				cc.Connect(_Instrument.Port);
				PageSettings page = cc.Page<PageSettings>();
				cc.Answer<DialogUserSettings>(dlg =>
				{
					ControlCenter.Get<TextBox>(dlg, "_LocationValueTextBox").Text = "Hall 7";
					dlg.Button0.PerformClick();
				});
				ControlCenter.Call(page, "_ChangeUserSettingsLink_LinkClicked");
				cc.Answer<DialogAlarmSettings>(dlg =>
				{
					ControlCenter.Get<TextBox>(dlg, "_AlarmHiValueTextBox").Text = "75.5";
					dlg.Button0.PerformClick();
				});
				ControlCenter.Call(page, "_ChangeAlarmSettingsLink_LinkClicked");
				// The overrange level as the Service page sets it (2100 ppm, iso maximum).
				cc.Device.AlarmLevel2 = cc.Device.AlarmLevel2IsoMax;

				// All pending changes are written from the sidebar. The connect that follows
				// builds a new device from what the instrument holds, so the asserts below check
				// values read back, not values kept in memory.
				cc.ClickSidebar("Write to instrument");
				cc.Connect(_Instrument.Port);

				Assert.Equal("Hall 7", cc.Device.UserLocation);
				Assert.Equal(75.5, cc.Device.AlarmLevel1.ValueDouble);
				// The device type is unchanged, so the overrange level keeps the 2100 ppm set
				// before the write and is not reset.
				Assert.Equal(DeviceTypes.Standard, cc.Device.DeviceType);
				Assert.Equal(2100.0, cc.Device.AlarmLevel2.ValueDouble);
				Assert.Equal("Hall 7", SettingsTests._Text(page, "_UserLocationValueLabel"));

				// A LowRange type makes the device file change, and on the next write AlarmLevel2
				// is reset to its default.
				cc.Answer<DialogDeviceConfig>(dlg =>
				{
					ControlCenter.Get<ComboBox>(dlg, "_TypeValueComboBox").SelectedItem = DeviceTypes.LowRange;
					dlg.ValidateChildren();
					dlg.Button0.PerformClick();
				});
				ControlCenter.Call(page, "_ChangeDeviceConfigLink_LinkClicked");
				cc.ClickSidebar("Write to instrument");
				cc.Connect(_Instrument.Port);

				// The reset level is compared to five decimal places, so it need not be exactly
				// 24.0.
				Assert.Equal(DeviceTypes.LowRange, cc.Device.DeviceType);
				// 120 % of the 20 ppm range.
				Assert.Equal(24.0, cc.Device.AlarmLevel2.ValueDouble, 5);
				Assert.Equal("LowRange", SettingsTests._Text(page, "_DeviceTypeValueLabel"));
			}
		}
	}
}
