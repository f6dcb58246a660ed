/*
 * Shows a firmware file and an instrument on a serial port side by side and lets the user program
 * that file into the instrument. `_UpdateFileProperties` and `_UpdateDeviceProperties` reload each
 * side into read-only text boxes, and an error box left empty on both sides is what lets `OnIdle`
 * enable Start. Start compares the two idents and passes port and path to a background
 * `FirmwareUpdate` worker, whose progress and completion events drive the status label and
 * progress bar. A two-second timer polls the port only while no download runs. `OnConfig` stores
 * the file path, the port name and the auto-detect checkbox.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Reflection.Emit;
using System.Threading;
using System.IO.Ports;

using Norletec;
using Norletec.Gui;
using Norletec.Instruments.Spid2;
using MessageBox = Norletec.Gui.MessageBox;

namespace Spid2.FirmwareUpdate
{
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class MainForm : MainDialogBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel _LayoutPanel;
        private System.Windows.Forms.Label _DownloadStatusLabel;
        private System.Windows.Forms.ProgressBar _DownloadProgress;
        private System.Windows.Forms.Button _StartStopButton;
        private System.Windows.Forms.Label _DeviceIdentDescrLabel;
        private System.Windows.Forms.LinkLabel _DeviceChangePortLink;
        private System.Windows.Forms.LinkLabel _FileOpenLink;
        private System.Windows.Forms.Label _DevicePortDescrLabel;
        private System.Windows.Forms.PictureBox _DevicePictureBox;
        private System.Windows.Forms.TextBox _DeviceSerialValueLabel;
        private System.Windows.Forms.Label _DeviceSerialDescrLabel;
        private System.Windows.Forms.Label _FileNameDescrLabel;
        private System.Windows.Forms.TextBox _DeviceIdentValueLabel;
        private System.Windows.Forms.TextBox _DeviceHardwareValueLabel;
        private System.Windows.Forms.TextBox _DeviceSoftwareValueLabel;
        private System.Windows.Forms.Label _FileIdentDescrLabel;
        private System.Windows.Forms.Label _DeviceHardwareDescrLabel;
        private System.Windows.Forms.Label _DeviceSoftwareDescrLabel;
        private System.Windows.Forms.TextBox _FileRemarksValueLabel;
        private System.Windows.Forms.Label _FileRemarksDescrLabel;
        private System.Windows.Forms.TextBox _DevicePortValueLabel;
        private System.Windows.Forms.PictureBox _FilePictureBox;
        private Norletec.Gui.SeparatorLine _Separator1;
        private System.Windows.Forms.TextBox _FileHardwareValueLabel;
        private System.Windows.Forms.TextBox _FileNameValueLabel;
        private System.Windows.Forms.TextBox _FileIdentValueLabel;
        private System.Windows.Forms.Label _FileHardwareDescrLabel;
        private System.Windows.Forms.TextBox _FileSoftwareValueLabel;
        private System.Windows.Forms.Label _FileSoftwareDescrLabel;
        private System.Windows.Forms.Label _FileFolderDescrLabel;
        private System.Windows.Forms.TextBox _FileFolderValueLabel;
        private Norletec.Gui.SeparatorLine _Separator2;
        private System.Windows.Forms.TextBox _FileErrorValueLabel;
        private System.Windows.Forms.TextBox _DeviceErrorValueLabel;
        private System.Windows.Forms.LinkLabel _DeviceReloadPortLink;
        private System.Windows.Forms.Panel _DownloadPanel;
        private System.Windows.Forms.Timer _DeviceLookupTimer;
        private System.Windows.Forms.CheckBox _DeviceAutoDetectCheckBox;

        /// <summary>
        /// Full path of the chosen firmware file. It is read on every file refresh and on Start,
        /// and it is changed by `OnConfig` and by the open dialog.
        /// </summary>
        private string Filepath;
        /// <summary>
        /// Port used both for the instrument lookup and for the download. Only `OnConfig` and the
        /// port menu change it after construction.
        /// </summary>
        private string PortName;

        /// <summary>
        /// Background download worker. Its `IsBusy` flag decides page leaving, the idle control
        /// states, the timer tick and which branch Start/Stop takes.
        /// </summary>
        private Norletec.Instruments.Spid2.FirmwareUpdate _Download;

        public MainForm()
        {
            InitializeComponent();
            // In the designer the rest is skipped, so no images, defaults or worker are created
            // there.
            if (DesignMode) return;

            Text = Norletec.Program.Title;
            Icon = Norletec.Program.Icon;
            _DevicePictureBox.Image = LoadImage("Image.Device.png");
            _FilePictureBox.Image = LoadImage("Image.File.png");

            // Defaults that stay in use until `OnConfig` reads stored values into these fields.
            Filepath = Norletec.Program.UserFolder + @"\Firmware.acifirm";
            PortName = "COM1";
            _DownloadStatusLabel.Text = String.Empty;

            _Download = new Norletec.Instruments.Spid2.FirmwareUpdate();
            // Both handlers read `_Download.Report` rather than their event arguments.
            _Download.ProgressChanged += _Download_ProgressChanged;
            _Download.RunWorkerCompleted += _Download_RunWorkerCompleted;
        }

        #region Configuration

        protected override void OnEnterPage()
        {
            base.OnEnterPage();
            // Both sides are refreshed on entry, so the error boxes, and with them Start's enabled
            // state in `OnIdle`, match the current file and port.
            _UpdateDeviceProperties();
            _UpdateFileProperties();
            _StartStopButton.Select();
            // The timer runs whether or not auto detect is checked; the tick handler tests the
            // checkbox itself.
            _DeviceLookupTimer.Start();
        }

        protected override bool CanLeavePage()
        {
            return (!_Download.IsBusy);
        }

        protected override void OnConfig(Norletec.XmlConfig config, Norletec.ReadWriteMode mode, string xsection)
        {
            base.OnConfig(config, mode, xsection);
            // The same keys serve loading and saving depending on `mode`; passing by `ref` lets a
            // read overwrite the fields.
            config.Access(mode, "lastfile", ref Filepath);
            config.Access(mode, "portname", ref PortName);
            config.Access(mode, "autodetectdevice", _DeviceAutoDetectCheckBox);
        }

        #endregion
        #region Events

        /// <summary>
        /// Control states are derived afresh from current values on each idle pass instead of being
        /// set by individual events.
        /// </summary>
        protected override void OnIdle()
        {
            base.OnIdle();

            try
            {
                Boolean busy = _Download.IsBusy;

                // An empty error box means the last refresh succeeded. For example, with the
                // device found but the file box showing "File not exists", `okay` is false and
                // Start is disabled unless busy.
                Boolean deviceOkay = (String.IsNullOrEmpty(_DeviceErrorValueLabel.Text));
                Boolean fileOkay = (String.IsNullOrEmpty(_FileErrorValueLabel.Text));
                Boolean okay = ((deviceOkay) && (fileOkay));

                _LayoutPanel.Enabled = (!busy);
                // While busy the button stays enabled so it can act as Stop, even though the
                // layout panel above it is disabled.
                _StartStopButton.Enabled = (okay || busy);
                _StartStopButton.Text = (busy ? "Stop" : "Start");
                _DownloadProgress.Enabled = busy;
                _DeviceAutoDetectCheckBox.Text = "Auto detect device at " + PortName;
            }
            catch (Exception) {; }
        }

        #endregion
        #region Download events

        private void _Download_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                Norletec.Instruments.Spid2.FirmwareUpdate.ReportData report = _Download.Report;
                _DownloadStatusLabel.ForeColor = ForeColor;
                _DownloadStatusLabel.Text = report.Status;

                // -1 means progress is unknown and switches to marquee. Any other value is shown
                // as a percentage, e.g. 42 gives a block bar at 42 of 100. Minimum and Maximum are
                // set before Value, because a Value outside the range throws.
                if (-1 == report.ProgressPercent)
                {
                    _DownloadProgress.Minimum = 0;
                    _DownloadProgress.Maximum = 100;
                    _DownloadProgress.Value = 0;
                    _DownloadProgress.Style = ProgressBarStyle.Marquee;
                }
                else
                {
                    _DownloadProgress.Minimum = 0;
                    _DownloadProgress.Maximum = 100;
                    _DownloadProgress.Value = report.ProgressPercent;
                    _DownloadProgress.Style = ProgressBarStyle.Blocks;
                }

                StatusText = report.ProgressText;
            }
            catch (Exception exception) { MessageBox.Development(exception); }
        }

        /// <summary>
        /// Bar and label are forced to a finished look and the label turns blue, or red with an
        /// error box when the report carries `LastError`.
        /// </summary>
        private void _Download_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                StatusText = null;
                _DownloadProgress.Minimum = 0;
                _DownloadProgress.Maximum = 100;
                _DownloadProgress.Value = 100;
                _DownloadProgress.Style = ProgressBarStyle.Blocks;

                Norletec.Instruments.Spid2.FirmwareUpdate.ReportData report = _Download.Report;
                _DownloadStatusLabel.ForeColor = Color.Blue;
                _DownloadStatusLabel.Text = report.Status;

                if (report.LastError != null)
                {
                    _DownloadStatusLabel.ForeColor = Color.Red;
                    MessageBox.Error(report.LastError);
                }

                // Reads the instrument again after the run and restarts the polling that Start
                // stopped.
                _UpdateDeviceProperties();
                _DeviceLookupTimer.Start();

            }
            catch (Exception exception) { MessageBox.Development(exception); }
        }

        #endregion
        #region Controls events

        private void _FileOpenLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                StatusText = null;
                using OpenFileDialog dialog = new OpenFileDialog();
                dialog.Title = "Open firmware file";
                // The dialog opens on the current file's folder and name.
                dialog.FileName = System.IO.Path.GetFileName(Filepath);
                dialog.InitialDirectory = System.IO.Path.GetDirectoryName(Filepath);
                dialog.Filter = @"NORLETEC firmware file (*.acifirm)|*.acifirm";
                // Cancel leaves `Filepath` and the shown values unchanged.
                if (DialogResult.OK != dialog.ShowDialog(this)) return;
                Filepath = dialog.FileName;

                _UpdateFileProperties();
            }
            catch (Exception exception) { MessageBox.Error(exception); }
        }

        private void _DeviceChangePortLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // A new menu is built on each click from the ports present at that moment. With no
                // ports, an empty menu is shown.
                ContextMenu menu = new ContextMenu();
                // Released with the form.
                components.Add(menu);

                String[] portnames = SerialPort.GetPortNames();
                foreach (String name in portnames)
                {
                    MenuItem item = menu.MenuItems.Add(name);
                    item.Click += _DeviceChangePortItem_Click;
                }

                // The screen cursor position is converted to client coordinates, so the menu opens
                // under the pointer.
                menu.Show(this, PointToClient(MousePosition));
            }
            catch (Exception exception) { MessageBox.Error(exception); }
        }

        private void _DeviceChangePortItem_Click(object sender, EventArgs e)
        {
            // Wait cursor, because `_UpdateDeviceProperties` opens the port synchronously on the
            // UI thread.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // The sender is the clicked menu item, and its text is the port name.
                MenuItem item = (MenuItem)sender;
                PortName = item.Text;
                _UpdateDeviceProperties();
            }
            catch (Exception) { }

            Cursor.Current = Cursors.Default;
        }

        private void _DeviceReloadLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            StatusText = null;
            Cursor.Current = Cursors.WaitCursor;
            _UpdateDeviceProperties();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The same button starts or aborts, depending on `IsBusy` at the moment of the click.
        /// </summary>
        private void _StartStopButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Polling stops before anything else so no tick touches the port during the checks
                // and the download; queued messages are then processed.
                _DeviceLookupTimer.Stop();
                System.Windows.Forms.Application.DoEvents();
                StatusText = null;

                if (!_Download.IsBusy)
                {
                    _DeviceLookupTimer.Stop();
                    Cursor.Current = Cursors.WaitCursor;
                    _UpdateFileProperties();
                    _UpdateDeviceProperties();

                    String dident = _DeviceIdentValueLabel.Text;
                    String fident = _FileIdentValueLabel.Text;

                    // Both idents are read back from the text boxes refreshed just above, so the
                    // check compares the file as it is now on disk with the instrument as it
                    // answers now, not with values shown earlier.
                    // With no instrument the device ident is empty, and an empty file ident must
                    // not pass as a match for it.
                    if (String.IsNullOrEmpty(dident) || (dident != fident))
                    {
                        String message = "The firmware identification does not match to the connected instrument.\r\n\r\n" +
                                         "Firmware will not be programmed to your instrument !\r\n";
                        MessageBox.Error(message);
                        return;
                    }

                    // `Start` hands the port and path to the worker. Progress arrives through the
                    // events, and the timer stays off until the completion handler restarts it.
                    _Download.Start(PortName, Filepath);
                }
                else
                {
                    String message = "Abort firmware update ?";
                    // Only an explicit Yes aborts; any other answer leaves the download running.
                    if (DialogResult.Yes != MessageBox.Question(message)) return;

                    Cursor.Current = Cursors.WaitCursor;
                    _Download.Stop();
                    _DeviceLookupTimer.Start();
                }
            }
            catch (Exception exception) { MessageBox.Error(exception); }
            finally { Cursor.Current = Cursors.Default; }
        }

        private void _DeviceLookupTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // A tick that finds a download running stops the timer, so the port is not polled
                // while the worker uses it.
                if (_Download.IsBusy) { _DeviceLookupTimer.Stop(); return; }
                if (_DeviceAutoDetectCheckBox.Checked) _UpdateDeviceProperties();
            }
            catch (Exception) { }
        }

        #endregion
        #region Helpers

        /// <summary>
        /// `components` owns the timer and every port menu added by the change-port link, so all of
        /// them are disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 6-column, 13-row table. Rows 0 to 6 hold the file side, row 7 a separator,
        /// rows 8 to 11 the device side and row 12 a second separator, with the download panel
        /// docked below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._DeviceAutoDetectCheckBox = new System.Windows.Forms.CheckBox();
            this._DeviceIdentDescrLabel = new System.Windows.Forms.Label();
            this._DeviceChangePortLink = new System.Windows.Forms.LinkLabel();
            this._FileOpenLink = new System.Windows.Forms.LinkLabel();
            this._DevicePortDescrLabel = new System.Windows.Forms.Label();
            this._DevicePictureBox = new System.Windows.Forms.PictureBox();
            this._DeviceSerialValueLabel = new System.Windows.Forms.TextBox();
            this._DeviceSerialDescrLabel = new System.Windows.Forms.Label();
            this._FileNameDescrLabel = new System.Windows.Forms.Label();
            this._DeviceIdentValueLabel = new System.Windows.Forms.TextBox();
            this._DeviceHardwareValueLabel = new System.Windows.Forms.TextBox();
            this._DeviceSoftwareValueLabel = new System.Windows.Forms.TextBox();
            this._FileIdentDescrLabel = new System.Windows.Forms.Label();
            this._DeviceHardwareDescrLabel = new System.Windows.Forms.Label();
            this._DeviceSoftwareDescrLabel = new System.Windows.Forms.Label();
            this._FileRemarksValueLabel = new System.Windows.Forms.TextBox();
            this._FileRemarksDescrLabel = new System.Windows.Forms.Label();
            this._DevicePortValueLabel = new System.Windows.Forms.TextBox();
            this._FilePictureBox = new System.Windows.Forms.PictureBox();
            this._Separator1 = new Norletec.Gui.SeparatorLine();
            this._FileHardwareValueLabel = new System.Windows.Forms.TextBox();
            this._FileNameValueLabel = new System.Windows.Forms.TextBox();
            this._FileIdentValueLabel = new System.Windows.Forms.TextBox();
            this._FileHardwareDescrLabel = new System.Windows.Forms.Label();
            this._FileSoftwareValueLabel = new System.Windows.Forms.TextBox();
            this._FileSoftwareDescrLabel = new System.Windows.Forms.Label();
            this._FileFolderDescrLabel = new System.Windows.Forms.Label();
            this._FileFolderValueLabel = new System.Windows.Forms.TextBox();
            this._Separator2 = new Norletec.Gui.SeparatorLine();
            this._FileErrorValueLabel = new System.Windows.Forms.TextBox();
            this._DeviceErrorValueLabel = new System.Windows.Forms.TextBox();
            this._DeviceReloadPortLink = new System.Windows.Forms.LinkLabel();
            this._DownloadStatusLabel = new System.Windows.Forms.Label();
            this._DownloadProgress = new System.Windows.Forms.ProgressBar();
            this._StartStopButton = new System.Windows.Forms.Button();
            this._DownloadPanel = new System.Windows.Forms.Panel();
            this._DeviceLookupTimer = new System.Windows.Forms.Timer(this.components);
            this._LayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DevicePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._FilePictureBox)).BeginInit();
            this._DownloadPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _LayoutPanel
            // 
            this._LayoutPanel.AutoSize = true;
            this._LayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._LayoutPanel.ColumnCount = 6;
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._LayoutPanel.Controls.Add(this._DeviceAutoDetectCheckBox, 1, 11);
            this._LayoutPanel.Controls.Add(this._DeviceIdentDescrLabel, 1, 9);
            this._LayoutPanel.Controls.Add(this._DeviceChangePortLink, 5, 8);
            this._LayoutPanel.Controls.Add(this._FileOpenLink, 5, 0);
            this._LayoutPanel.Controls.Add(this._DevicePortDescrLabel, 1, 8);
            this._LayoutPanel.Controls.Add(this._DevicePictureBox, 0, 8);
            this._LayoutPanel.Controls.Add(this._DeviceSerialValueLabel, 4, 9);
            this._LayoutPanel.Controls.Add(this._DeviceSerialDescrLabel, 3, 9);
            this._LayoutPanel.Controls.Add(this._FileNameDescrLabel, 1, 0);
            this._LayoutPanel.Controls.Add(this._DeviceIdentValueLabel, 2, 9);
            this._LayoutPanel.Controls.Add(this._DeviceHardwareValueLabel, 4, 10);
            this._LayoutPanel.Controls.Add(this._DeviceSoftwareValueLabel, 2, 10);
            this._LayoutPanel.Controls.Add(this._FileIdentDescrLabel, 1, 3);
            this._LayoutPanel.Controls.Add(this._DeviceHardwareDescrLabel, 3, 10);
            this._LayoutPanel.Controls.Add(this._DeviceSoftwareDescrLabel, 1, 10);
            this._LayoutPanel.Controls.Add(this._FileRemarksValueLabel, 2, 5);
            this._LayoutPanel.Controls.Add(this._FileRemarksDescrLabel, 1, 5);
            this._LayoutPanel.Controls.Add(this._DevicePortValueLabel, 2, 8);
            this._LayoutPanel.Controls.Add(this._FilePictureBox, 0, 0);
            this._LayoutPanel.Controls.Add(this._Separator1, 0, 7);
            this._LayoutPanel.Controls.Add(this._FileHardwareValueLabel, 4, 4);
            this._LayoutPanel.Controls.Add(this._FileNameValueLabel, 2, 0);
            this._LayoutPanel.Controls.Add(this._FileIdentValueLabel, 2, 3);
            this._LayoutPanel.Controls.Add(this._FileHardwareDescrLabel, 3, 4);
            this._LayoutPanel.Controls.Add(this._FileSoftwareValueLabel, 2, 4);
            this._LayoutPanel.Controls.Add(this._FileSoftwareDescrLabel, 1, 4);
            this._LayoutPanel.Controls.Add(this._FileFolderDescrLabel, 1, 1);
            this._LayoutPanel.Controls.Add(this._FileFolderValueLabel, 2, 1);
            this._LayoutPanel.Controls.Add(this._Separator2, 0, 12);
            this._LayoutPanel.Controls.Add(this._FileErrorValueLabel, 3, 6);
            this._LayoutPanel.Controls.Add(this._DeviceErrorValueLabel, 3, 11);
            this._LayoutPanel.Controls.Add(this._DeviceReloadPortLink, 5, 9);
            this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._LayoutPanel.Location = new System.Drawing.Point(0, 55);
            this._LayoutPanel.Name = "_LayoutPanel";
            this._LayoutPanel.Padding = new System.Windows.Forms.Padding(6);
            this._LayoutPanel.RowCount = 13;
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._LayoutPanel.Size = new System.Drawing.Size(543, 253);
            this._LayoutPanel.TabIndex = 34;
            // 
            // _DeviceAutoDetectCheckBox
            // 
            this._DeviceAutoDetectCheckBox.AutoSize = true;
            this._LayoutPanel.SetColumnSpan(this._DeviceAutoDetectCheckBox, 2);
            this._DeviceAutoDetectCheckBox.Location = new System.Drawing.Point(59, 216);
            this._DeviceAutoDetectCheckBox.Name = "_DeviceAutoDetectCheckBox";
            this._DeviceAutoDetectCheckBox.Size = new System.Drawing.Size(162, 17);
            this._DeviceAutoDetectCheckBox.TabIndex = 32;
            this._DeviceAutoDetectCheckBox.Text = "Auto detect device at COM1";
            this._DeviceAutoDetectCheckBox.UseVisualStyleBackColor = true;
            // 
            // _DeviceIdentDescrLabel
            // 
            this._DeviceIdentDescrLabel.AutoSize = true;
            this._DeviceIdentDescrLabel.Location = new System.Drawing.Point(59, 176);
            this._DeviceIdentDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._DeviceIdentDescrLabel.Name = "_DeviceIdentDescrLabel";
            this._DeviceIdentDescrLabel.Size = new System.Drawing.Size(66, 13);
            this._DeviceIdentDescrLabel.TabIndex = 4;
            this._DeviceIdentDescrLabel.Text = "Device ident";
            this._DeviceIdentDescrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _DeviceChangePortLink
            // 
            this._DeviceChangePortLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._DeviceChangePortLink.AutoSize = true;
            this._DeviceChangePortLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this._DeviceChangePortLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._DeviceChangePortLink.Location = new System.Drawing.Point(460, 156);
            this._DeviceChangePortLink.Margin = new System.Windows.Forms.Padding(3);
            this._DeviceChangePortLink.Name = "_DeviceChangePortLink";
            this._DeviceChangePortLink.Size = new System.Drawing.Size(67, 13);
            this._DeviceChangePortLink.TabIndex = 13;
            this._DeviceChangePortLink.TabStop = true;
            this._DeviceChangePortLink.Text = "Change port";
            this._DeviceChangePortLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._DeviceChangePortLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._DeviceChangePortLink_LinkClicked);
            // 
            // _FileOpenLink
            // 
            this._FileOpenLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._FileOpenLink.AutoSize = true;
            this._FileOpenLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this._FileOpenLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._FileOpenLink.Location = new System.Drawing.Point(460, 9);
            this._FileOpenLink.Margin = new System.Windows.Forms.Padding(3);
            this._FileOpenLink.Name = "_FileOpenLink";
            this._FileOpenLink.Size = new System.Drawing.Size(50, 13);
            this._FileOpenLink.TabIndex = 13;
            this._FileOpenLink.TabStop = true;
            this._FileOpenLink.Text = "Open file";
            this._FileOpenLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._FileOpenLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._FileOpenLink_LinkClicked);
            // 
            // _DevicePortDescrLabel
            // 
            this._DevicePortDescrLabel.AutoSize = true;
            this._DevicePortDescrLabel.Location = new System.Drawing.Point(59, 156);
            this._DevicePortDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._DevicePortDescrLabel.Name = "_DevicePortDescrLabel";
            this._DevicePortDescrLabel.Size = new System.Drawing.Size(60, 13);
            this._DevicePortDescrLabel.TabIndex = 4;
            this._DevicePortDescrLabel.Text = "Connect to";
            this._DevicePortDescrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _DevicePictureBox
            // 
            this._DevicePictureBox.Location = new System.Drawing.Point(9, 156);
            this._DevicePictureBox.Name = "_DevicePictureBox";
            this._LayoutPanel.SetRowSpan(this._DevicePictureBox, 3);
            this._DevicePictureBox.Size = new System.Drawing.Size(32, 32);
            this._DevicePictureBox.TabIndex = 7;
            this._DevicePictureBox.TabStop = false;
            // 
            // _DeviceSerialValueLabel
            // 
            this._DeviceSerialValueLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this._DeviceSerialValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._DeviceSerialValueLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._DeviceSerialValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DeviceSerialValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DeviceSerialValueLabel.Location = new System.Drawing.Point(332, 176);
            this._DeviceSerialValueLabel.Name = "_DeviceSerialValueLabel";
            this._DeviceSerialValueLabel.ReadOnly = true;
            this._DeviceSerialValueLabel.Size = new System.Drawing.Size(122, 14);
            this._DeviceSerialValueLabel.TabIndex = 7;
            this._DeviceSerialValueLabel.Text = "<serialnumber>";
            // 
            // _DeviceSerialDescrLabel
            // 
            this._DeviceSerialDescrLabel.AutoSize = true;
            this._DeviceSerialDescrLabel.Location = new System.Drawing.Point(257, 176);
            this._DeviceSerialDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._DeviceSerialDescrLabel.Name = "_DeviceSerialDescrLabel";
            this._DeviceSerialDescrLabel.Size = new System.Drawing.Size(69, 13);
            this._DeviceSerialDescrLabel.TabIndex = 6;
            this._DeviceSerialDescrLabel.Text = "Serialnumber";
            this._DeviceSerialDescrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _FileNameDescrLabel
            // 
            this._FileNameDescrLabel.AutoSize = true;
            this._FileNameDescrLabel.Location = new System.Drawing.Point(59, 9);
            this._FileNameDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileNameDescrLabel.Name = "_FileNameDescrLabel";
            this._FileNameDescrLabel.Size = new System.Drawing.Size(64, 13);
            this._FileNameDescrLabel.TabIndex = 15;
            this._FileNameDescrLabel.Text = "Program file";
            this._FileNameDescrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _DeviceIdentValueLabel
            // 
            this._DeviceIdentValueLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this._DeviceIdentValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._DeviceIdentValueLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._DeviceIdentValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DeviceIdentValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DeviceIdentValueLabel.Location = new System.Drawing.Point(131, 176);
            this._DeviceIdentValueLabel.Name = "_DeviceIdentValueLabel";
            this._DeviceIdentValueLabel.ReadOnly = true;
            this._DeviceIdentValueLabel.Size = new System.Drawing.Size(120, 14);
            this._DeviceIdentValueLabel.TabIndex = 5;
            this._DeviceIdentValueLabel.Text = "<device ident>";
            // 
            // _DeviceHardwareValueLabel
            // 
            this._DeviceHardwareValueLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this._DeviceHardwareValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._DeviceHardwareValueLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._DeviceHardwareValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DeviceHardwareValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DeviceHardwareValueLabel.Location = new System.Drawing.Point(332, 196);
            this._DeviceHardwareValueLabel.Name = "_DeviceHardwareValueLabel";
            this._DeviceHardwareValueLabel.ReadOnly = true;
            this._DeviceHardwareValueLabel.Size = new System.Drawing.Size(122, 14);
            this._DeviceHardwareValueLabel.TabIndex = 11;
            this._DeviceHardwareValueLabel.Text = "<hardware>";
            // 
            // _DeviceSoftwareValueLabel
            // 
            this._DeviceSoftwareValueLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this._DeviceSoftwareValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._DeviceSoftwareValueLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._DeviceSoftwareValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DeviceSoftwareValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DeviceSoftwareValueLabel.Location = new System.Drawing.Point(131, 196);
            this._DeviceSoftwareValueLabel.Name = "_DeviceSoftwareValueLabel";
            this._DeviceSoftwareValueLabel.ReadOnly = true;
            this._DeviceSoftwareValueLabel.Size = new System.Drawing.Size(120, 14);
            this._DeviceSoftwareValueLabel.TabIndex = 10;
            this._DeviceSoftwareValueLabel.Text = "<software>";
            // 
            // _FileIdentDescrLabel
            // 
            this._FileIdentDescrLabel.AutoSize = true;
            this._FileIdentDescrLabel.Location = new System.Drawing.Point(59, 49);
            this._FileIdentDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileIdentDescrLabel.Name = "_FileIdentDescrLabel";
            this._FileIdentDescrLabel.Size = new System.Drawing.Size(66, 13);
            this._FileIdentDescrLabel.TabIndex = 20;
            this._FileIdentDescrLabel.Text = "Target ident";
            this._FileIdentDescrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _DeviceHardwareDescrLabel
            // 
            this._DeviceHardwareDescrLabel.AutoSize = true;
            this._DeviceHardwareDescrLabel.Location = new System.Drawing.Point(257, 196);
            this._DeviceHardwareDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._DeviceHardwareDescrLabel.Name = "_DeviceHardwareDescrLabel";
            this._DeviceHardwareDescrLabel.Size = new System.Drawing.Size(54, 13);
            this._DeviceHardwareDescrLabel.TabIndex = 9;
            this._DeviceHardwareDescrLabel.Text = "Hardware";
            this._DeviceHardwareDescrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _DeviceSoftwareDescrLabel
            // 
            this._DeviceSoftwareDescrLabel.AutoSize = true;
            this._DeviceSoftwareDescrLabel.Location = new System.Drawing.Point(59, 196);
            this._DeviceSoftwareDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._DeviceSoftwareDescrLabel.Name = "_DeviceSoftwareDescrLabel";
            this._DeviceSoftwareDescrLabel.Size = new System.Drawing.Size(51, 13);
            this._DeviceSoftwareDescrLabel.TabIndex = 8;
            this._DeviceSoftwareDescrLabel.Text = "Software";
            this._DeviceSoftwareDescrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _FileRemarksValueLabel
            // 
            this._FileRemarksValueLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this._FileRemarksValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._LayoutPanel.SetColumnSpan(this._FileRemarksValueLabel, 3);
            this._FileRemarksValueLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._FileRemarksValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._FileRemarksValueLabel.Location = new System.Drawing.Point(131, 89);
            this._FileRemarksValueLabel.Multiline = true;
            this._FileRemarksValueLabel.Name = "_FileRemarksValueLabel";
            this._FileRemarksValueLabel.ReadOnly = true;
            this._FileRemarksValueLabel.Size = new System.Drawing.Size(323, 30);
            this._FileRemarksValueLabel.TabIndex = 23;
            this._FileRemarksValueLabel.Text = "<remarks>\r\n<remarks>";
            // 
            // _FileRemarksDescrLabel
            // 
            this._FileRemarksDescrLabel.AutoSize = true;
            this._FileRemarksDescrLabel.Location = new System.Drawing.Point(59, 89);
            this._FileRemarksDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileRemarksDescrLabel.Name = "_FileRemarksDescrLabel";
            this._FileRemarksDescrLabel.Size = new System.Drawing.Size(48, 13);
            this._FileRemarksDescrLabel.TabIndex = 20;
            this._FileRemarksDescrLabel.Text = "Remarks";
            this._FileRemarksDescrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _DevicePortValueLabel
            // 
            this._DevicePortValueLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this._DevicePortValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._DevicePortValueLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._DevicePortValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DevicePortValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DevicePortValueLabel.Location = new System.Drawing.Point(131, 156);
            this._DevicePortValueLabel.Name = "_DevicePortValueLabel";
            this._DevicePortValueLabel.ReadOnly = true;
            this._DevicePortValueLabel.Size = new System.Drawing.Size(120, 14);
            this._DevicePortValueLabel.TabIndex = 5;
            this._DevicePortValueLabel.Text = "COM1";
            // 
            // _FilePictureBox
            // 
            this._FilePictureBox.Location = new System.Drawing.Point(9, 9);
            this._FilePictureBox.Name = "_FilePictureBox";
            this._LayoutPanel.SetRowSpan(this._FilePictureBox, 6);
            this._FilePictureBox.Size = new System.Drawing.Size(32, 32);
            this._FilePictureBox.TabIndex = 7;
            this._FilePictureBox.TabStop = false;
            // 
            // _Separator1
            // 
            this._LayoutPanel.SetColumnSpan(this._Separator1, 6);
            this._Separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this._Separator1.Location = new System.Drawing.Point(9, 145);
            this._Separator1.Name = "_Separator1";
            this._Separator1.Size = new System.Drawing.Size(525, 5);
            this._Separator1.TabIndex = 14;
            // 
            // _FileHardwareValueLabel
            // 
            this._FileHardwareValueLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this._FileHardwareValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._FileHardwareValueLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._FileHardwareValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._FileHardwareValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FileHardwareValueLabel.Location = new System.Drawing.Point(332, 69);
            this._FileHardwareValueLabel.Name = "_FileHardwareValueLabel";
            this._FileHardwareValueLabel.ReadOnly = true;
            this._FileHardwareValueLabel.Size = new System.Drawing.Size(122, 14);
            this._FileHardwareValueLabel.TabIndex = 25;
            this._FileHardwareValueLabel.Text = "<hardware>";
            // 
            // _FileNameValueLabel
            // 
            this._FileNameValueLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this._FileNameValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._LayoutPanel.SetColumnSpan(this._FileNameValueLabel, 3);
            this._FileNameValueLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._FileNameValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._FileNameValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FileNameValueLabel.Location = new System.Drawing.Point(131, 9);
            this._FileNameValueLabel.Name = "_FileNameValueLabel";
            this._FileNameValueLabel.ReadOnly = true;
            this._FileNameValueLabel.Size = new System.Drawing.Size(323, 14);
            this._FileNameValueLabel.TabIndex = 16;
            this._FileNameValueLabel.Text = "device.1.02.003.srec";
            // 
            // _FileIdentValueLabel
            // 
            this._FileIdentValueLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this._FileIdentValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._FileIdentValueLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._FileIdentValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._FileIdentValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FileIdentValueLabel.Location = new System.Drawing.Point(131, 49);
            this._FileIdentValueLabel.Name = "_FileIdentValueLabel";
            this._FileIdentValueLabel.ReadOnly = true;
            this._FileIdentValueLabel.Size = new System.Drawing.Size(120, 14);
            this._FileIdentValueLabel.TabIndex = 21;
            this._FileIdentValueLabel.Text = "<device ident>";
            // 
            // _FileHardwareDescrLabel
            // 
            this._FileHardwareDescrLabel.AutoSize = true;
            this._FileHardwareDescrLabel.Location = new System.Drawing.Point(257, 69);
            this._FileHardwareDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileHardwareDescrLabel.Name = "_FileHardwareDescrLabel";
            this._FileHardwareDescrLabel.Size = new System.Drawing.Size(54, 13);
            this._FileHardwareDescrLabel.TabIndex = 24;
            this._FileHardwareDescrLabel.Text = "Hardware";
            this._FileHardwareDescrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _FileSoftwareValueLabel
            // 
            this._FileSoftwareValueLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this._FileSoftwareValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._FileSoftwareValueLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._FileSoftwareValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._FileSoftwareValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FileSoftwareValueLabel.Location = new System.Drawing.Point(131, 69);
            this._FileSoftwareValueLabel.Name = "_FileSoftwareValueLabel";
            this._FileSoftwareValueLabel.ReadOnly = true;
            this._FileSoftwareValueLabel.Size = new System.Drawing.Size(120, 14);
            this._FileSoftwareValueLabel.TabIndex = 23;
            this._FileSoftwareValueLabel.Text = "<software>";
            // 
            // _FileSoftwareDescrLabel
            // 
            this._FileSoftwareDescrLabel.AutoSize = true;
            this._FileSoftwareDescrLabel.Location = new System.Drawing.Point(59, 69);
            this._FileSoftwareDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileSoftwareDescrLabel.Name = "_FileSoftwareDescrLabel";
            this._FileSoftwareDescrLabel.Size = new System.Drawing.Size(51, 13);
            this._FileSoftwareDescrLabel.TabIndex = 22;
            this._FileSoftwareDescrLabel.Text = "Software";
            this._FileSoftwareDescrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _FileFolderDescrLabel
            // 
            this._FileFolderDescrLabel.AutoSize = true;
            this._FileFolderDescrLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this._FileFolderDescrLabel.Location = new System.Drawing.Point(59, 29);
            this._FileFolderDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileFolderDescrLabel.Name = "_FileFolderDescrLabel";
            this._FileFolderDescrLabel.Size = new System.Drawing.Size(66, 13);
            this._FileFolderDescrLabel.TabIndex = 17;
            this._FileFolderDescrLabel.Text = "in folder";
            this._FileFolderDescrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _FileFolderValueLabel
            // 
            this._FileFolderValueLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this._FileFolderValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._LayoutPanel.SetColumnSpan(this._FileFolderValueLabel, 3);
            this._FileFolderValueLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._FileFolderValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._FileFolderValueLabel.Location = new System.Drawing.Point(131, 29);
            this._FileFolderValueLabel.Name = "_FileFolderValueLabel";
            this._FileFolderValueLabel.ReadOnly = true;
            this._FileFolderValueLabel.Size = new System.Drawing.Size(323, 14);
            this._FileFolderValueLabel.TabIndex = 18;
            this._FileFolderValueLabel.Text = "D:\\Devices\\FinalRelease";
            // 
            // _Separator2
            // 
            this._LayoutPanel.SetColumnSpan(this._Separator2, 6);
            this._Separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this._Separator2.Location = new System.Drawing.Point(9, 239);
            this._Separator2.Name = "_Separator2";
            this._Separator2.Size = new System.Drawing.Size(525, 5);
            this._Separator2.TabIndex = 28;
            // 
            // _FileErrorValueLabel
            // 
            this._FileErrorValueLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this._FileErrorValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._LayoutPanel.SetColumnSpan(this._FileErrorValueLabel, 3);
            this._FileErrorValueLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this._FileErrorValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FileErrorValueLabel.ForeColor = System.Drawing.Color.Red;
            this._FileErrorValueLabel.Location = new System.Drawing.Point(257, 125);
            this._FileErrorValueLabel.Name = "_FileErrorValueLabel";
            this._FileErrorValueLabel.Size = new System.Drawing.Size(277, 14);
            this._FileErrorValueLabel.TabIndex = 29;
            this._FileErrorValueLabel.Text = "error";
            this._FileErrorValueLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _DeviceErrorValueLabel
            // 
            this._DeviceErrorValueLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this._DeviceErrorValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._LayoutPanel.SetColumnSpan(this._DeviceErrorValueLabel, 3);
            this._DeviceErrorValueLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this._DeviceErrorValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DeviceErrorValueLabel.ForeColor = System.Drawing.Color.Red;
            this._DeviceErrorValueLabel.Location = new System.Drawing.Point(257, 216);
            this._DeviceErrorValueLabel.Name = "_DeviceErrorValueLabel";
            this._DeviceErrorValueLabel.Size = new System.Drawing.Size(277, 14);
            this._DeviceErrorValueLabel.TabIndex = 30;
            this._DeviceErrorValueLabel.Text = "error";
            this._DeviceErrorValueLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _DeviceReloadPortLink
            // 
            this._DeviceReloadPortLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._DeviceReloadPortLink.AutoSize = true;
            this._DeviceReloadPortLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this._DeviceReloadPortLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._DeviceReloadPortLink.Location = new System.Drawing.Point(460, 176);
            this._DeviceReloadPortLink.Margin = new System.Windows.Forms.Padding(3);
            this._DeviceReloadPortLink.Name = "_DeviceReloadPortLink";
            this._DeviceReloadPortLink.Size = new System.Drawing.Size(74, 13);
            this._DeviceReloadPortLink.TabIndex = 13;
            this._DeviceReloadPortLink.TabStop = true;
            this._DeviceReloadPortLink.Text = "Reload device";
            this._DeviceReloadPortLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._DeviceReloadPortLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._DeviceReloadLink_LinkClicked);
            // 
            // _DownloadStatusLabel
            // 
            this._DownloadStatusLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DownloadStatusLabel.Location = new System.Drawing.Point(58, 24);
            this._DownloadStatusLabel.Name = "_DownloadStatusLabel";
            this._DownloadStatusLabel.Size = new System.Drawing.Size(348, 18);
            this._DownloadStatusLabel.TabIndex = 24;
            this._DownloadStatusLabel.Text = "<status>";
            this._DownloadStatusLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _DownloadProgress
            // 
            this._DownloadProgress.ForeColor = System.Drawing.Color.SteelBlue;
            this._DownloadProgress.Location = new System.Drawing.Point(58, 3);
            this._DownloadProgress.Margin = new System.Windows.Forms.Padding(50, 6, 50, 6);
            this._DownloadProgress.MarqueeAnimationSpeed = 30;
            this._DownloadProgress.Name = "_DownloadProgress";
            this._DownloadProgress.Size = new System.Drawing.Size(348, 16);
            this._DownloadProgress.Step = 1;
            this._DownloadProgress.TabIndex = 0;
            // 
            // _StartStopButton
            // 
            this._StartStopButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._StartStopButton.Location = new System.Drawing.Point(457, 2);
            this._StartStopButton.Name = "_StartStopButton";
            this._StartStopButton.Size = new System.Drawing.Size(77, 40);
            this._StartStopButton.TabIndex = 0;
            this._StartStopButton.Text = "Start";
            this._StartStopButton.UseVisualStyleBackColor = true;
            this._StartStopButton.Click += new System.EventHandler(this._StartStopButton_Click);
            // 
            // _DownloadPanel
            // 
            this._DownloadPanel.Controls.Add(this._DownloadProgress);
            this._DownloadPanel.Controls.Add(this._DownloadStatusLabel);
            this._DownloadPanel.Controls.Add(this._StartStopButton);
            this._DownloadPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._DownloadPanel.Location = new System.Drawing.Point(0, 308);
            this._DownloadPanel.Name = "_DownloadPanel";
            this._DownloadPanel.Size = new System.Drawing.Size(543, 50);
            this._DownloadPanel.TabIndex = 35;
            // 
            // _DeviceLookupTimer
            // 
            this._DeviceLookupTimer.Interval = 2000;
            this._DeviceLookupTimer.Tick += new System.EventHandler(this._DeviceLookupTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(543, 385);
            this.Controls.Add(this._DownloadPanel);
            this.Controls.Add(this._LayoutPanel);
            this.HeadLine = "";
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(559, 423);
            this.MinimumSize = new System.Drawing.Size(559, 423);
            this.Name = "MainForm";
            this.ShowAboutLink = true;
            this.ShowOptionsLink = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "MainForm";
            this.Controls.SetChildIndex(this._LayoutPanel, 0);
            this.Controls.SetChildIndex(this._DownloadPanel, 0);
            this._LayoutPanel.ResumeLayout(false);
            this._LayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DevicePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._FilePictureBox)).EndInit();
            this._DownloadPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Writes all five device boxes together; null clears a box. A null error is what `OnIdle`
        /// treats as the device being okay.
        /// </summary>
        private void _UpdateDeviceValues(String ident, String serial, String software, String hardware, String error)
        {
            _DeviceIdentValueLabel.Text = ident;
            _DeviceSerialValueLabel.Text = serial;
            _DeviceSoftwareValueLabel.Text = software;
            _DeviceHardwareValueLabel.Text = hardware;
            _DeviceErrorValueLabel.Text = error;
        }

        /// <summary>
        /// First asks `Identify` for an answer on the port, then connects and requires the expected
        /// ident. Any failure, such as no answer, a different ident or a connect exception, ends in
        /// the catch. There all values are cleared and the error names the port, e.g. "No SPID2
        /// found on COM3", and the resulting empty ident makes Start refuse.
        /// </summary>
        private void _UpdateDeviceProperties()
        {
            try
            {
                _DevicePortValueLabel.Text = PortName;
                if (Norletec.Instruments.Device.Identify(PortName) == null) throw new NorletecException();

                // The device is disposed at the end of the block, before the next poll or a
                // download reaches the port.
                using (Spid2.Device.Device device = new Spid2.Device.Device())
                {
                    device.Connect(PortName);
                    if (device.DeviceIdent != "spid2.device") throw new NorletecException();
                    _UpdateDeviceValues(device.DeviceIdent, device.Serialnumber, device.Software, device.Hardware, null);
                }
            }
            catch
            {
                String error = "No SPID2 found on " + PortName;
                _UpdateDeviceValues(null, null, null, null, error);
            }
        }

        private void _UpdateFileValues(String ident, String software, String hardware, String remarks, String error)
        {
            _FileIdentValueLabel.Text = ident;
            _FileSoftwareValueLabel.Text = software;
            _FileHardwareValueLabel.Text = hardware;
            _FileRemarksValueLabel.Text = remarks;
            _FileErrorValueLabel.Text = error;
        }

        /// <summary>
        /// Name and folder are shown even for a missing file. A missing file gets a fixed message
        /// without being opened, while a failure to open or read shows the exception's message.
        /// </summary>
        private void _UpdateFileProperties()
        {
            try
            {
                _FileNameValueLabel.Text = System.IO.Path.GetFileName(Filepath);
                _FileFolderValueLabel.Text = System.IO.Path.GetDirectoryName(Filepath);

                if (!System.IO.File.Exists(Filepath))
                {
                    String error = "File not exists";
                    _UpdateFileValues(null, null, null, null, error);
                    return;
                }

                // The file object is disposed once its fields are copied into the boxes.
                using (FirmwareFile file = FirmwareFile.Open(Filepath))
                {
                    _UpdateFileValues(file.Device, file.Software, file.Hardware, file.Remarks, null);
                }
            }
            catch (Exception exception)
            {
                String error = exception.Message;
                _UpdateFileValues(null, null, null, null, error);
            }
        }
    }
}
