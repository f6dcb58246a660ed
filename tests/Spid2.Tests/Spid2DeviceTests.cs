/*
 * Checks rules of Spid2Device without an instrument. WithFiles fills FileDevice and FileSettings
 * with XML text, so the properties read from those texts. VersionedDevice sets Software in a
 * derived constructor. The theories cover alarm defaults per device type, fallbacks for unknown
 * texts, numeric comparison of firmware versions, and the current-loop signal range helper.
 */
namespace Spid2.Tests
{
    using Norletec;
    using Spid2.Device;
    using Xunit;
    using Spid2Device = Spid2.Device.Device;

    /// <summary>
    /// Rules of the SPID2 device class: alarm defaults per device type, parse fallbacks,
    /// firmware version checks and the current-loop signal range.
    /// </summary>
    public class Spid2DeviceTests
    {
        /// <summary>
        /// A device with a firmware version, as Connect would have read it.
        /// </summary>
        private class VersionedDevice : Spid2Device
        {
            /// <summary>
            /// Sets Software without connecting, so the version rules can run offline.
            /// </summary>
            public VersionedDevice(string software)
            {
                Software = software;
            }
        }

        private static Spid2Device WithFiles(string device, string settings)
        {
            Spid2Device dev = new Spid2Device();
            // Each fragment is wrapped in root, so paths such as "devicetype" resolve beneath it;
            // an empty fragment gives an empty root.
            dev.FileDevice.Text = "<root>" + device + "</root>";
            dev.FileSettings.Text = "<root>" + settings + "</root>";
            return dev;
        }

        [Theory]
        [InlineData("standard", 20.0, 50.0, 120.0, 2100.0)]
        [InlineData("lowrange", 4.0, 10.0, 24.0, 24.0)]
        [InlineData("highrange", 400.0, 1000.0, 2100.0, 2100.0)]
        public void AlarmDefaultsFollowRangeAndLevel2IsCappedAtIsoMax(string type, double level0, double level1, double level2, double extend)
        {
            Spid2Device dev = WithFiles("<devicetype>" + type + "</devicetype>", string.Empty);
            Assert.Equal(level0, dev.AlarmLevel0Default.ValueDouble, 9);
            Assert.Equal(level1, dev.AlarmLevel1Default.ValueDouble, 9);
            Assert.Equal(level2, dev.AlarmLevel2Default.ValueDouble, 9);
            Assert.Equal(extend, dev.AlarmLevel2ExtendLevel.ValueDouble, 9);
            // Format uses F1 and " ppm", so 120.0 gives "120.0 ppm".
            Assert.Equal(level2.ToString("F1", System.Globalization.CultureInfo.InvariantCulture) + " ppm", dev.AlarmLevel2Default.Format());

            // The default written as level2 reads back as extended only where it is the ISO level.
            dev.AlarmLevel2 = (Norletec.Meas.MeasValue)dev.AlarmLevel2Default.Clone();
            // Standard writes 120 against an extend level of 2100, so it is not extended. Lowrange
            // (24 = 24) and highrange (2100 = 2100) are extended.
            Assert.Equal(level2 == extend, dev.AlarmLevel2IsExtended);
        }

        [Fact]
        public void UnknownStoredTextsFallBackToDefaults()
        {
            Spid2Device dev = WithFiles(
                "<devicetype>ultrarange</devicetype>",
                "<curloop><output>output9999</output><signal>signal</signal></curloop>");
            // An unknown device type reads as Standard instead of throwing.
            Assert.Equal(DeviceTypes.Standard, dev.DeviceType);
            Assert.Equal(CurrentLoopOutputs.Output0420, dev.CurrentLoopOutput);
            Assert.Equal(CurrentLoopSignals.Signal00100, dev.CurrentLoopSignal);
            // A missing PCB serial number reads as empty and does not throw.
            Assert.Equal(string.Empty, dev.DeviceMcuPcbSerialnumber);

            // Known texts parse in any case; the stored form is the lower-case name.
            dev.FileSettings.Text = "<root><curloop><output>OUTPUT0005</output></curloop></root>";
            // Upper-case "OUTPUT0005" still parses.
            Assert.Equal(CurrentLoopOutputs.Output0005, dev.CurrentLoopOutput);
            dev.DeviceType = DeviceTypes.HighRange;
            // The stored text is the lower-case name, while Format gives the mixed-case name.
            Assert.Equal("highrange", dev.FileDevice.ReadString("devicetype"));
            Assert.Equal("HighRange", DeviceTypes.HighRange.Format());

            // A missing device type is no fallback case: the read throws.
            Assert.Throws<NorletecException>(() => WithFiles(string.Empty, string.Empty).DeviceType);
        }

        /// <summary>
        /// The last row fails under plain string order, since "1.10.000" sorts before "1.9.0";
        /// comparing numbers gives 10 &gt; 9.
        /// </summary>
        [Theory]
        [InlineData("1.02.014", "1.02.015", false, true, 60)]
        [InlineData("1.02.015", "1.02.015", true, true, 10)]
        [InlineData("1.03.026", "1.02.015", true, false, 10)]
        [InlineData("1.10.000", "1.9.0", true, false, 10)]
        public void SoftwareVersionComparesNumerically(string software, string version, bool moreOrEqual, bool lessOrEqual, int firstMeasTime)
        {
            VersionedDevice dev = new VersionedDevice(software);
            Assert.Equal(moreOrEqual, dev.IsDeviceSoftwareVersionMoreOrEqual(version));
            Assert.Equal(lessOrEqual, dev.IsDeviceSoftwareVersionLessOrEqual(version));
            // The short AutoPurge times are offered from 1.02.015 on.
            Assert.Equal(firstMeasTime, dev.AutoPurgeMeasTimes[0].Value);
        }

        [Theory]
        [InlineData(CurrentLoopSignals.Signal00020, MeasRanges.Range0020, false, true)]
        [InlineData(CurrentLoopSignals.Signal00050, MeasRanges.Range0020, false, false)]
        [InlineData(CurrentLoopSignals.Signal00200, MeasRanges.Range0020, true, true)]
        [InlineData(CurrentLoopSignals.Signal01000, MeasRanges.Range2000, false, true)]
        [InlineData(CurrentLoopSignals.Signal02000, MeasRanges.Range2000, false, false)]
        [InlineData((CurrentLoopSignals)99, MeasRanges.Range2000, false, false)]
        public void IsSignalInRangeChecksScaledSignalAgainstRange(CurrentLoopSignals signal, MeasRanges range, bool usercalib, bool expected)
        {
            // Signal00200 fits Range0020 only in the row where usercalib is true; Signal00050 does
            // not fit Range0020 and Signal02000 does not fit Range2000.
            Assert.Equal(expected, CurrentLoopSignalsHelper.IsSignalInRange(signal, range, usercalib));
        }
    }
}
