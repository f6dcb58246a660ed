namespace Spid2.Tests
{
    using Norletec;
    using Norletec.Instruments;
    using Xunit;

    /// <summary>
    /// Key paths, value types, ContentChanged and restore of a device XML file.
    /// </summary>
    public class DeviceXmlFileTests
    {
        private const string Settings =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<root>\r\n  <alarm>\r\n    <level0>20.00000</level0>\r\n  </alarm>\r\n"
            + "  <pid><autopurge><enable>true</enable><purgetime>60</purgetime></autopurge></pid>\r\n"
            + "  <curloop.calib>4;4.1;20;19.9</curloop.calib>\r\n</root>\r\n";

        [Fact]
        public void ReadsAndWritesTypedValuesOnPaths()
        {
            DeviceXmlFile file = new DeviceXmlFile("settings");
            file.Text = Settings;

            Assert.Equal(20.0, file.ReadDouble("alarm/level0"));
            Assert.True(file.ReadBool("pid/autopurge/enable"));
            Assert.Equal(60, file.ReadInt("pid/autopurge/purgetime"));
            CalibParams calib = file.ReadCalib("curloop.calib");
            Assert.Equal(new[] { 4.0, 4.1, 20.0, 19.9 }, new[] { calib.LowerReal, calib.LowerMeas, calib.UpperReal, calib.UpperMeas });

            // A missing node throws on ReadString and reads as null on TryRead; a write creates it.
            Assert.Throws<NorletecException>(() => file.ReadString("modbus/mode"));
            string value;
            Assert.False(file.TryRead("modbus/mode", out value));
            Assert.Null(value);
            file.WriteString("modbus/mode", "rtu");
            file.WriteDouble("alarm/level1", 50.0 / 3, 5);
            file.WriteCalib("curloop.calib", new CalibParams(4.0, 4.0, 20.0, 20.0));
            Assert.Equal("rtu", file.ReadString("modbus/mode"));
            Assert.Equal("16.66667", file.ReadString("alarm/level1"));
            Assert.Equal("4;4;20;20", file.ReadString("curloop.calib"));
        }

        [Fact]
        public void ContentChangedFollowsWritesAndRestore()
        {
            DeviceXmlFile file = new DeviceXmlFile("device");
            Assert.False(file.ContentChanged);

            // The text set from outside (as ResponseList.SaveToDeviceXml does) counts as a change
            // until restored to what was last read from the device (nothing here).
            file.Text = "<root><devicetype>standard</devicetype></root>";
            Assert.True(file.ContentChanged);
            file.RestoreContent();
            Assert.False(file.ContentChanged);
            Assert.Null(file.Text);

            // Writing the value a node already has leaves the text as it is.
            file.Text = Settings;
            file.WriteInt("pid/autopurge/purgetime", 60);
            Assert.Equal(Settings, file.Text);
            file.WriteInt("pid/autopurge/purgetime", 120);
            Assert.NotEqual(Settings, file.Text);
            Assert.Equal(120, file.ReadInt("pid/autopurge/purgetime"));
        }
    }
}
