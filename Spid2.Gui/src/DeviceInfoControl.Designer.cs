namespace Spid2.Gui
{
    partial class DeviceInfoControl
    {
		/// <summary> 
        /// Required designer variable.
        /// </summary>
		private global::System.ComponentModel.IContainer components = null;

		/// <summary> 
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

		#region Component Designer generated code

		/// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
        {
            this._Separator = new Norletec.Gui.SeparatorLine();
            this.SuspendLayout();
            // 
            // _Separator
            // 
            this._Separator.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this._Separator.Location = new global::System.Drawing.Point(6, 56);
            this._Separator.Name = "_Separator";
            this._Separator.Size = new global::System.Drawing.Size(600, 4);
            this._Separator.TabIndex = 10;
            // 
            // DeviceInfoControl
            // 
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._Separator);
            this.Name = "DeviceInfoControl";
            this.Padding = new global::System.Windows.Forms.Padding(6, 0, 6, 0);
            this.Size = new global::System.Drawing.Size(612, 60);
            this.ResumeLayout(false);

        }

		#endregion

		private global::Norletec.Gui.SeparatorLine _Separator;
	}
}
