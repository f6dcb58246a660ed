/*
 * Runs FirmwareFile.Open and the FirmwareUpdate worker against broken .acifirm files and against
 * instruments that fail during an update, then checks the error text or the status the worker
 * reports. xUnit makes a new instance for each test, so each test gets its own temp folder from
 * the constructor, and Dispose deletes that folder with everything in it. _Run starts an update on
 * a port and waits on RunWorkerCompleted through a ManualResetEvent for up to 60 s, then returns
 * the final Report; with stopAt set, the ProgressChanged handler calls Stop when that status first
 * appears. Ask then opens its own connection to read the instrument's state, such as how many
 * lines it programmed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Norletec;
using Norletec.Instruments;
using Norletec.Instruments.Spid2;
using Spid2.Tests;
using Xunit;
using Updater = Norletec.Instruments.Spid2.FirmwareUpdate;

namespace Spid2.FirmwareUpdate.Tests
{
    /// <summary>
    /// FirmwareFile and the FirmwareUpdate worker on their error paths, over a serial line to the instrument stand-in.
    /// </summary>
    public class FirmwareUpdateTests : IDisposable
    {
        /// <summary>
        /// The Guid in the name keeps repeated or parallel runs from sharing a folder.
        /// </summary>
        private readonly string _Folder = Path.Combine(Path.GetTempPath(), "spid2-fwu-" + Guid.NewGuid().ToString("N"));

        public FirmwareUpdateTests()
        {
            Directory.CreateDirectory(_Folder);
        }

        public void Dispose()
        {
            Directory.Delete(_Folder, true);
        }

        [Theory]
        [InlineData("notzip", "General format failure")]
        [InlineData("nodesc", "File content incomplete")]
        public void BrokenFileFailsWithItsCause(string kind, string cause)
        {
            string path = Path.Combine(_Folder, kind + ".acifirm");
            // notzip is bare S-record text, so it is no zip at all; nodesc is a valid encrypted
            // zip with no FirmwareDesc.xml, because the ident is null. The outer message names the
            // path and the inner one names the cause.
            if (kind == "notzip") File.WriteAllText(path, AciFirm.Srec(2));
            else AciFirm.Write(path, null, AciFirm.Srec(2));

            NorletecException exc = Assert.Throws<NorletecException>(() => FirmwareFile.Open(path));
            Assert.Equal("File '" + path + "' load failed", exc.Message);
            Assert.Equal(cause, exc.InnerException.Message);
        }

        [Fact]
        public void LoaderThatDoesNotAnswerLoaderStopsTheUpdate()
        {
            // The path under which socat publishes the pseudo-terminal; the update opens it as its
            // port.
            string link = Path.Combine(_Folder, "noloader");
            string script = Path.Combine(_Folder, "noloader.sh");
            // An instrument that stays in its application: "program ?" answers "application", all else "ok".
            File.WriteAllText(script, "while IFS= read -r l; do c=$(printf %s \"${l%% *}\" | tr -d '\\r')\n" +
                "if [ \"$c\" = program ]; then printf 'program application\\r\\n'; else printf '%s ok\\r\\n' \"$c\"; fi; done\n");
            // socat joins a raw pseudo-terminal, reachable through the link, to the script's stdin
            // and stdout; echo=0 keeps the update's own requests from coming back to it as
            // answers.
            using (Process line = Process.Start(new ProcessStartInfo("socat", "pty,link=" + link + ",raw,echo=0 EXEC:\"sh " + script + "\"") { UseShellExecute = false }))
            {
                try
                {
                    // socat creates the link asynchronously, so this waits up to 5 s (50 × 100 ms)
                    // for it before the update tries to open it.
                    for (int i = 0; i < 50 && !File.Exists(link); ++i) Thread.Sleep(100);

                    Updater.ReportData report = _Run(link, AciFirm.Write(Path.Combine(_Folder, "fw.acifirm"), "spid2.device", AciFirm.Srec(3)), null);

                    // Every answer to "program" says application, so the loader never appears to
                    // start and the worker ends with this error.
                    Assert.Equal("Error firmware update", report.Status);
                    Assert.Equal("Booting loader failed", report.LastError.Message);
                }
                finally
                {
                    // Killing socat ends the pseudo-terminal and the script; without it, both
                    // would keep running after the test.
                    line.Kill();
                }
            }
        }

        [Fact]
        public void LineRefusedByTheLoaderStopsTheUpdate()
        {
            // The last S3 line is sent first; its checksum is wrong.
            string srec = AciFirm.Srec(20);
            // Same address and fill as the twentieth record that Srec(20) builds (i = 19), so the
            // exact string is found and replaced in srec.
            string last = AciFirm.S3(0x08004000u + 16 * 19, 19);
            // Swaps the last two hex digits, which are the checksum byte, for 00, or for 01 when
            // they already are 00, so the record always differs from the correct one.
            string bad = last.Substring(0, last.Length - 2) + (last.EndsWith("00") ? "01" : "00");
            string path = AciFirm.Write(Path.Combine(_Folder, "bad.acifirm"), "spid2.device", srec.Replace(last, bad));

            using (InstrumentFixture instrument = new InstrumentFixture())
            {
                Updater.ReportData report = _Run(instrument.Port, path, null);

                Assert.Equal("Error firmware update", report.Status);
                Assert.IsType<NorletecException>(report.LastError);
                Assert.Contains(bad, report.LastError.Message);
                // A count of 0 shows that the loader accepted no record before it refused the bad
                // one.
                Assert.Equal("0 lines programmed", Ask(instrument.Port, "download.status ?"));
            }
        }

        [Fact]
        public void StopDuringProgrammingAbortsTheUpdate()
        {
            // 20000 records keep programming going long enough for a Stop issued at the first
            // "Programming ..." report to arrive before the end.
            string path = AciFirm.Write(Path.Combine(_Folder, "long.acifirm"), "spid2.device", AciFirm.Srec(20000));

            using (InstrumentFixture instrument = new InstrumentFixture())
            {
                Updater.ReportData report = _Run(instrument.Port, path, "Programming ...");

                Assert.Equal("Firmware update aborted", report.Status);
                Assert.Null(report.LastError);
                string programmed = Ask(instrument.Port, "download.status ?");
                // The count is the first word of the answer, as in "137 lines programmed"; fewer
                // than 20000 shows the worker stopped sending early.
                Assert.True(int.Parse(programmed.Split(' ')[0]) < 20000, programmed);
            }
        }

        /// <summary>
        /// Runs an update to its end; with stopAt it is stopped at the first progress of that status.
        /// </summary>
        private static Updater.ReportData _Run(string port, string path, string stopAt)
        {
            using (Updater update = new Updater())
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                update.RunWorkerCompleted += delegate { done.Set(); };
                update.ProgressChanged += (sender, e) =>
                {
                    // Calls Stop on each progress report whose status equals stopAt, so a repeated
                    // status calls Stop again.
                    if (((Updater.ReportData)e.UserState).Status == stopAt) update.Stop();
                };
                update.Start(port, path);
                // The 60 s bound turns a hung worker into a failed assert rather than a hung test
                // run; Report is read only after the worker has completed.
                Assert.True(done.WaitOne(60000), "update did not end");
                return update.Report;
            }
        }

        /// <summary>
        /// The instrument's answer to a request.
        /// </summary>
        internal static string Ask(string port, string request)
        {
            CommBase comm = CommBase.Create(port);
            comm.Open();
            try
            {
                // Gives the answer's Parameter; the tests compare "program ?" with "application"
                // and "download.status ?" with a text such as "12 lines programmed".
                return comm.TransmitSafe(new CommMessage(request)).Parameter;
            }
            finally
            {
                // Closing in finally frees the port for the next open, even when the transmit
                // throws.
                comm.Close();
            }
        }
    }
}
