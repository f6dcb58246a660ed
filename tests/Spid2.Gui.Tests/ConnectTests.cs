using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Spid2.Tests;
using Xunit;

namespace Spid2.Gui.Tests
{
	/// <summary>
	/// C2: connecting from the sidebar through ConnectDialog and DeviceWorker.ConnectAndReadAll.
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
					page.DeviceChanged += () => changed[page]++;
				}

				cc.Connect(_Instrument.Port);

				Assert.All(changed.Values, count => Assert.Equal(1, count));
				Assert.Equal("spid2.device", cc.Device.DeviceIdent);
				Assert.False(cc.Device.FileSettings.ContentChanged);
				Assert.Equal(Device.DeviceTypes.Standard, cc.Device.DeviceType);
				Assert.True(ControlCenter.Get<Control>(cc.Page<PageSettings>(), "_LayoutPanel").Visible);
				cc.Form.Close();
				Norletec.Program.Config.SaveFile();
				Assert.Contains(_Instrument.Port, System.IO.File.ReadAllText(System.IO.Path.Combine(Norletec.Program.UserFolder, "Settings.xml")));
			}
		}
	}
}
