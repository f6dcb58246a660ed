/*
 * Starts the desktop application: it sets Windows Forms rendering, initializes the libraries,
 * loads the default configuration and registers global values, then runs a main form with four
 * pages and writes the configuration back once the form closes.
 */
using System;
using System.Windows.Forms;

namespace Spid2.ControlCenter {
  static class Startup {
    #region static functions
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main() {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      Norletec.Common.Library.Initialize();
      Norletec.Gui.Library.Initialize();
      Norletec.Instruments.Library.Initialize();
      Spid2.Gui.Library.Initialize();

      Norletec.Program.Config.LoadProgramDefault();
      _SetProgramGlobals();

      Spid2.Gui.MainForm frm = new Spid2.Gui.MainForm();
      frm.AddPage(new Spid2.Gui.PageSettings());
      frm.AddPage(new Spid2.Gui.PageResponse());
      frm.AddPage(new Spid2.Gui.PageResponseFileEdit());
      frm.AddPage(new Spid2.Gui.PageService());
      Application.Run(frm);
      // Reached only after Application.Run returns when the main form closes; if Run throws, the
      // file is not saved.
      Norletec.Program.Config.SaveFile();
    }
    private static void _SetProgramGlobals() {
      // Leading zeros are plain decimal integer literals, so these are 1.2.11 and 1.3.26.
      var supportFw = new Version[] { new Version(1, 02, 011), new Version(1, 03, 026), };
      Norletec.ThisGlobals.Register("supported.firmwares", supportFw);
      Norletec.ThisGlobals.Register("features.configure.device", false);
      Norletec.ThisGlobals.Register("features.usersettings.change", true);
      Norletec.ThisGlobals.Register("features.calibration.currentloop", false);
    }
    #endregion
  }
}
