/*
 * Dialog page that lets the user pick a serial port and shows whether an instrument answers there,
 * allowing OK only when one does. The port lives in PortName: it starts as COM1, is loaded and
 * stored through OnConfig, and is replaced from the port menu. Each path that changes or shows it
 * ends in _UpdateDeviceProperties. That method probes the port and fills the name, serial and
 * version labels. It enables OK only for a found instrument whose firmware
 * DeviceVersion.IsSupported accepts. The refresh runs on page entry, after each port choice and on
 * each 2000 ms timer tick until the page is left.
 */
namespace Spid2.Gui
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using Norletec;
  using Norletec.Gui;
  using Spid2.Device;
  using MessageBox = Norletec.Gui.MessageBox;

  /// <summary>
  /// Page to connect to the instrument
  /// </summary>
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
  public class ConnectDialog : DialogBase
  {
    /// <summary>
    /// Public so it can be read or set from outside; OnConfig reads and writes it under the key
    /// portname.
    /// </summary>
    public string PortName;

    public ConnectDialog()
    {
      this.InitializeComponent();

      // Enter triggers Button0 and Escape triggers Button1; OnDialogButton maps these same two
      // buttons to DialogResult.OK and DialogResult.Cancel.
      base.AcceptButton = base.Button0;
      base.CancelButton = base.Button1;
      base.Button0.Select();

      _PictureBox.Image = base.LoadImage("Image.ConnectDevice.png");
      this.PortName = "COM1";
      // The timer is enabled with a 2000 ms interval in InitializeComponent, so this re-probes the
      // port every two seconds while it runs.
      _UpdateTimer.Tick += ((sender, e) => { this._UpdateDeviceProperties(); });
    }

    /// <summary>
    /// Identify acts as a cheap probe. A full Device is opened only when it returns an info, so
    /// with no instrument the labels are cleared and OK is disabled without calling Connect. Any
    /// exception disables OK and leaves the labels as the previous pass set them.
    /// </summary>
    private void _UpdateDeviceProperties()
    {
      try
      {
        // Set first so the shown port matches PortName even when the probe below throws.
        _PortValueLabel.Text = this.PortName;
        var info = Norletec.Instruments.Device.Identify(this.PortName);
        if (info == null)
        {
          _NameDescrLabel.Enabled = false;
          _NameValueLabel.Text = null;

          _SerialDescrLabel.Enabled = false;
          _SerialValueLabel.Text = null;

          _VersionDescrLabel.Enabled = false;
          _VersionValueLabel.Text = null;

          _NotfoundLabel.Visible = true;
          string sz = "NOTE :" + "\r\n" + "You have to switch on your instrument and run SERVICE MODE in menu before you can connect.";
          _HintsLabel.Text = sz;
          base.Button0.Enabled = false;
          return;
        }

        // The device is disposed at the end of this block, so the port is held only while the
        // labels are filled.
        using (var device = new Device())
        {
          device.Connect(this.PortName);

          _NameDescrLabel.Enabled = true;
          _NameValueLabel.Text = device.DeviceName;

          _SerialDescrLabel.Enabled = true;
          _SerialValueLabel.Text = device.Serialnumber;

          _VersionDescrLabel.Enabled = true;
          _VersionValueLabel.Text = device.Software;

          _NotfoundLabel.Visible = false;

          // A found instrument with unsupported firmware still shows its name, serial and version,
          // but OK stays disabled and the hint asks for an update.
          if (DeviceVersion.IsSupported(device.Info.Software))
          {
            _HintsLabel.Text = string.Empty;
            base.Button0.Enabled = true;
          }
          else
          {
            string sz = "The version of this instrument is not supported by this program." + "\r\n" + "Please ask for an update.";
            _HintsLabel.Text = sz;
            base.Button0.Enabled = false;
          }
        }
      }
      catch (Exception)
      {
        base.Button0.Enabled = false;
      }
    }

    protected override void OnConfig(XmlConfig config, ReadWriteMode mode, string xsection)
    {
      base.OnConfig(config, mode, xsection);

      // The mode decides whether PortName is read from or written to the config section.
      config.Access(mode, "portname", ref this.PortName);
    }

    protected override void OnEnterPage()
    {
      base.OnEnterPage();

      // Probes at once so the page does not wait for the first timer tick.
      this._UpdateDeviceProperties();
    }

    protected override void OnLeavePage()
    {
      base.OnLeavePage();

      // Stopping the timer ends the periodic probing once the page is left.
      _UpdateTimer.Stop();
    }

    protected override void OnDialogButton(Button button, ref bool handled)
    {
      try
      {
        // Only these two buttons set handled; any other button leaves it unchanged.
        if (button == base.Button0)
        {
          handled = true;
          base.CloseDialog(DialogResult.OK);
        }

        if (button == base.Button1)
        {
          handled = true;
          base.CloseDialog(DialogResult.Cancel);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Development(ex);
      }
    }

    private void _PortChangeLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        var menu = new System.Windows.Forms.ContextMenu();
        // Released with the dialog.
        components.Add(menu);

        // The menu lists the ports present at the moment of the click; with none, an empty menu is
        // shown.
        var ports= System.IO.Ports.SerialPort.GetPortNames();
        foreach (var name in ports)
        {
          var item=menu.MenuItems.Add(name);
          item.Click += new EventHandler(this._ChangePortItem_Click);

        }
        // Shown at the mouse position, converted to this dialog's client coordinates.
        menu.Show(this, this.PointToClient(Control.MousePosition));
      }
      catch (Exception ex)
      {
        MessageBox.Development(ex);
      }
    }

    private void _ChangePortItem_Click(object sender, EventArgs e)
    {
      // The probe can take a while, so a wait cursor shows until the refresh returns or its
      // exception is reported.
      Cursor.Current = Cursors.WaitCursor;
      try
      {
        var menuItem = (MenuItem)sender;
        // The item text is the port name itself, as added in _PortChangeLink_LinkClicked.
        this.PortName = menuItem.Text;

        this._UpdateDeviceProperties();
      }
      catch (Exception ex)
      {
        MessageBox.Development(ex);
      }

      Cursor.Current = Cursors.Default;
    }

    #region Dispose, InitializeComponent

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Desiger generated style

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox _PictureBox;
    private System.Windows.Forms.Label _HintsLabel;
    private System.Windows.Forms.Label _PortDescrLabel;
    private System.Windows.Forms.Label _PortValueLabel;
    private System.Windows.Forms.LinkLabel _PortChangeLink;
    private System.Windows.Forms.Label _DeviceTitleLabel;
    private System.Windows.Forms.Label _NameDescrLabel;
    private System.Windows.Forms.Label _SerialDescrLabel;
    private System.Windows.Forms.Label _SerialValueLabel;
    private System.Windows.Forms.Label _NameValueLabel;
    private System.Windows.Forms.Label _NotfoundLabel;
    private System.Windows.Forms.TableLayoutPanel _LayoutPanel;
    private System.Windows.Forms.Timer _UpdateTimer;
    private System.Windows.Forms.Label _VersionDescrLabel;
    private System.Windows.Forms.Label _VersionValueLabel;

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this._PictureBox = new System.Windows.Forms.PictureBox();
      this._HintsLabel = new System.Windows.Forms.Label();
      this._PortDescrLabel = new System.Windows.Forms.Label();
      this._PortValueLabel = new System.Windows.Forms.Label();
      this._PortChangeLink = new System.Windows.Forms.LinkLabel();
      this._DeviceTitleLabel = new System.Windows.Forms.Label();
      this._NameDescrLabel = new System.Windows.Forms.Label();
      this._SerialDescrLabel = new System.Windows.Forms.Label();
      this._SerialValueLabel = new System.Windows.Forms.Label();
      this._NameValueLabel = new System.Windows.Forms.Label();
      this._NotfoundLabel = new System.Windows.Forms.Label();
      this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this._UpdateTimer = new System.Windows.Forms.Timer(this.components);
      this._VersionDescrLabel = new System.Windows.Forms.Label();
      this._VersionValueLabel = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this._PictureBox)).BeginInit();
      this._LayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // _PictureBox
      // 
      this._PictureBox.Location = new System.Drawing.Point(6, 15);
      this._PictureBox.Name = "_PictureBox";
      this._LayoutPanel.SetRowSpan(this._PictureBox, 6);
      this._PictureBox.Size = new System.Drawing.Size(64, 64);
      this._PictureBox.TabIndex = 7;
      this._PictureBox.TabStop = false;
      // 
      // _HintsLabel
      // 
      this._LayoutPanel.SetColumnSpan(this._HintsLabel, 5);
      this._HintsLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this._HintsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._HintsLabel.ForeColor = System.Drawing.Color.Red;
      this._HintsLabel.Location = new System.Drawing.Point(6, 146);
      this._HintsLabel.Name = "_HintsLabel";
      this._HintsLabel.Size = new System.Drawing.Size(420, 40);
      this._HintsLabel.TabIndex = 8;
      this._HintsLabel.Text = "<hints>\r\n<hints>\r\n<hints>";
      // 
      // _PortDescrLabel
      // 
      this._PortDescrLabel.AutoSize = true;
      this._PortDescrLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this._PortDescrLabel.Location = new System.Drawing.Point(96, 15);
      this._PortDescrLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
      this._PortDescrLabel.Name = "_PortDescrLabel";
      this._PortDescrLabel.Size = new System.Drawing.Size(98, 13);
      this._PortDescrLabel.TabIndex = 12;
      this._PortDescrLabel.Text = "Connect at port :";
      // 
      // _PortValueLabel
      // 
      this._PortValueLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this._PortValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._PortValueLabel.Location = new System.Drawing.Point(200, 15);
      this._PortValueLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
      this._PortValueLabel.Name = "_PortValueLabel";
      this._PortValueLabel.Size = new System.Drawing.Size(153, 13);
      this._PortValueLabel.TabIndex = 12;
      this._PortValueLabel.Text = "COM1";
      // 
      // _PortChangeLink
      // 
      this._PortChangeLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
      this._PortChangeLink.AutoSize = true;
      this._PortChangeLink.DisabledLinkColor = System.Drawing.SystemColors.GrayText;
      this._PortChangeLink.Dock = System.Windows.Forms.DockStyle.Top;
      this._PortChangeLink.LinkColor = System.Drawing.Color.SteelBlue;
      this._PortChangeLink.Location = new System.Drawing.Point(359, 15);
      this._PortChangeLink.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
      this._PortChangeLink.Name = "_PortChangeLink";
      this._PortChangeLink.Size = new System.Drawing.Size(67, 13);
      this._PortChangeLink.TabIndex = 13;
      this._PortChangeLink.TabStop = true;
      this._PortChangeLink.Text = "Change port";
      this._PortChangeLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this._PortChangeLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
      this._PortChangeLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._PortChangeLink_LinkClicked);
      // 
      // _DeviceTitleLabel
      // 
      this._DeviceTitleLabel.AutoSize = true;
      this._DeviceTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this._DeviceTitleLabel.Location = new System.Drawing.Point(96, 50);
      this._DeviceTitleLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
      this._DeviceTitleLabel.Name = "_DeviceTitleLabel";
      this._DeviceTitleLabel.Size = new System.Drawing.Size(98, 13);
      this._DeviceTitleLabel.TabIndex = 12;
      this._DeviceTitleLabel.Text = "Instrument found :";
      // 
      // _NameDescrLabel
      // 
      this._NameDescrLabel.AutoSize = true;
      this._NameDescrLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this._NameDescrLabel.Location = new System.Drawing.Point(102, 72);
      this._NameDescrLabel.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
      this._NameDescrLabel.Name = "_NameDescrLabel";
      this._NameDescrLabel.Size = new System.Drawing.Size(92, 13);
      this._NameDescrLabel.TabIndex = 12;
      this._NameDescrLabel.Text = "Name";
      // 
      // _SerialDescrLabel
      // 
      this._SerialDescrLabel.AutoSize = true;
      this._SerialDescrLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this._SerialDescrLabel.Location = new System.Drawing.Point(102, 91);
      this._SerialDescrLabel.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
      this._SerialDescrLabel.Name = "_SerialDescrLabel";
      this._SerialDescrLabel.Size = new System.Drawing.Size(92, 13);
      this._SerialDescrLabel.TabIndex = 12;
      this._SerialDescrLabel.Text = "Serialnumber";
      // 
      // _SerialValueLabel
      // 
      this._SerialValueLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this._SerialValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._SerialValueLabel.Location = new System.Drawing.Point(200, 91);
      this._SerialValueLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
      this._SerialValueLabel.Name = "_SerialValueLabel";
      this._SerialValueLabel.Size = new System.Drawing.Size(153, 13);
      this._SerialValueLabel.TabIndex = 12;
      this._SerialValueLabel.Text = "<serial>";
      // 
      // _NameValueLabel
      // 
      this._NameValueLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this._NameValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._NameValueLabel.Location = new System.Drawing.Point(200, 72);
      this._NameValueLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
      this._NameValueLabel.Name = "_NameValueLabel";
      this._NameValueLabel.Size = new System.Drawing.Size(153, 13);
      this._NameValueLabel.TabIndex = 12;
      this._NameValueLabel.Text = "<name>";
      // 
      // _NotfoundLabel
      // 
      this._NotfoundLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this._NotfoundLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._NotfoundLabel.ForeColor = System.Drawing.Color.Red;
      this._NotfoundLabel.Location = new System.Drawing.Point(200, 50);
      this._NotfoundLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
      this._NotfoundLabel.Name = "_NotfoundLabel";
      this._NotfoundLabel.Size = new System.Drawing.Size(153, 13);
      this._NotfoundLabel.TabIndex = 12;
      this._NotfoundLabel.Text = "no instrument found";
      // 
      // _LayoutPanel
      // 
      this._LayoutPanel.AutoSize = true;
      this._LayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._LayoutPanel.ColumnCount = 5;
      this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._LayoutPanel.Controls.Add(this._SerialValueLabel, 3, 5);
      this._LayoutPanel.Controls.Add(this._HintsLabel, 0, 9);
      this._LayoutPanel.Controls.Add(this._PictureBox, 0, 0);
      this._LayoutPanel.Controls.Add(this._SerialDescrLabel, 2, 5);
      this._LayoutPanel.Controls.Add(this._PortDescrLabel, 2, 0);
      this._LayoutPanel.Controls.Add(this._PortChangeLink, 4, 0);
      this._LayoutPanel.Controls.Add(this._DeviceTitleLabel, 2, 2);
      this._LayoutPanel.Controls.Add(this._PortValueLabel, 3, 0);
      this._LayoutPanel.Controls.Add(this._NotfoundLabel, 3, 2);
      this._LayoutPanel.Controls.Add(this._NameDescrLabel, 2, 4);
      this._LayoutPanel.Controls.Add(this._NameValueLabel, 3, 4);
      this._LayoutPanel.Controls.Add(this._VersionDescrLabel, 2, 7);
      this._LayoutPanel.Controls.Add(this._VersionValueLabel, 3, 7);
      this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this._LayoutPanel.Location = new System.Drawing.Point(6, 42);
      this._LayoutPanel.Name = "_LayoutPanel";
      this._LayoutPanel.Padding = new System.Windows.Forms.Padding(3, 12, 3, 6);
      this._LayoutPanel.RowCount = 10;
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._LayoutPanel.Size = new System.Drawing.Size(432, 192);
      this._LayoutPanel.TabIndex = 16;
      // 
      // _UpdateTimer
      // 
      this._UpdateTimer.Enabled = true;
      this._UpdateTimer.Interval = 2000;
      // 
      // _VersionDescrLabel
      // 
      this._VersionDescrLabel.AutoSize = true;
      this._VersionDescrLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this._VersionDescrLabel.Location = new System.Drawing.Point(102, 110);
      this._VersionDescrLabel.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
      this._VersionDescrLabel.Name = "_VersionDescrLabel";
      this._VersionDescrLabel.Size = new System.Drawing.Size(92, 13);
      this._VersionDescrLabel.TabIndex = 14;
      this._VersionDescrLabel.Text = "Version";
      // 
      // _VersionValueLabel
      // 
      this._VersionValueLabel.AutoSize = true;
      this._VersionValueLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this._VersionValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._VersionValueLabel.Location = new System.Drawing.Point(200, 110);
      this._VersionValueLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
      this._VersionValueLabel.Name = "_VersionValueLabel";
      this._VersionValueLabel.Size = new System.Drawing.Size(153, 13);
      this._VersionValueLabel.TabIndex = 14;
      this._VersionValueLabel.Text = "<version>";
      // 
      // ConnectDialog
      // 
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(444, 298);
      this.Controls.Add(this._LayoutPanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.HeadLine = "";
      this.MinimumSize = new System.Drawing.Size(450, 150);
      this.Name = "ConnectDialog";
      this.Controls.SetChildIndex(this._LayoutPanel, 0);
      ((System.ComponentModel.ISupportInitialize)(this._PictureBox)).EndInit();
      this._LayoutPanel.ResumeLayout(false);
      this._LayoutPanel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    #endregion

  }
}
