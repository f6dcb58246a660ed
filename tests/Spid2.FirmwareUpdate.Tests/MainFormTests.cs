/*
 * Drives the updater's MainForm without Application.Run: each test supplies config values,
 * .acifirm files from AciFirm and an instrument from InstrumentFixture, then reads the form's
 * labels, check boxes and progress bar by control name. _Show writes the lastfile, portname and
 * autodetectdevice keys into the form's config section before it builds the form, because the form
 * reads them when it starts. Work the form does later is awaited with _Pump, which runs the
 * message loop until a condition holds or fails the test at a deadline. Message boxes, which would
 * block the calling thread, are answered by a WinForms timer from _AnswerMessageBoxes, and the
 * port menu is driven by calling its private click handler through reflection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Norletec;
using Norletec.Instruments;
using Spid2.Tests;
using Xunit;

namespace Spid2.FirmwareUpdate.Tests
{
    /// <summary>
    /// The updater's main window with the stand-in instrument and .acifirm files made here.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// The config section the main window reads its settings from; _Set writes keys here.
        /// </summary>
        private const string Section = "Spid2.FirmwareUpdate.MainForm";
        private readonly string _Folder = Path.Combine(Path.GetTempPath(), "spid2-fwf-" + Guid.NewGuid().ToString("N"));

        public MainFormTests()
        {
            Directory.CreateDirectory(_Folder);
        }

        public void Dispose()
        {
            // Only one test sets this variable; clearing it keeps later tests from using a config
            // location inside the deleted folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            Directory.Delete(_Folder, true);
        }

        [Fact]
        public void SettingsAreLoadedAtStartAndSavedOnExit()
        {
            // XDG_CONFIG_HOME is the base of the user config folder on Linux; pointing it at the
            // temp folder keeps the saved settings out of the real ones.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _Folder);
            string file = AciFirm.Write(Path.Combine(_Folder, "fw.acifirm"), "spid2.device", AciFirm.Srec(2));

            // Startup's steps, with the window closed instead of Application.Run; the values stored
            // here stand for those of an earlier run.
            Program.Config.LoadProgramDefault();
            using (MainForm form = _Show(file, "/dev/ttyUSB-none", null))
            {
                Assert.Equal("fw.acifirm", _Text(form, "_FileNameValueLabel"));
                Assert.Equal("/dev/ttyUSB-none", _Text(form, "_DevicePortValueLabel"));
                // autodetect is not written here, so the box shows the value LoadProgramDefault
                // leaves, which the test expects to be unchecked.
                Assert.False(_Find<CheckBox>(form, "_DeviceAutoDetectCheckBox").Checked);
                // Checking the box changes only the form; the value reaches the config when the
                // form closes, and SaveFile then writes it to disk.
                _Find<CheckBox>(form, "_DeviceAutoDetectCheckBox").Checked = true;
                form.Close();
            }
            Program.Config.SaveFile();

            // Reloads the config as startup does; no _Set follows, so all three values must come
            // back from the saved file.
            Program.Config.LoadProgramDefault();
            using (MainForm form = new MainForm())
            {
                form.Show();
                Assert.Equal("fw.acifirm", _Text(form, "_FileNameValueLabel"));
                Assert.Equal("/dev/ttyUSB-none", _Text(form, "_DevicePortValueLabel"));
                Assert.True(_Find<CheckBox>(form, "_DeviceAutoDetectCheckBox").Checked);
                form.Close();
            }
        }

        [Fact]
        public void OpenedFileShowsItsDescription()
        {
            string file = AciFirm.Write(Path.Combine(_Folder, "fw.acifirm"), "spid2.device", AciFirm.Srec(2));

            using (MainForm form = _Show(file, "/dev/ttyUSB-none", "False"))
            {
                // FirmwareDesc.xml lists hardware 1.0 and 1.1, and the label shows 1.1, the last
                // entry; the error label stays empty for a good file.
                Assert.Equal(new[] { "fw.acifirm", _Folder, "spid2.device", "1.03.027", "1.1", "Test firmware", "" },
                    new[] { _Text(form, "_FileNameValueLabel"), _Text(form, "_FileFolderValueLabel"), _Text(form, "_FileIdentValueLabel"),
                        _Text(form, "_FileSoftwareValueLabel"), _Text(form, "_FileHardwareValueLabel"), _Text(form, "_FileRemarksValueLabel"),
                        _Text(form, "_FileErrorValueLabel") });
                form.Close();
            }
        }

        [Theory]
        [InlineData("missing.acifirm", "File not exists")]
        [InlineData("broken.acifirm", "File '{0}' load failed")]
        public void MissingOrBrokenFileShowsItsError(string name, string error)
        {
            string file = Path.Combine(_Folder, name);
            // Bare S-record text is no zip, so loading fails; for missing.acifirm no file is
            // written. {0} in the expected error becomes the full path.
            if (name == "broken.acifirm") File.WriteAllText(file, "S0030000FC");

            using (MainForm form = _Show(file, "/dev/ttyUSB-none", "False"))
            {
                Assert.Equal(String.Format(error, file), _Text(form, "_FileErrorValueLabel"));
                // A file that fails to load leaves its description labels empty.
                Assert.Equal("", _Text(form, "_FileIdentValueLabel"));
                form.Close();
            }
        }

        [Fact]
        public void PortIsChangedReloadedAndAutoDetected()
        {
            // Not in a using block: the fixture is disposed partway through to take the instrument
            // away, and disposed again in finally in case an assert fails first, so a second
            // Dispose must be harmless.
            InstrumentFixture instrument = new InstrumentFixture();
            try
            {
                // none.acifirm does not exist; only the device labels are checked here, with
                // autodetect on.
                using (MainForm form = _Show(Path.Combine(_Folder, "none.acifirm"), instrument.Port, "True"))
                {
                    // Ident, serial, software and hardware version as the instrument reports them,
                    // with no error.
                    Assert.Equal(new[] { "spid2.device", "20417", "1.03.026", "2.1", "" }, _DeviceValues(form));

                    // Nothing answers on SilentPort, so the device labels clear and the error
                    // names that port.
                    _ChangePort(form, instrument.SilentPort);
                    Assert.Equal(new[] { "", "", "", "", "No SPID2 found on " + instrument.SilentPort }, _DeviceValues(form));

                    _ChangePort(form, instrument.Port);
                    Assert.Equal("spid2.device", _Text(form, "_DeviceIdentValueLabel"));

                    // The instrument goes away: the 2 s lookup notices it.
                    instrument.Dispose();
                    // Waits up to 6 s, which leaves room for about three of the 2 s lookups before
                    // the error must show.
                    _Pump(() => _Text(form, "_DeviceErrorValueLabel") != "", 6000);
                    Assert.Equal("No SPID2 found on " + instrument.Port, _Text(form, "_DeviceErrorValueLabel"));
                    form.Close();
                }
            }
            finally
            {
                instrument.Dispose();
            }
        }

        [Fact]
        public void UpdateProgramsEveryLineAndRebootsTheApplication()
        {
            string file = AciFirm.Write(Path.Combine(_Folder, "fw.acifirm"), "spid2.device", AciFirm.Srec(12));

            using (InstrumentFixture instrument = new InstrumentFixture())
            {
                using (MainForm form = _Show(file, instrument.Port, "False"))
                {
                    _Find<Button>(form, "_StartStopButton").PerformClick();
                    // Waits for both the final status and a full progress bar, since either one
                    // may be updated first.
                    _Pump(() => _Text(form, "_DownloadStatusLabel") == "Firmware update complete" && _Find<ProgressBar>(form, "_DownloadProgress").Value == 100, 40000);

                    // A blue status text marks a successful update.
                    Assert.Equal(Color.Blue, _Find<Label>(form, "_DownloadStatusLabel").ForeColor);
                    Assert.Equal("spid2.device", _Text(form, "_DeviceIdentValueLabel"));
                    form.Close();
                }
                // After the form closes, the instrument runs its application again and counts all
                // 12 S3 records; the header and end records of Srec are not among them.
                Assert.Equal("application", FirmwareUpdateTests.Ask(instrument.Port, "program ?"));
                Assert.Equal("12 lines programmed", FirmwareUpdateTests.Ask(instrument.Port, "download.status ?"));
            }
        }

        [Fact]
        public void FileForAnotherInstrumentIsRefused()
        {
            string file = AciFirm.Write(Path.Combine(_Folder, "other.acifirm"), "other.device", AciFirm.Srec(12));

            using (InstrumentFixture instrument = new InstrumentFixture())
            {
                using (MainForm form = _Show(file, instrument.Port, "False"))
                {
                    // Start shows one message box for the wrong ident; the timer answers it with
                    // OK, so PerformClick can return.
                    Func<int> boxes = _AnswerMessageBoxes(DialogResult.OK);
                    _Find<Button>(form, "_StartStopButton").PerformClick();

                    // One box, no status text, and the instrument neither left its application nor
                    // programmed a line.
                    Assert.Equal(1, boxes());
                    Assert.Equal("", _Text(form, "_DownloadStatusLabel"));
                    form.Close();
                }
                Assert.Equal("application", FirmwareUpdateTests.Ask(instrument.Port, "program ?"));
                Assert.Equal("0 lines programmed", FirmwareUpdateTests.Ask(instrument.Port, "download.status ?"));
            }
        }

        [Fact]
        public void StopAsksAndThenAbortsTheUpdate()
        {
            string file = AciFirm.Write(Path.Combine(_Folder, "long.acifirm"), "spid2.device", AciFirm.Srec(20000));

            using (InstrumentFixture instrument = new InstrumentFixture())
            {
                using (MainForm form = _Show(file, instrument.Port, "False"))
                {
                    Button button = _Find<Button>(form, "_StartStopButton");
                    button.PerformClick();
                    // Waits until programming is under way; the second click then asks for
                    // confirmation before it stops.
                    _Pump(() => _Text(form, "_DownloadStatusLabel") == "Programming ...", 20000);

                    // Yes confirms the stop, so the update is aborted rather than continued.
                    Func<int> boxes = _AnswerMessageBoxes(DialogResult.Yes);
                    button.PerformClick();
                    Assert.Equal(1, boxes());
                    _Pump(() => _Text(form, "_DownloadStatusLabel") == "Firmware update aborted", 10000);
                    form.Close();
                }
                string programmed = FirmwareUpdateTests.Ask(instrument.Port, "download.status ?");
                Assert.True(int.Parse(programmed.Split(' ')[0]) < 20000, programmed);
            }
        }

        /// <summary>
        /// A shown main window; the settings not null are stored in its section first.
        /// </summary>
        private static MainForm _Show(string lastfile, string portname, string autodetect)
        {
            // Only non-null values are written, so a null keeps whatever the config already holds.
            if (lastfile != null) _Set(Section, "lastfile", lastfile);
            if (portname != null) _Set(Section, "portname", portname);
            if (autodetect != null) _Set(Section, "autodetectdevice", autodetect);
            MainForm form = new MainForm();
            form.Show();
            // One DoEvents lets the work queued while the form was shown run before the caller
            // reads its labels.
            Application.DoEvents();
            return form;
        }

        private static void _Set(string section, string key, string value)
        {
            Program.Config.GetSection(section).Access(ReadWriteMode.Write, key, ref value);
        }

        private static T _Find<T>(Form form, string name) where T : Control
        {
            // Searches all nested controls; index 0 throws when the name is not found, which fails
            // the test.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static string _Text(Form form, string name)
        {
            return _Find<Control>(form, name).Text;
        }

        private static string[] _DeviceValues(Form form)
        {
            return new[] { _Text(form, "_DeviceIdentValueLabel"), _Text(form, "_DeviceSerialValueLabel"), _Text(form, "_DeviceSoftwareValueLabel"),
                _Text(form, "_DeviceHardwareValueLabel"), _Text(form, "_DeviceErrorValueLabel") };
        }

        /// <summary>
        /// The pick of a port in the "Change port" menu.
        /// </summary>
        private static void _ChangePort(MainForm form, string port)
        {
            // The handler is private, so reflection calls it as the menu would, with a MenuItem
            // whose text is the port as the sender.
            typeof(MainForm).GetMethod("_DeviceChangePortItem_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { new MenuItem(port), EventArgs.Empty });
        }

        /// <summary>
        /// Answers every message box that opens from now on with the result; gives the count answered.
        /// </summary>
        private static Func<int> _AnswerMessageBoxes(DialogResult result)
        {
            int count = 0;
            // A WinForms timer ticks on the UI thread, even inside a modal box's own message loop,
            // so it can close a box while PerformClick is still blocked in it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is MainForm) continue;
                    // Setting DialogResult closes the modal box with that result; one box is
                    // answered per tick, and MainForm is skipped so it is never closed.
                    open.DialogResult = result;
                    ++count;
                    break;
                }
            };
            timer.Start();
            // Calling the returned function stops the timer and gives the count; boxes that open
            // after that are not answered.
            return () => { timer.Dispose(); return count; };
        }

        private static void _Pump(Func<bool> until, int milliseconds)
        {
            // A wall-clock deadline; each round pumps messages and then sleeps 20 ms, so
            // background progress can reach the labels.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
