/*
 * Drives Spid2Device and DeviceList over the serial port of one InstrumentFixture, which xUnit
 * creates once for the class and disposes after its last test. Each test opens and closes its own
 * connection. The instrument keeps what is saved to it: the config test writes values and checks
 * them on a second connection. The tests cover outputs set and read back, discovery and broadcasts
 * through a DeviceList, load and save of the seven XML files, a port with nothing answering, and
 * error replies.
 */
using System.Drawing;
using Norletec;
using Norletec.Instruments;
using Norletec.Instruments.Response;
using Norletec.Instruments.Spid2;
using Norletec.Meas;
using Xunit;
using InstrumentDevice = Norletec.Instruments.Device;
using Spid2Device = global::Spid2.Device.Device;

namespace Spid2.Tests
{
	/// <summary>
	/// The library calls and the instrument side of Connect through CommSerial, over a serial
	/// line to the instrument stand-in.
	/// </summary>
	public class InstrumentTests : IClassFixture<InstrumentFixture>
	{
		private readonly InstrumentFixture _Instrument;

		public InstrumentTests(InstrumentFixture instrument)
		{
			_Instrument = instrument;
		}

		[Fact]
		public void DeviceCallsSetAndReadBackTheInstrumentsOutputs()
		{
			using (Spid2Device dev = new Spid2Device())
			{
				dev.Connect(_Instrument.Port);
				Assert.Equal("spid2.device", dev.ProgTarget);

				dev.SetRelays(true, true, false);
				dev.SetRelay(1, false);
				// Each start value is the opposite of the expected one, so the asserts prove the
				// reads wrote them.
				bool r0 = false, r1 = true, r2 = true, single = false;
				dev.GetRelayFeedbacks(ref r0, ref r1, ref r2);
				dev.GetRelayFeedback(0, ref single);
				// SetRelays(true, true, false) followed by SetRelay(1, false) leaves relays 0, 1,
				// 2 at true, false, false; relay 0 on its own reads true.
				Assert.Equal(new[] { true, false, false, true }, new[] { r0, r1, r2, single });

				dev.SwitchValveToGas();
				dev.SwitchValveToAir();
				dev.SetRs485Termination(true);
				Assert.True(dev.IsRs485TerminationEnabled());
				dev.EnableFlashProtection();
				Assert.True(dev.IsFlashProtectionEnabled());
				dev.SetLedEnable(3, true);
				dev.SetLedsAllOff();
				Assert.Equal(16, dev.GetLedTestChannels("Standard").Count);

				dev.SetCurrentLoop(12.5f);
				// The last argument compares to three decimal places.
				Assert.Equal(12.5, dev.CurrentLoopValue, 3);
				Assert.True(dev.IsCalibValid(dev.CurrentLoopCalibDefaultValues));
				// Measured 6.0 against real 4.0 at the lower point is rejected.
				Assert.False(dev.IsCalibValid(new CalibParams(4.0, 6.0, 20.0, 20.0)));

				// The stand-in draws closed relays as filled boxes near the top left.
				using (Bitmap screen = (Bitmap)dev.ReadScreen(2, false))
				{
					Assert.Equal(new Size(256, 128), screen.Size);
					Assert.Equal(Color.White.ToArgb(), screen.GetPixel(10, 10).ToArgb());
					Assert.Equal(Color.Black.ToArgb(), screen.GetPixel(34, 10).ToArgb());
				}
			}
		}

		[Fact]
		public void FindDevicesKeepsTheInstrumentAndSkipsAPortWithoutOne()
		{
			string silent = _Instrument.SilentPort;
			DeviceList all = DeviceList.FindDevices();
			// The silent port answers nothing, so FindDevices leaves it out rather than listing
			// it.
			Assert.DoesNotContain(all, d => d.Connection == silent);
			Norletec.Instruments.Spid2.Device found = all.Find(d => d.Connection == _Instrument.Port);
			Assert.NotNull(found);

			// Only this test's instrument gets the broadcasts.
			DeviceList list = new DeviceList();
			list.Add(found);
			// Adding the same device a second time throws.
			Assert.Throws<NorletecException>(() => list.Add(found));
			list.ConnectAll();
			try
			{
				list.SetRelays(false, false, false);
				list.SetRelay(2, true);
				list.SwitchValveToGas();
				list.SetRs485Termination(false);
				list.SetCurrentLoop(4.0f);
				list.EnableFlashProtection();
				list.RestartTask("tools.service");
				list.ReadMeasData();
				Assert.Equal(new[] { InstrumentDevice.Identify(_Instrument.Port).Serialnumber }, list.Serials);
				bool r0 = true, r1 = true, r2 = false;
				found.GetRelayFeedbacks(ref r0, ref r1, ref r2);
				// After the broadcast SetRelays(false, false, false) and SetRelay(2, true), the
				// relays read false, false, true.
				Assert.Equal(new[] { false, false, true }, new[] { r0, r1, r2 });
			}
			finally
			{
				// Disconnecting in finally frees the port even when an assert fails.
				list.DisconnectAll();
			}
		}

		[Fact]
		public void ConnectReadsTheSevenFilesAndSavedChangesReadBack()
		{
			DeviceInfo info = InstrumentDevice.Identify(_Instrument.Port);
			Assert.Equal("spid2.device", info.Ident);
			Assert.Equal("1.03.026", info.Software);
			double level0;
			using (Spid2Device dev = new Spid2Device())
			{
				dev.Connect(_Instrument.Port);
				Assert.Equal(info.Serialnumber, dev.Serialnumber);
				foreach (DeviceXmlFile file in Files(dev))
				{
					file.Load(dev);
				}
				Assert.Equal(4, ResponseList.CreateFromDeviceXml(dev.FileResponse).Count);
				Assert.True(dev.FileResponse.MaxSize > dev.FileResponse.Text.Length);
				// Adding 1.5 to the stored value makes sure the save really changes it.
				level0 = dev.AlarmLevel0.ValueDouble + 1.5;
				dev.AlarmLevel0 = new MeasValue("alarm.level0", level0, MeasUnits.Ppm, "F1");
				dev.ModbusSlave = 17;
				dev.AutoPurgeEnabled = true;
				dev.UserPassword = "4321";
				dev.DeviceUserSerialnumber = "30999";
				dev.CurrentLoopCalibValues = new CalibParams(4.0, 4.1, 20.0, 19.9);
				Assert.True(dev.ConfigChanged);
				foreach (DeviceXmlFile file in Files(dev))
				{
					file.Save(dev);
				}
				// Saving all seven files clears ConfigChanged.
				Assert.False(dev.ConfigChanged);
				dev.Disconnect();
			}
			using (Spid2Device dev = new Spid2Device())
			{
				dev.Connect(_Instrument.Port);
				// The serial number now reads as the DeviceUserSerialnumber saved before.
				Assert.Equal("30999", dev.Serialnumber);
				foreach (DeviceXmlFile file in Files(dev))
				{
					file.Load(dev);
				}
				Assert.Equal(level0, dev.AlarmLevel0.ValueDouble);
				Assert.Equal(17, dev.ModbusSlave);
				Assert.True(dev.AutoPurgeEnabled);
				Assert.Equal("4321", dev.UserPassword);
				Assert.Equal(4.1, dev.CurrentLoopCalibValues.LowerMeas);
				dev.Disconnect();
			}
		}

		[Fact]
		public void NoInstrumentOnAPortIdentifiesAsNull()
		{
			// A port with no reply gives null instead of an exception.
			Assert.Null(InstrumentDevice.Identify(_Instrument.SilentPort));
		}

		[Fact]
		public void AnErrorReplyMakesTransmitSafeThrow()
		{
			using (Spid2Device dev = new Spid2Device())
			{
				dev.Connect(_Instrument.Port);
				// Transmit hands back the error reply as it is; SetRelay turns that reply into
				// NorletecException.
				Assert.Equal("error", dev.Transmit("no.such ?").Command);
				Assert.Throws<NorletecException>(() => dev.SetRelay(7, true));
			}
		}

		private static DeviceXmlFile[] Files(Spid2Device dev)
		{
			// All seven XML files of the device, in the order Load and Save go through them.
			return new[] { dev.FileDevice, dev.FileFactory, dev.FileModuleIcu, dev.FileSettings, dev.FileRuntime, dev.FileUser, dev.FileResponse };
		}
	}
}
