/*
 * Shows fixed step-by-step instructions for the current loop calibration and collects no values.
 * The text is set in the constructor, and the designer only places an auto-sized label docked to
 * the top.
 */
using System.Windows.Forms;

namespace Spid2.Gui
{
	/// <summary>
	/// Shows how to prepare the instrument for the current loop calibration. Text only; both
	/// buttons close it.
	/// </summary>
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class DialogCurLoopCalibDescr : Norletec.Gui.DialogBase
	{
		public DialogCurLoopCalibDescr()
			: base()
		{
			InitializeComponent();

			CancelButton = Button1;

			// Each line ends with CR LF so the auto-sized label breaks it there, and continuation
			// lines are indented to sit under their step text.
			_DescriptionLabel.Text
				= "To calibrate the current loop output:\r\n"
				+ "\r\n"
				+ "1. Switch on the instrument and run SERVICE MODE in its menu.\r\n"
				+ "2. Connect an ampere meter (mA range) in series with the current loop\r\n"
				+ "    output of the instrument.\r\n"
				+ "3. Open 'calibration' and start the calibration there.\r\n"
				+ "4. Set the current to 4 mA and then to 20 mA: type the current that the\r\n"
				+ "    meter shows each time, then confirm with OK.\r\n"
				;
		}

		#region designer

		private void InitializeComponent()
		{
			this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._DescriptionLabel = new System.Windows.Forms.Label();
			this._LayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _LayoutPanel
			// 
			this._LayoutPanel.AutoSize = true;
			this._LayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._LayoutPanel.ColumnCount = 1;
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._LayoutPanel.Controls.Add(this._DescriptionLabel, 0, 0);
			this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._LayoutPanel.Location = new System.Drawing.Point(6, 42);
			this._LayoutPanel.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
			this._LayoutPanel.Name = "_LayoutPanel";
			this._LayoutPanel.Padding = new System.Windows.Forms.Padding(3, 12, 3, 6);
			this._LayoutPanel.RowCount = 1;
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.Size = new System.Drawing.Size(432, 130);
			this._LayoutPanel.TabIndex = 16;
			// 
			// _DescriptionLabel
			// 
			this._DescriptionLabel.AutoSize = true;
			this._DescriptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._DescriptionLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._DescriptionLabel.Location = new System.Drawing.Point(6, 15);
			this._DescriptionLabel.Margin = new System.Windows.Forms.Padding(3);
			this._DescriptionLabel.Name = "_DescriptionLabel";
			this._DescriptionLabel.Size = new System.Drawing.Size(420, 104);
			this._DescriptionLabel.TabIndex = 8;
			// 
			// DialogCurLoopCalibDescr
			// 
			this.ClientSize = new System.Drawing.Size(444, 260);
			this.Controls.Add(this._LayoutPanel);
			this.HeadLine = "Prepare current loop calibration";
			this.MinimumSize = new System.Drawing.Size(450, 150);
			this.Name = "DialogCurLoopCalibDescr";
			this.Controls.SetChildIndex(this._LayoutPanel, 0);
			this._LayoutPanel.ResumeLayout(false);
			this._LayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private TableLayoutPanel _LayoutPanel;
		private Label _DescriptionLabel;

		#endregion
	}
}
