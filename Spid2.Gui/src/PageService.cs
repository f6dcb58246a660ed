/*
 * Shows a service page for the instrument held in the inherited Device property: the serial
 * numbers, the overrange alarm level, current-loop calibration, and links that dump or snapshot
 * the instrument settings. The DeviceChanged handler and OnIdle both call _UpdateValues, which
 * copies device values into the labels and shows or hides the change links according to global
 * feature flags. Each link handler opens a dialog or starts a shell process. The serial number
 * change runs inside a WorkerDialog that writes the number, clears the device, reads a fresh
 * device over the same connection and hands it back to the page. Most handlers catch exceptions
 * and report them in a message box instead of letting them escape the click event.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

using Norletec;
using Norletec.Gui;
using Norletec.Meas;
using Norletec.Instruments.Spid2;
using Spid2.Device;


namespace Spid2.Gui
{
    /// <summary>
    /// A page built on PageDeviceBase that reads the inherited Device, and in one case replaces it.
    /// Every label and link on the page follows that property through _UpdateValues.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class PageService : PageDeviceBase
    {

	    #region ( Construction )

        /// <summary>
        /// Builds the controls, then hooks DeviceChanged so that any assignment to Device refreshes
        /// the page. That includes the assignment made at the end of the serial number worker.
        /// </summary>
        public PageService ()
        {
            // Must run before the handler and the line below, because both touch controls that are
            // only created here.
            InitializeComponent ();

            DeviceChanged += delegate
            {
                // The whole grid is hidden while no device is set, so the placeholder and stale
                // texts are never shown without one.
                _LayoutPanel.Visible = ( null != Device );
                // Refreshes at once instead of waiting for the next idle call, so a new device
                // shows its values as soon as it is assigned.
                _UpdateValues ();
            };

            // The debug link starts hidden, and _UpdateValues only ever sets it hidden again.
            _DebugSettings_Link.Visible = false;
        }

	    #endregion

        #region ( From IaciIdle  )

        /// <summary>
        /// Runs on each idle notification from the base class. The labels are re-read from Device
        /// every time, so changes made by dialogs, for example a new AlarmLevel2 from the overrange
        /// dialog, appear without an explicit refresh.
        /// </summary>
        protected override void OnIdle()
        {
            base.OnIdle();
            _UpdateValues();
        }

        #endregion

        #region ( Events )
        
        /// <summary>
        /// Lets the user enter a new serial number and writes it to the instrument. It then
        /// discards the device object and reads all data again into a new Device.Device, so the
        /// page shows what the instrument now reports.
        /// </summary>
        private void _InstrSerialChangeLink_LinkClicked ( object sender, LinkLabelLinkClickedEventArgs e )
        {
            try
            {
                DialogSerialNumber dlg  = new DialogSerialNumber ();
                // Kept in a local so the worker keeps using the old instance after ClearDevice,
                // when the page property no longer refers to it.
                Device.Device      dev  = Device;
                dlg.DeviceSerialnumber   = dev.Serialnumber;

                DialogResult dgr        = dlg.ShowDialog ( this );
                // Cancel or close of the dialog leaves the device untouched.
                if ( DialogResult.OK != dgr ) return;
                // An unchanged number skips the write and the whole reconnect sequence.
                if ( dev.Serialnumber == dlg.DeviceSerialnumber ) return;

                // The new number is stored on the device object before the worker runs, and that
                // object is what ConnectAndWriteSerialnumber receives.
                dev.DeviceUserSerialnumber  = dlg.DeviceSerialnumber;

                WorkerDialog frm  = new WorkerDialog();

                // The work the WorkerDialog performs, given a context that provides Wait. An
                // exception rethrown here leaves the body, so the later steps do not run.
                frm.Function += delegate ( WorkerContext context )
                {
                    try
                    {
                        // Connects the old device and writes the number through it; the comment
                        // below explains why the disconnect follows.
                        DeviceWorker.ConnectAndWriteSerialnumber ( dev, context );

                        // Disconnect, otherwise Device instance will not see parameter change.
                        dev.Disconnect ();
                    }
                    catch
                    {
                        // The failure path also disconnects so the connection is not left open,
                        // then rethrows so the failure reaches the WorkerDialog.
                        dev.Disconnect ();
                        throw;
                    }

                    // Pause through the worker context before the device is cleared; the conn
                    // string is taken from the old device before that happens.
                    context.Wait ( 1.0 );

                    // Remember
                    string conn = dev.Connection;

                    // Replace device with a new copy.
                    PageDeviceBase.ClearDevice ();


                    // A second pause between clearing the old device and opening the connection
                    // again for the new one.
                    context.Wait ( 1.0 );


                    // Not disposed here: the new device is handed to the page.
                    Device.Device dev_new = new Device.Device();
                    {
                        try
                        {
                            // Opens the same connection string the old device used and reads every
                            // value into the fresh instance.
                            DeviceWorker.ConnectAndReadAll ( dev_new, context, conn );

                            // The new device is left disconnected, with its data loaded, in the
                            // same state the old one was left in before it was replaced.
                            dev_new.Disconnect ();

                            // Set the GUI with the new device.
                            Device   = dev_new;
                        }
                        catch
                        {
                            // On a read failure the new device is disconnected and never assigned.
                            // Device stays as ClearDevice left it, and the exception goes to the
                            // WorkerDialog.
                            dev_new.Disconnect ();
                            throw;
                        }
                    }
                };

                frm.Message = "Writing device Serialnumber ...";
                // Runs the function above under the dialog; its DialogResult is checked
                // afterwards.
                frm.Run ();

                // Only Cancel produces a message here; any other result ends the handler silently.
                if ( DialogResult.Cancel == frm.DialogResult )
                {
                    string message = "Process cancelled";
                    Norletec.Gui.MessageBox.Warning ( message );
                    return;
                }
 
            }
            catch ( Exception ex )
            {
                // Covers exceptions from the serial dialog, the property set and the worker run;
                // they are shown, not rethrown.
                Norletec.Gui.MessageBox.Development ( ex );
            }
        }

        /// <summary>
        /// Lets the user switch the overrange alarm between its extended and default level. Only
        /// the in-memory AlarmLevel2 changes here; the next idle refresh shows the new value in the
        /// label.
        /// </summary>
        private void _InstrOverrangeLevelChangeLink_LinkClicked ( object sender, LinkLabelLinkClickedEventArgs e )
        {
            try
            {
                DialogOverrangeSettings dlg  = new DialogOverrangeSettings();
                Device.Device           dev  = Device;
                // The checkbox state is prefilled from whether the current level already counts as
                // extended.
                dlg.ExtendOverrange     = dev.AlarmLevel2IsExtended;

                DialogResult dgr        = dlg.ShowDialog ( this );
                // On OK the level is assigned even if the choice did not change.
                if ( DialogResult.OK != dgr ) return;

                // ExtendOverrange true assigns a clone of AlarmLevel2ExtendLevel, false assigns a
                // clone of AlarmLevel2Default; Clone returns object, hence the MeasValue cast.
                if ( dlg.ExtendOverrange )
                    dev.AlarmLevel2         = (MeasValue) dev.AlarmLevel2ExtendLevel.Clone();
                else
                    dev.AlarmLevel2         = (MeasValue) dev.AlarmLevel2Default.Clone();
               
            }
            catch ( Exception ex )
            {
                Norletec.Gui.MessageBox.Development ( ex );
            }
        }

        /// <summary>
        /// Runs the current-loop calibration dialog against a connected instrument. The order is
        /// connect, restart one task, show the dialog, then in finally restart another task and
        /// disconnect.
        /// </summary>
        private void _CalibrateCurloopLink_LinkClicked ( object sender, LinkLabelLinkClickedEventArgs e )
        {
            // The connection check sits outside the try, so a failed check returns before Connect
            // and before the finally block.
            if ( !CheckConnectionInstrument () ) return;

            try
            {
                DialogCurLoopCalib dlg  = new DialogCurLoopCalib ();

                // Connect comes before RestartTask, and the finally block disconnects again
                // whatever happens afterwards.
                Device.Connect ();
                Device.RestartTask ( "test.sysidle" );          // <== Init CurLoop
                

                // The dialog gets the live device together with the stored calibration values and
                // the allowed difference limit read from it.
                dlg.Device               = Device;
                dlg.CalibValues          = Device.CurrentLoopCalibValues;
                dlg.CalibValueDiff       = Device.CurrentLoopCalibLimitDiff;

                // Test current 4.0 with a permitted range of 0.0 to 25.0; per the trailing
                // comments these values are fixed in the dialog itself.
                dlg.TestCurrentValue     = 4.0;             // Hardcoded in Dialog
                dlg.TestCurrentValueMin  = 0.0;             // Hardcoded in Dialog
                dlg.TestCurrentValueMax  = 25.0;            // Hardcoded in Dialog

                DialogResult dgr         = dlg.ShowDialog ( this );
                // Only an OK result refreshes at once; other results rely on the next idle
                // refresh.
                if ( DialogResult.OK == dgr )
                {
                    _UpdateValues ();
                }
            }
            catch ( Exception ex )
            {
                Norletec.Gui.MessageBox.Development ( ex);
            }
            finally
            {
                // Runs on OK, cancel and exception alike. The service task is restarted before the
                // disconnect, so this happens even if Connect or the first restart threw.
                Device.RestartTask ( "tools.service" );      // <== Restore
                Device.Disconnect ();
            }
        }
        /// <summary>
        /// Shows the preparation instructions modally. It needs no device and has no exception
        /// handling.
        /// </summary>
        private void _CurLoopCalibPrepareInstrumentLinkLabel_LinkClicked ( object sender , LinkLabelLinkClickedEventArgs e )
        {
            DialogCurLoopCalibDescr dlg  = new DialogCurLoopCalibDescr ();
                dlg.ShowDialog ( this );
        }


        /// <summary>
        /// Writes the text of Device.FileSettings to a temporary file and opens it with the shell's
        /// default handler for its type.
        /// </summary>
        private void _DebugSettings_Link_LinkClicked ( object sender, LinkLabelLinkClickedEventArgs e )
        {
            try
            {
                string fileString   = Path.GetTempFileName();
                           // ChangeExtension only alters the path string; the .txt file itself is
                           // created by CreateText below.
                           fileString  = Path.ChangeExtension ( fileString, ".txt" );

                // The using block closes the writer, so the text is flushed to disk before
                // Process.Start hands the file to another program.
                using( StreamWriter sw  = File.CreateText( fileString ) )
                    sw.Write ( Device.FileSettings.Text );
               
                System.Diagnostics.Process.Start ( fileString );
            }
            catch ( Exception ex )
            {
                Norletec.Gui.MessageBox.Development ( ex );
            }
        }
        /// <summary>
        /// Opens the program's user data folder through the shell. Failures are shown as an Error
        /// box, not a Development one.
        /// </summary>
        private void _OpenDataFolderLinkLabel_LinkClicked ( object sender, LinkLabelLinkClickedEventArgs e )
        {
            try
            {
                System.Diagnostics.Process.Start ( ProgramUserDataFolder );
            }
            catch ( Exception ex )
            {
                Norletec.Gui.MessageBox.Error ( ex );
            }

        }
        /// <summary>
        /// Asks DeviceWorker to write a snapshot for the device's connection into the user data
        /// folder, then opens the file path it returns.
        /// </summary>
        private void _DevelopmentSnapshotSaveLink_LinkClicked ( object sender, LinkLabelLinkClickedEventArgs e )
        {
            try
            {
                string fileString   = DeviceWorker.CreateFileSnapshot ( Device.Connection, ProgramUserDataFolder );
                System.Diagnostics.Process.Start ( fileString );
            }
            catch ( Exception ex )
            {
                Norletec.Gui.MessageBox.Error ( ex );
            }
        }
        /// <summary>
        /// Shows only the not-implemented notice.
        /// </summary>
        private void _DevelopmentSnapshotEmailLink_LinkClicked ( object sender, LinkLabelLinkClickedEventArgs e )
        {
            Norletec.Gui.MessageBox.NotImplemented ();
        }



        #endregion

        #region ( Main UI Layout )

        /// <summary>
        /// Container for designer components; Dispose releases it when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.LinkLabel _DebugSettings_Link;
        private System.Windows.Forms.TableLayoutPanel _LayoutPanel;
        private System.Windows.Forms.Label _InstrOverrangeLevelTitleLabel;
        private System.Windows.Forms.Label _InstrSerialTitleLabel;
        private System.Windows.Forms.Label _InstrSerialDeviceDescrLabel;
        private System.Windows.Forms.Label _InstrSerialDeviceValueLabel;
        private System.Windows.Forms.Label _InstrSerialMcuDescrLabel;
        private System.Windows.Forms.Label _InstrSerialMcuValueLabel;
        private System.Windows.Forms.LinkLabel _InstrSerialChangeLink;
        private System.Windows.Forms.LinkLabel _DevelopmentSnapshotSaveLink;
        private System.Windows.Forms.Label _InstrOverrangeLevelDescrLabel;
        private System.Windows.Forms.LinkLabel _OpenDataFolderLinkLabel;
        private System.Windows.Forms.Label _InstrOverrangeLevelValueLabel;
        private System.Windows.Forms.LinkLabel _InstrOverrangeLevelChangeLink;
        private System.Windows.Forms.Label _CurloopTitleLabel;
        private System.Windows.Forms.LinkLabel _CalibrateCurloopLink;
        private System.Windows.Forms.LinkLabel _CurLoopCalibPrepareInstrumentLinkLabel;

        /// <summary>
        /// Disposes the component container only on explicit disposal, not from a finalizer, then
        /// defers to the base class.
        /// </summary>
        protected override void Dispose ( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds a grid of 9 columns and 21 rows. The serial number block sits at the top left,
        /// the overrange block at the top right, current-loop calibration from row 4, and the
        /// service links in rows 18 and 19.
        /// </summary>
        private void InitializeComponent ()
        {
            this._DebugSettings_Link = new System.Windows.Forms.LinkLabel();
            this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._InstrOverrangeLevelTitleLabel = new System.Windows.Forms.Label();
            this._InstrSerialTitleLabel = new System.Windows.Forms.Label();
            this._InstrSerialDeviceDescrLabel = new System.Windows.Forms.Label();
            this._InstrSerialDeviceValueLabel = new System.Windows.Forms.Label();
            this._InstrSerialMcuDescrLabel = new System.Windows.Forms.Label();
            this._InstrSerialMcuValueLabel = new System.Windows.Forms.Label();
            this._InstrSerialChangeLink = new System.Windows.Forms.LinkLabel();
            this._InstrOverrangeLevelDescrLabel = new System.Windows.Forms.Label();
            this._DevelopmentSnapshotSaveLink = new System.Windows.Forms.LinkLabel();
            this._OpenDataFolderLinkLabel = new System.Windows.Forms.LinkLabel();
            this._InstrOverrangeLevelValueLabel = new System.Windows.Forms.Label();
            this._InstrOverrangeLevelChangeLink = new System.Windows.Forms.LinkLabel();
            this._CurloopTitleLabel = new System.Windows.Forms.Label();
            this._CalibrateCurloopLink = new System.Windows.Forms.LinkLabel();
            this._CurLoopCalibPrepareInstrumentLinkLabel = new System.Windows.Forms.LinkLabel();
            // Layout is suspended while the controls are added and configured, and resumed once at
            // the end of this method.
            this._LayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _DebugSettings_Link
            // 
            this._DebugSettings_Link.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._DebugSettings_Link.AutoSize = true;
            // Starting in column 1, the debug link spans columns 1 to 4 of the bottom link row.
            this._LayoutPanel.SetColumnSpan(this._DebugSettings_Link, 4);
            this._DebugSettings_Link.LinkColor = System.Drawing.Color.SteelBlue;
            this._DebugSettings_Link.Location = new System.Drawing.Point(23, 364);
            this._DebugSettings_Link.Margin = new System.Windows.Forms.Padding(3);
            this._DebugSettings_Link.Name = "_DebugSettings_Link";
            this._DebugSettings_Link.Size = new System.Drawing.Size(96, 13);
            this._DebugSettings_Link.TabIndex = 1;
            this._DebugSettings_Link.TabStop = true;
            this._DebugSettings_Link.Text = "DBG show settings";
            this._DebugSettings_Link.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this._DebugSettings_Link.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._DebugSettings_Link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._DebugSettings_Link_LinkClicked);
            // 
            // _LayoutPanel
            // 
            this._LayoutPanel.ColumnCount = 9;
            // Two mirrored groups of 20, 90, 100 and 100 pixels. The 100 percent column between
            // them takes all leftover width, which pushes the overrange group to the right edge.
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            // Controls.Add takes column then row. For example, the overrange title at (5, 0)
            // starts the right-hand group in the same row as the serial title at (0, 0).
            this._LayoutPanel.Controls.Add(this._InstrOverrangeLevelTitleLabel, 5, 0);
            this._LayoutPanel.Controls.Add(this._InstrSerialTitleLabel, 0, 0);
            this._LayoutPanel.Controls.Add(this._InstrSerialDeviceDescrLabel, 1, 1);
            this._LayoutPanel.Controls.Add(this._InstrSerialDeviceValueLabel, 2, 1);
            this._LayoutPanel.Controls.Add(this._InstrSerialMcuDescrLabel, 1, 2);
            this._LayoutPanel.Controls.Add(this._InstrSerialMcuValueLabel, 2, 2);
            this._LayoutPanel.Controls.Add(this._InstrSerialChangeLink, 3, 0);
            this._LayoutPanel.Controls.Add(this._InstrOverrangeLevelDescrLabel, 6, 1);
            this._LayoutPanel.Controls.Add(this._DevelopmentSnapshotSaveLink, 5, 19);
            this._LayoutPanel.Controls.Add(this._OpenDataFolderLinkLabel, 5, 18);
            this._LayoutPanel.Controls.Add(this._DebugSettings_Link, 1, 19);
            this._LayoutPanel.Controls.Add(this._InstrOverrangeLevelValueLabel, 7, 1);
            this._LayoutPanel.Controls.Add(this._InstrOverrangeLevelChangeLink, 8, 0);
            this._LayoutPanel.Controls.Add(this._CurloopTitleLabel, 0, 4);
            this._LayoutPanel.Controls.Add(this._CalibrateCurloopLink, 3, 4);
            this._LayoutPanel.Controls.Add(this._CurLoopCalibPrepareInstrumentLinkLabel, 1, 6);
            this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._LayoutPanel.Location = new System.Drawing.Point(6, 100);
            this._LayoutPanel.Name = "_LayoutPanel";
            // Twenty rows of 19 pixels each, 380 in total, plus a final auto-sized row for
            // whatever height remains.
            this._LayoutPanel.RowCount = 21;
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            // The 21st row has no fixed size, so it takes the remaining height of the docked
            // panel.
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.Size = new System.Drawing.Size(628, 394);
            this._LayoutPanel.TabIndex = 2;
            // 
            // _InstrOverrangeLevelTitleLabel
            // 
            this._InstrOverrangeLevelTitleLabel.AutoSize = true;
            this._LayoutPanel.SetColumnSpan(this._InstrOverrangeLevelTitleLabel, 3);
            this._InstrOverrangeLevelTitleLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._InstrOverrangeLevelTitleLabel.ForeColor = System.Drawing.Color.SteelBlue;
            this._InstrOverrangeLevelTitleLabel.Location = new System.Drawing.Point(321, 3);
            this._InstrOverrangeLevelTitleLabel.Margin = new System.Windows.Forms.Padding(3);
            this._InstrOverrangeLevelTitleLabel.Name = "_InstrOverrangeLevelTitleLabel";
            this._InstrOverrangeLevelTitleLabel.Size = new System.Drawing.Size(134, 13);
            this._InstrOverrangeLevelTitleLabel.TabIndex = 2;
            this._InstrOverrangeLevelTitleLabel.Text = "Instrument overrange";
            // 
            // _InstrSerialTitleLabel
            // 
            this._InstrSerialTitleLabel.AutoSize = true;
            this._LayoutPanel.SetColumnSpan(this._InstrSerialTitleLabel, 3);
            this._InstrSerialTitleLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._InstrSerialTitleLabel.ForeColor = System.Drawing.Color.SteelBlue;
            this._InstrSerialTitleLabel.Location = new System.Drawing.Point(3, 3);
            this._InstrSerialTitleLabel.Margin = new System.Windows.Forms.Padding(3);
            this._InstrSerialTitleLabel.Name = "_InstrSerialTitleLabel";
            this._InstrSerialTitleLabel.Size = new System.Drawing.Size(150, 13);
            this._InstrSerialTitleLabel.TabIndex = 2;
            this._InstrSerialTitleLabel.Text = "Instrument serialnumber";
            // 
            // _InstrSerialDeviceDescrLabel
            // 
            this._InstrSerialDeviceDescrLabel.AutoSize = true;
            this._InstrSerialDeviceDescrLabel.Location = new System.Drawing.Point(23, 22);
            this._InstrSerialDeviceDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._InstrSerialDeviceDescrLabel.Name = "_InstrSerialDeviceDescrLabel";
            this._InstrSerialDeviceDescrLabel.Size = new System.Drawing.Size(39, 13);
            this._InstrSerialDeviceDescrLabel.TabIndex = 2;
            this._InstrSerialDeviceDescrLabel.Text = "Device";
            // 
            // _InstrSerialDeviceValueLabel
            // 
            this._InstrSerialDeviceValueLabel.AutoSize = true;
            this._InstrSerialDeviceValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._InstrSerialDeviceValueLabel.Location = new System.Drawing.Point(113, 22);
            this._InstrSerialDeviceValueLabel.Margin = new System.Windows.Forms.Padding(3);
            this._InstrSerialDeviceValueLabel.Name = "_InstrSerialDeviceValueLabel";
            this._InstrSerialDeviceValueLabel.Size = new System.Drawing.Size(28, 13);
            this._InstrSerialDeviceValueLabel.TabIndex = 2;
            // Placeholder text; _UpdateValues overwrites it with the device serial, or with an
            // empty string when there is no device.
            this._InstrSerialDeviceValueLabel.Text = "xxx";
            // 
            // _InstrSerialMcuDescrLabel
            // 
            this._InstrSerialMcuDescrLabel.AutoSize = true;
            this._InstrSerialMcuDescrLabel.Location = new System.Drawing.Point(23, 41);
            this._InstrSerialMcuDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._InstrSerialMcuDescrLabel.Name = "_InstrSerialMcuDescrLabel";
            this._InstrSerialMcuDescrLabel.Size = new System.Drawing.Size(49, 13);
            this._InstrSerialMcuDescrLabel.TabIndex = 2;
            this._InstrSerialMcuDescrLabel.Text = "MCU Pcb";
            // 
            // _InstrSerialMcuValueLabel
            // 
            this._InstrSerialMcuValueLabel.AutoSize = true;
            this._InstrSerialMcuValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._InstrSerialMcuValueLabel.Location = new System.Drawing.Point(113, 41);
            this._InstrSerialMcuValueLabel.Margin = new System.Windows.Forms.Padding(3);
            this._InstrSerialMcuValueLabel.Name = "_InstrSerialMcuValueLabel";
            this._InstrSerialMcuValueLabel.Size = new System.Drawing.Size(28, 13);
            this._InstrSerialMcuValueLabel.TabIndex = 2;
            this._InstrSerialMcuValueLabel.Text = "xxx";
            // 
            // _InstrSerialChangeLink
            // 
            this._InstrSerialChangeLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._InstrSerialChangeLink.AutoSize = true;
            this._InstrSerialChangeLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._InstrSerialChangeLink.Location = new System.Drawing.Point(213, 3);
            this._InstrSerialChangeLink.Margin = new System.Windows.Forms.Padding(3);
            this._InstrSerialChangeLink.Name = "_InstrSerialChangeLink";
            this._InstrSerialChangeLink.Size = new System.Drawing.Size(55, 13);
            this._InstrSerialChangeLink.TabIndex = 3;
            this._InstrSerialChangeLink.TabStop = true;
            this._InstrSerialChangeLink.Text = "●  change";
            this._InstrSerialChangeLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._InstrSerialChangeLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._InstrSerialChangeLink_LinkClicked);
            // 
            // _InstrOverrangeLevelDescrLabel
            // 
            this._InstrOverrangeLevelDescrLabel.AutoSize = true;
            this._InstrOverrangeLevelDescrLabel.Location = new System.Drawing.Point(341, 22);
            this._InstrOverrangeLevelDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._InstrOverrangeLevelDescrLabel.Name = "_InstrOverrangeLevelDescrLabel";
            this._InstrOverrangeLevelDescrLabel.Size = new System.Drawing.Size(32, 13);
            this._InstrOverrangeLevelDescrLabel.TabIndex = 2;
            this._InstrOverrangeLevelDescrLabel.Text = "Level";
            // 
            // _DevelopmentSnapshotSaveLink
            // 
            this._DevelopmentSnapshotSaveLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._DevelopmentSnapshotSaveLink.AutoSize = true;
            // Spans columns 5 to 8 and docks to the top of its cell, so the right-aligned text
            // ends at the panel's right edge.
            this._LayoutPanel.SetColumnSpan(this._DevelopmentSnapshotSaveLink, 4);
            this._DevelopmentSnapshotSaveLink.Dock = System.Windows.Forms.DockStyle.Top;
            this._DevelopmentSnapshotSaveLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._DevelopmentSnapshotSaveLink.Location = new System.Drawing.Point(321, 364);
            this._DevelopmentSnapshotSaveLink.Margin = new System.Windows.Forms.Padding(3);
            this._DevelopmentSnapshotSaveLink.Name = "_DevelopmentSnapshotSaveLink";
            this._DevelopmentSnapshotSaveLink.Size = new System.Drawing.Size(304, 13);
            this._DevelopmentSnapshotSaveLink.TabIndex = 3;
            this._DevelopmentSnapshotSaveLink.TabStop = true;
            this._DevelopmentSnapshotSaveLink.Text = "●  Save instrument settings ...";
            this._DevelopmentSnapshotSaveLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this._DevelopmentSnapshotSaveLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._DevelopmentSnapshotSaveLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._DevelopmentSnapshotSaveLink_LinkClicked);
            // 
            // _OpenDataFolderLinkLabel
            // 
            this._OpenDataFolderLinkLabel.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._OpenDataFolderLinkLabel.AutoSize = true;
            this._LayoutPanel.SetColumnSpan(this._OpenDataFolderLinkLabel, 4);
            this._OpenDataFolderLinkLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this._OpenDataFolderLinkLabel.LinkColor = System.Drawing.Color.SteelBlue;
            this._OpenDataFolderLinkLabel.Location = new System.Drawing.Point(321, 342);
            this._OpenDataFolderLinkLabel.Name = "_OpenDataFolderLinkLabel";
            this._OpenDataFolderLinkLabel.Size = new System.Drawing.Size(304, 13);
            this._OpenDataFolderLinkLabel.TabIndex = 4;
            this._OpenDataFolderLinkLabel.TabStop = true;
            this._OpenDataFolderLinkLabel.Text = "●  Open data folder ...";
            this._OpenDataFolderLinkLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // Starts hidden, and _UpdateValues never changes this link's visibility.
            this._OpenDataFolderLinkLabel.Visible = false;
            this._OpenDataFolderLinkLabel.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._OpenDataFolderLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._OpenDataFolderLinkLabel_LinkClicked);
            // 
            // _InstrOverrangeLevelValueLabel
            // 
            this._InstrOverrangeLevelValueLabel.AutoSize = true;
            this._InstrOverrangeLevelValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._InstrOverrangeLevelValueLabel.Location = new System.Drawing.Point(431, 22);
            this._InstrOverrangeLevelValueLabel.Margin = new System.Windows.Forms.Padding(3);
            this._InstrOverrangeLevelValueLabel.Name = "_InstrOverrangeLevelValueLabel";
            this._InstrOverrangeLevelValueLabel.Size = new System.Drawing.Size(56, 13);
            this._InstrOverrangeLevelValueLabel.TabIndex = 2;
            // Design-time sample text; it is replaced by the formatted AlarmLevel2 at the first
            // refresh.
            this._InstrOverrangeLevelValueLabel.Text = "120 ppm";
            // 
            // _InstrOverrangeLevelChangeLink
            // 
            this._InstrOverrangeLevelChangeLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._InstrOverrangeLevelChangeLink.AutoSize = true;
            this._InstrOverrangeLevelChangeLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._InstrOverrangeLevelChangeLink.Location = new System.Drawing.Point(531, 3);
            this._InstrOverrangeLevelChangeLink.Margin = new System.Windows.Forms.Padding(3);
            this._InstrOverrangeLevelChangeLink.Name = "_InstrOverrangeLevelChangeLink";
            this._InstrOverrangeLevelChangeLink.Size = new System.Drawing.Size(55, 13);
            this._InstrOverrangeLevelChangeLink.TabIndex = 3;
            this._InstrOverrangeLevelChangeLink.TabStop = true;
            this._InstrOverrangeLevelChangeLink.Text = "●  change";
            this._InstrOverrangeLevelChangeLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._InstrOverrangeLevelChangeLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._InstrOverrangeLevelChangeLink_LinkClicked);
            // 
            // _CurloopTitleLabel
            // 
            this._CurloopTitleLabel.AutoSize = true;
            this._LayoutPanel.SetColumnSpan(this._CurloopTitleLabel, 3);
            this._CurloopTitleLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._CurloopTitleLabel.ForeColor = System.Drawing.Color.SteelBlue;
            this._CurloopTitleLabel.Location = new System.Drawing.Point(3, 79);
            this._CurloopTitleLabel.Margin = new System.Windows.Forms.Padding(3);
            this._CurloopTitleLabel.Name = "_CurloopTitleLabel";
            this._CurloopTitleLabel.Size = new System.Drawing.Size(140, 13);
            this._CurloopTitleLabel.TabIndex = 5;
            this._CurloopTitleLabel.Text = "Current loop calibration";
            // 
            // _CalibrateCurloopLink
            // 
            this._CalibrateCurloopLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._CalibrateCurloopLink.AutoSize = true;
            this._CalibrateCurloopLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._CalibrateCurloopLink.Location = new System.Drawing.Point(213, 79);
            this._CalibrateCurloopLink.Margin = new System.Windows.Forms.Padding(3);
            this._CalibrateCurloopLink.Name = "_CalibrateCurloopLink";
            this._CalibrateCurloopLink.Size = new System.Drawing.Size(66, 13);
            this._CalibrateCurloopLink.TabIndex = 6;
            this._CalibrateCurloopLink.TabStop = true;
            this._CalibrateCurloopLink.Text = "● calibration";
            this._CalibrateCurloopLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._CalibrateCurloopLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._CalibrateCurloopLink_LinkClicked);
            // 
            // _CurLoopCalibPrepareInstrumentLinkLabel
            // 
            this._CurLoopCalibPrepareInstrumentLinkLabel.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._CurLoopCalibPrepareInstrumentLinkLabel.AutoSize = true;
            this._LayoutPanel.SetColumnSpan(this._CurLoopCalibPrepareInstrumentLinkLabel, 3);
            this._CurLoopCalibPrepareInstrumentLinkLabel.LinkColor = System.Drawing.Color.SteelBlue;
            this._CurLoopCalibPrepareInstrumentLinkLabel.Location = new System.Drawing.Point(23, 117);
            this._CurLoopCalibPrepareInstrumentLinkLabel.Margin = new System.Windows.Forms.Padding(3);
            this._CurLoopCalibPrepareInstrumentLinkLabel.Name = "_CurLoopCalibPrepareInstrumentLinkLabel";
            this._CurLoopCalibPrepareInstrumentLinkLabel.Size = new System.Drawing.Size(229, 13);
            this._CurLoopCalibPrepareInstrumentLinkLabel.TabIndex = 6;
            this._CurLoopCalibPrepareInstrumentLinkLabel.TabStop = true;
            this._CurLoopCalibPrepareInstrumentLinkLabel.Text = "Prepare instrument for current loop calibration";
            this._CurLoopCalibPrepareInstrumentLinkLabel.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._CurLoopCalibPrepareInstrumentLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._CurLoopCalibPrepareInstrumentLinkLabel_LinkClicked);
            // 
            // PageService
            // 
            this.Controls.Add(this._LayoutPanel);
            this.Name = "PageService";
            // Index 0 puts the panel at the front of the z-order. WinForms docks controls from
            // back to front, so the Fill panel takes only the area left after the base page's
            // docked controls.
            this.Controls.SetChildIndex(this._LayoutPanel, 0);
            this._LayoutPanel.ResumeLayout(false);
            this._LayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        //
        // VERY important, must update / synchronize UI with device data.
        // 
        private void _UpdateValues ()
        {
            // With no device, all value labels are blanked and the links that need a device are
            // hidden before returning; nothing below may touch Device.
            if ( Device == null )
            {
                _InstrSerialDeviceValueLabel.Text   = string.Empty;
                _InstrSerialMcuValueLabel.Text      = string.Empty;
                _InstrOverrangeLevelValueLabel.Text = string.Empty;
                
                _InstrOverrangeLevelChangeLink.Visible  = false;
                _InstrSerialChangeLink.Visible          = false;
                _CalibrateCurloopLink.Visible           = false;
                
                _DebugSettings_Link.Visible             = false;
                _DevelopmentSnapshotSaveLink.Visible    = false;
                return;
            }
            // The snapshot link hidden above comes back with a device.
            _DevelopmentSnapshotSaveLink.Visible    = true;

            // Each feature flag is read from the global object store. A missing key returns null
            // and leaves the flag false; a stored value is cast to bool.
            bool f = false;

            object o          = Norletec.ThisGlobals.GetObject ( "features.serialnumber.change" );
            if ( o != null  ) f = (bool) o;

            // Whether a serial number can be changed depends only on the global flag.
            _InstrSerialChangeLink.Visible      = f;

            f = false;
            o = Norletec.ThisGlobals.GetObject ( "features.overrange.change" );
            if ( o != null  ) f = (bool) o;
            // The overrange link needs both the flag and a device whose AlarmLevel2 can be
            // extended. For example, flag true and extendable false hides the link.
            f &= Device.AlarmLevel2IsExtendable;
            _InstrOverrangeLevelChangeLink.Visible   = f;

            f = false;
            o = Norletec.ThisGlobals.GetObject ( "features.calibration.currentloop" );
            if ( o != null  ) f = (bool) o;
            // The current-loop title and its calibration link share one flag, so they are shown or
            // hidden together.
            _CurloopTitleLabel.Visible          = f;
            _CalibrateCurloopLink.Visible       = f;


            // Read on every call, so any later change to these device properties reaches the
            // labels at the next idle refresh.
            _InstrSerialDeviceValueLabel.Text       = Device.DeviceUserSerialnumber;
            _InstrSerialMcuValueLabel.Text          = Device.DeviceMcuPcbSerialnumber;
            _InstrOverrangeLevelValueLabel.Text     = Device.AlarmLevel2.Format ();
        }
        #endregion

    }
}
