using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Spid2.Tests;
using Xunit;

namespace Spid2.Gui.Tests
{
	/// <summary>
	/// The instrument snapshot and the Service page (serial number, overrange, current-loop
	/// calibration), each behind its flag, which the tests register themselves.
	/// </summary>
	public class ServiceTests : IClassFixture<InstrumentFixture>, IDisposable
	{
		private readonly InstrumentFixture _Instrument;

		public ServiceTests(InstrumentFixture instrument)
		{
			_Instrument = instrument;
		}

		public void Dispose()
		{
			// The start registers neither flag, so a later test must not find them on.
			Norletec.ThisGlobals.Register("features.serialnumber.change", null);
			Norletec.ThisGlobals.Register("features.overrange.change", null);
		}

		[Theory]
		[InlineData("Settings")]
		[InlineData("Service")]
		public void SnapshotWritesEveryInstrumentFileButDevStoreAndScriptAndOpensIt(string page)
		{
			using (var cc = new ControlCenter())
			{
				// The page is open before the instrument is connected, as a user may have it.
				cc.ClickSidebar(page);
				cc.Connect(_Instrument.Port);
				var shown = cc.Pages.Single(one => one.Visible);
				Assert.True(ControlCenter.Get<LinkLabel>(shown, "_DevelopmentSnapshotSaveLink").Visible);

				string opened = Path.Combine(cc.Home, "opened.txt");
				string path = Environment.GetEnvironmentVariable("PATH");
				Environment.SetEnvironmentVariable("PATH", _FakeOpener(cc.Home, opened) + ":" + path);
				try
				{
					bool opens = _ShellOpens(cc.Home);
					if (!opens)
					{
						// Mono 6.8 never starts the opener for a file: Process.Start throws, and
						// the page shows that error.
						cc.AnswerMessageBox(DialogResult.OK);
					}
					ControlCenter.Call(shown, "_DevelopmentSnapshotSaveLink_LinkClicked");

					string snapshot = Directory.GetFiles(PageDeviceBase.ProgramUserDataFolder).Single();
					Assert.Matches(@"/\d{4}-\d\d-\d\d \d\d-\d\d-\d\d #" + cc.Device.Serialnumber + " filecontent.txt$", snapshot);
					string text = File.ReadAllText(snapshot);
					Assert.Contains("Serialnumber : #" + cc.Device.Serialnumber, text);
					Assert.Equal(
						new[] { "device", "settings", "runtime", "user", "pid.response", "module.icu", "factory" },
						Regex.Matches(text, "--- File : (.*)").Cast<Match>().Select(match => match.Groups[1].Value.Trim()));
					Assert.Contains("--- File : factory" + Environment.NewLine + "<root><mcu>M-0815-77</mcu></root>", text);
					if (opens)
					{
						Assert.Contains(snapshot, File.ReadAllText(opened));
					}
				}
				finally
				{
					Environment.SetEnvironmentVariable("PATH", path);
				}
			}
		}

		[Fact]
		public void SerialNumberChangeWritesTheUserFileAndShowsTheSerialTheInstrumentReports()
		{
			using (var cc = new ControlCenter(_Flag("features.serialnumber.change")))
			{
				cc.Connect(_Instrument.Port);
				cc.ClickSidebar("Service");
				var page = cc.Page<PageService>();
				Assert.True(ControlCenter.Get<LinkLabel>(page, "_InstrSerialChangeLink").Visible);
				var before = cc.Device;
				string serial = (int.Parse(before.Serialnumber) + 1).ToString();

				cc.Answer<DialogSerialNumber>(dlg =>
				{
					var box = ControlCenter.Get<TextBox>(dlg, "_SerialValueTextBox");
					Assert.Equal(before.Serialnumber, box.Text);
					box.Text = serial;
					dlg.Button0.PerformClick();
				});
				ControlCenter.Call(page, "_InstrSerialChangeLink_LinkClicked");

				// A new device read from the instrument: its identity carries the new number.
				Assert.NotSame(before, cc.Device);
				Assert.Equal(serial, cc.Device.Serialnumber);
				Assert.Equal(serial, ControlCenter.Get<Label>(page, "_InstrSerialDeviceValueLabel").Text);
			}
		}

		[Fact]
		public void OverrangeExtendedToTheIsoLevelIsWrittenBackAndReadAfterANewConnect()
		{
			using (var cc = new ControlCenter(_Flag("features.overrange.change")))
			{
				cc.Connect(_Instrument.Port);
				cc.ClickSidebar("Service");
				var page = cc.Page<PageService>();
				Assert.True(ControlCenter.Get<LinkLabel>(page, "_InstrOverrangeLevelChangeLink").Visible);

				cc.Answer<DialogOverrangeSettings>(dlg =>
				{
					var extend = ControlCenter.Get<CheckBox>(dlg, "_ExtendValueCheckBox");
					Assert.False(extend.Checked);
					extend.Checked = true;
					dlg.Button0.PerformClick();
				});
				ControlCenter.Call(page, "_InstrOverrangeLevelChangeLink_LinkClicked");
				Assert.Equal(2100.0, cc.Device.AlarmLevel2.ValueDouble);
				// The level label follows on the page's next idle pass.
				ControlCenter.Call(page, "OnIdle");
				Assert.Equal(cc.Device.AlarmLevel2.Format(), ControlCenter.Get<Label>(page, "_InstrOverrangeLevelValueLabel").Text);

				cc.ClickSidebar("Write to instrument");
				cc.Connect(_Instrument.Port);
				Assert.True(cc.Device.AlarmLevel2IsExtended);
			}
		}

		[Fact]
		public void CurrentLoopCalibrationDrivesTheLoopAndSavesTheMeasuredPointsInModuleIcu()
		{
			using (var cc = new ControlCenter(_Flag("features.calibration.currentloop")))
			{
				cc.Connect(_Instrument.Port);
				cc.ClickSidebar("Service");
				var page = cc.Page<PageService>();
				Assert.True(ControlCenter.Get<LinkLabel>(page, "_CalibrateCurloopLink").Visible);

				cc.Answer<DialogCurLoopCalibDescr>(dlg => dlg.Button0.PerformClick());
				ControlCenter.Call(page, "_CurLoopCalibPrepareInstrumentLinkLabel_LinkClicked");

				// A setting changed but not yet written stays through the calibration.
				cc.Device.AlarmLevel0 = new Norletec.Meas.MeasValue("alarm.level0", 12.5);
				double tested = 0, driven = 0;
				bool applicable = false, blocked = false;
				Exception failure = null;
				// Posted, so that the answer to the dialog's own question comes while its steps run.
				cc.Answer<DialogCurLoopCalib>(dlg => dlg.BeginInvoke(new MethodInvoker(delegate
				{
					try
					{
						// First a test current, then the calibration: reset to the default, the
						// 4 mA point driven, both measured currents typed, applied with OK.
						ControlCenter.Get<TextBox>(dlg, "_TestCurrentLoopOutputValueText").Text = "12.5";
						ControlCenter.Get<Button>(dlg, "_TestCurrentLoopOutputButton").PerformClick();
						tested = dlg.Device.CurrentLoopValue;

						cc.AnswerMessageBox(DialogResult.Yes);
						ControlCenter.Get<Button>(dlg, "_StartCalibrationButton").PerformClick();
						ControlCenter.Get<Button>(dlg, "_CalibLowerStartButton").PerformClick();
						driven = dlg.Device.CurrentLoopValue;

						// A lower value out of range keeps OK off while the upper one is typed.
						ControlCenter.Get<TextBox>(dlg, "_CalibValueLowerMeasTextBox").Text = "5.0";
						ControlCenter.Get<TextBox>(dlg, "_CalibValueUpperMeasTextBox").Text = "19.96";
						blocked = !dlg.Button0.Enabled;
						ControlCenter.Get<TextBox>(dlg, "_CalibValueLowerMeasTextBox").Text = "4,03";
						applicable = dlg.Button0.Enabled;
						dlg.Button0.PerformClick();
					}
					catch (Exception ex)
					{
						failure = ex;
						dlg.Close();
					}
				})));
				ControlCenter.Call(page, "_CalibrateCurloopLink_LinkClicked");
				Assert.Null(failure);
				Assert.Equal(12.5, tested);
				Assert.Equal(4.0, driven);
				Assert.True(blocked);
				Assert.True(applicable);
				Assert.Equal(12.5, cc.Device.AlarmLevel0.ValueDouble);

				cc.Connect(_Instrument.Port);
				var calib = cc.Device.CurrentLoopCalibValues;
				Assert.Equal(new[] { 4.0, 4.03, 20.0, 19.96 }, new[] { calib.LowerReal, calib.LowerMeas, calib.UpperReal, calib.UpperMeas });
			}
		}

		private static KeyValuePair<string, object> _Flag(string name)
		{
			return new KeyValuePair<string, object>(name, true);
		}

		/// <summary>
		/// An xdg-open in a folder of its own that only notes the file it is given in log; returns
		/// the folder.
		/// </summary>
		private static string _FakeOpener(string home, string log)
		{
			string bin = Path.Combine(home, "bin");
			Directory.CreateDirectory(bin);
			string opener = Path.Combine(bin, "xdg-open");
			File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" >> '" + log + "'\n");
			Process.Start("chmod", "+x '" + opener + "'").WaitForExit();
			return bin;
		}

		/// <summary>
		/// True if Process.Start hands a file to the system's opener on this runtime.
		/// </summary>
		private static bool _ShellOpens(string home)
		{
			string probe = Path.Combine(home, "probe.txt");
			File.WriteAllText(probe, string.Empty);
			try
			{
				Process.Start(probe);
				return true;
			}
			catch (Win32Exception)
			{
				return false;
			}
		}
	}
}
