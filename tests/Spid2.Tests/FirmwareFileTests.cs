/*
 * Tests FirmwareFile.Open on files written into a temporary folder: a plain .srec text, a
 * password-protected zip saved as .acifirm, a file with an unsupported extension, an .acifirm that
 * is not a zip, and a path that does not exist. xUnit builds a new instance for each test, so each
 * test gets its own folder from the constructor, and Dispose removes it again. The asserts fix
 * four rules: only S3 records survive, in file order; Device stays null for a plain .srec;
 * archives fill it from FirmwareDesc.xml; load failures come out as NorletecException wrapping
 * FileLoadException, but a missing file throws FileNotFoundException directly.
 */
namespace Spid2.Tests
{
    using System;
    using System.IO;
    using Norletec;
    using Norletec.Instruments.Spid2;
    using Xunit;

    /// <summary>
    /// Opening firmware files: plain .srec, password-protected .acifirm and broken files.
    /// </summary>
    public class FirmwareFileTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so runs that overlap never share a
        /// folder.
        /// </summary>
        private readonly string _Folder = Path.Combine(Path.GetTempPath(), "spid2-fw-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Four records, of types S0, S3, S3 and S7, so the tests can tell that only the two S3
        /// lines are kept.
        /// </summary>
        private const string Srec = "S00F000068656C6C6F202020202000003C\r\nS3150800000000010203040506070809\r\nS3150800001010111213141516171819\r\nS70508000000F2\r\n";

        public FirmwareFileTests()
        {
            Directory.CreateDirectory(_Folder);
        }

        public void Dispose()
        {
            // Recursive delete is needed: the folder still holds the files the test wrote, and a
            // non-recursive Delete throws on a folder that is not empty.
            Directory.Delete(_Folder, true);
        }

        [Fact]
        public void SrecFileKeepsOnlyS3RecordsInOrder()
        {
            string path = Path.Combine(_Folder, "device.1.02.003.srec");
            File.WriteAllText(path, Srec);
            using (FirmwareFile fw = FirmwareFile.Open(path))
            {
                // The S0 header and the S7 end record are dropped.
                Assert.Equal(new[] { "S3150800000000010203040506070809", "S3150800001010111213141516171819" }, fw.SrecLines);
                // A plain .srec has no description file, so the metadata stays null.
                Assert.Null(fw.Device);
            }
        }

        [Fact]
        public void ExtensionIsTakenInAnyCaseAndAnyOtherFails()
        {
            string path = Path.Combine(_Folder, "DEVICE.SREC");
            File.WriteAllText(path, Srec);
            using (FirmwareFile fw = FirmwareFile.Open(path))
            {
                Assert.Equal(2, fw.SrecLines.Count);
            }

            path = Path.Combine(_Folder, "device.bin");
            File.WriteAllText(path, Srec);
            // The extension check fails before any content is read, even though the text is valid
            // S-records.
            NorletecException exc = Assert.Throws<NorletecException>(() => FirmwareFile.Open(path));
            Assert.IsType<FileLoadException>(exc.InnerException);
        }

        [Fact]
        public void AcifirmIsExtractedWithTheSrecNameAsPassword()
        {
            string path = Path.Combine(_Folder, "device.acifirm");
            // In Ionic.Zip the Password applies to entries added after it is set, so both entries
            // below are encrypted.
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                zip.Password = "k7Q2x";
                // The .srec entry's name without its extension is the password, so Open has to
                // take it from the entry name before it can extract.
                zip.AddEntry("k7Q2x.srec", Srec);
                zip.AddEntry("FirmwareDesc.xml", "<desc><device>spid2.device</device><software>1.03.026</software><hardware>2</hardware><hardware>10</hardware><remarks>r</remarks></desc>");
                zip.Save(path);
            }
            using (FirmwareFile fw = FirmwareFile.Open(path))
            {
                Assert.Equal(2, fw.SrecLines.Count);
                Assert.Equal("spid2.device", fw.Device);
                Assert.Equal("1.03.026", fw.Software);
                // The description lists two hardware elements, and Hardware returns the first one,
                // "2".
                Assert.Equal("2", fw.Hardware);
            }
        }

        [Fact]
        public void BrokenOrMissingFileFails()
        {
            string path = Path.Combine(_Folder, "broken.acifirm");
            // S-record text under an .acifirm name is not a zip archive, so extraction fails.
            File.WriteAllText(path, Srec);
            NorletecException exc = Assert.Throws<NorletecException>(() => FirmwareFile.Open(path));
            Assert.IsType<FileLoadException>(exc.InnerException);

            Assert.Throws<FileNotFoundException>(() => FirmwareFile.Open(Path.Combine(_Folder, "missing.srec")));
        }
    }
}
