/*
 * Checks connecting from the sidebar. Each test starts a ControlCenter in its own settings folder,
 * queues an answer for ConnectDialog and then clicks "Connect instrument", and the harness's timer
 * answers the modal dialog while it is open. The class fixture gives every test the same
 * instrument ports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Spid2.Tests;
using Xunit;

namespace Spid2.Gui.Tests
{
	/// <summary>
	/// Connecting from the sidebar through ConnectDialog and DeviceWorker.ConnectAndReadAll.
	/// </summary>
	public class ConnectTests : IClassFixture<InstrumentFixture>
	{
		private readonly InstrumentFixture _Instrument;

		public ConnectTests(InstrumentFixture instrument)
		{
			_Instrument = instrument;
		}

		[Fact]
		public void ConnectReadsTheInstrumentIntoEveryDevicePageAndKeepsThePort()
		{
			using (var cc = new ControlCenter())
			{
				var changed = cc.Pages.OfType<PageDeviceBase>().ToDictionary(page => page, page => 0);
				foreach (var page in changed.Keys.ToList())
				{
					// Each handler counts only its own page, so a page that raises DeviceChanged
					// twice or never fails the check below.
					page.DeviceChanged += () => changed[page]++;
				}

				cc.Connect(_Instrument.Port);

				Assert.All(changed.Values, count => Assert.Equal(1, count));
				Assert.Equal("spid2.device", cc.Device.DeviceIdent);
				Assert.False(cc.Device.FileSettings.ContentChanged);
				Assert.Equal(Device.DeviceTypes.Standard, cc.Device.DeviceType);
				Assert.True(ControlCenter.Get<Control>(cc.Page<PageSettings>(), "_LayoutPanel").Visible);
				cc.Form.Close();
				// Closing the form and saving writes Settings.xml into this test's own folder,
				// which must then contain the port.
				Norletec.Program.Config.SaveFile();
				Assert.Contains(_Instrument.Port, System.IO.File.ReadAllText(System.IO.Path.Combine(Norletec.Program.UserFolder, "Settings.xml")));
			}
		}

		[Theory]
		[InlineData(false, "switch on your instrument and run SERVICE MODE")]
		[InlineData(true, "The version of this instrument is not supported by this program.")]
		public void OkStaysOffWithItsHintForNoInstrumentAndForAnUnsupportedFirmware(bool instrument, string hint)
		{
			// The stand-in reports firmware 1.03.026; a list without 1.3 makes it unsupported.
			var firmwares = new KeyValuePair<string, object>("supported.firmwares", new[] { new Version(1, 2, 11) });
			// The firmware list is registered only for the case with an instrument; without one,
			// the start's own globals are used.
			using (var cc = instrument ? new ControlCenter(firmwares) : new ControlCenter())
			{
				// These starting values make the asserts fail if the dialog answer never runs.
				bool ok = true, notfound = false;
				string hints = null, name = null;
				cc.Answer<ConnectDialog>(dlg =>
				{
					// From the instrument's port to the case's port, as a user changes the port.
					dlg.PortName = _Instrument.Port;
					// Updating on the instrument's port first shows that the second update
					// replaces what the first one displayed.
					ControlCenter.Call(dlg, "_UpdateDeviceProperties");
					dlg.PortName = instrument ? _Instrument.Port : _Instrument.SilentPort;
					ControlCenter.Call(dlg, "_UpdateDeviceProperties");
					ok = dlg.Button0.Enabled;
					notfound = ControlCenter.Get<Label>(dlg, "_NotfoundLabel").Visible;
					hints = ControlCenter.Get<Label>(dlg, "_HintsLabel").Text;
					name = ControlCenter.Get<Label>(dlg, "_NameValueLabel").Text;
					// Button1 closes the dialog without connecting, as the null Device below
					// confirms, so ClickSidebar can return.
					dlg.Button1.PerformClick();
				});
				cc.ClickSidebar("Connect instrument");

				Assert.False(ok);
				Assert.Equal(!instrument, notfound);
				Assert.Contains(hint, hints);
				Assert.Equal(instrument ? "SPID2" : string.Empty, name);
				Assert.Null(cc.Device);
			}
		}
	}
}
