/*
 * A settings page derived from PageDeviceBase that, on construction, fills itself with a docked
 * tab control of two pages and releases its component container on disposal; idle handling is left
 * to the base class.
 */
using System.Windows.Forms;

namespace Spid2.Gui {
  /// <summary>
  /// Page for selecting Setup files
  /// </summary>
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
  public class PageSetup : PageDeviceBase {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TabControl _TabControl;
    private System.Windows.Forms.TabPage _MeasPage;
    private System.Windows.Forms.TabPage tabPage2;

    /// <summary>
    /// Initializes a new instance of the <see cref="PageSetup"/> class.
    /// </summary>
    public PageSetup() {
      // The tab control and its pages are created here, so they exist only once the constructor
      // returns.
      InitializeComponent();
    }

    /// <summary>
    /// Override. Handles periodic updates of the GUI controls.
    /// </summary>
    protected override void OnIdle() {
      base.OnIdle();
    }

    /// <summary>
    ///
    /// Clean up any resources being used.
    /// 
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing ) {
      // The container is released only on explicit disposal and only if it was created.
      if (disposing && (components != null))
        components.Dispose();

      base.Dispose( disposing );
    }

    /// <summary>
    /// Initialization.
    /// </summary>
    private void InitializeComponent() {
      this._TabControl = new System.Windows.Forms.TabControl();
      this._MeasPage = new System.Windows.Forms.TabPage();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this._TabControl.SuspendLayout();
      this.SuspendLayout();
      this._TabControl.Controls.Add(this._MeasPage);
      this._TabControl.Controls.Add(this.tabPage2);
      this._TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this._TabControl.Font = new System.Drawing.Font("Tahoma", 9F);
      this._TabControl.HotTrack = true;
      this._TabControl.Location = new System.Drawing.Point(6, 100);
      this._TabControl.Name = "_TabControl";
      this._TabControl.Padding = new System.Drawing.Point(12, 6);
      this._TabControl.SelectedIndex = 0;
      this._TabControl.Size = new System.Drawing.Size(628, 394);
      this._TabControl.TabIndex = 1;
      //
      // _MeasPage
      //
      this._MeasPage.BackColor = System.Drawing.SystemColors.Window;
      this._MeasPage.Location = new System.Drawing.Point(4, 29);
      this._MeasPage.Name = "_MeasPage";
      this._MeasPage.Padding = new System.Windows.Forms.Padding(3);
      this._MeasPage.Size = new System.Drawing.Size(620, 361);
      this._MeasPage.TabIndex = 0;
      this._MeasPage.Text = "Measurement Settings";
      //
      // tabPage2
      //
      this.tabPage2.Location = new System.Drawing.Point(4, 30);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(620, 360);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "tabPage2";
      this.tabPage2.UseVisualStyleBackColor = true;

      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this._TabControl);
      
      this.Name = "PageSetup";
      this.Controls.SetChildIndex(this._TabControl, 0);
      this._TabControl.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
