using System;
using System.Windows.Forms;

namespace Spid2.FirmwareUpdate
{
    /// <summary>
    /// Entry point of the firmware updater.
    /// </summary>
    static class Startup
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Norletec.Common.Library.Initialize();
            Norletec.Gui.Library.Initialize();
            Norletec.Instruments.Library.Initialize();

            // Loaded before the form is built, saved after the window has closed.
            Norletec.Program.Config.LoadProgramDefault();
            Application.Run(new MainForm());
            Norletec.Program.Config.SaveFile();
        }
    }
}
