/*
 * Edits one flag, whether the overrange level is extended, through a single checkbox. OnEnterPage
 * copies ExtendOverrange into it and OK copies it back, while Cancel leaves the property
 * unchanged.
 */
using System.Windows.Forms;

namespace Spid2.Gui
{
	/// <summary>
	/// Dialog for the overrange level of the instrument: default or extended (ISO) level. Set
	/// ExtendOverrange before the dialog is shown; on OK it holds the choice.
	/// </summary>
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class DialogOverrangeSettings : Norletec.Gui.DialogBase
	{
		public DialogOverrangeSettings()
			: base()
		{
			InitializeComponent();

			// Escape and Button1 cancel; only Button0 writes ExtendOverrange in OnDialogButton.
			CancelButton = Button1;

			_HintsLabel.Text = "NOTE :\r\nDefault level is 120 % of the measuring range, the extended level is\r\nthe ISO maximum of 2100 ppm.";
		}

		public bool ExtendOverrange
		{
			get;
			set;
		}

		#region Overrides

		protected override void OnEnterPage()
		{
			base.OnEnterPage();

			// The constructor runs before the caller can set ExtendOverrange, so the checkbox is
			// filled here instead.
			_ExtendValueCheckBox.Checked = ExtendOverrange;
		}

		protected override void OnDialogButton(Button button, ref bool handled)
		{
			// OK takes the values; the base then closes the dialog.
			if (button == Button0)
			{
				ExtendOverrange = _ExtendValueCheckBox.Checked;
			}
		}

		#endregion

		#region designer

		private void InitializeComponent()
		{
			this._HintsLabel = new System.Windows.Forms.Label();
			this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._ValueLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._LevelDescrLabel = new System.Windows.Forms.Label();
			this._ExtendValueCheckBox = new System.Windows.Forms.CheckBox();
			this._LayoutPanel.SuspendLayout();
			this._ValueLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _HintsLabel
			// 
			this._HintsLabel.AutoSize = true;
			this._HintsLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._HintsLabel.ForeColor = System.Drawing.Color.Red;
			this._HintsLabel.Location = new System.Drawing.Point(6, 58);
			this._HintsLabel.Margin = new System.Windows.Forms.Padding(3);
			this._HintsLabel.Name = "_HintsLabel";
			this._HintsLabel.Size = new System.Drawing.Size(420, 26);
			this._HintsLabel.TabIndex = 8;
			// 
			// _LayoutPanel
			// 
			this._LayoutPanel.AutoSize = true;
			this._LayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._LayoutPanel.ColumnCount = 1;
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._LayoutPanel.Controls.Add(this._ValueLayoutPanel, 0, 0);
			this._LayoutPanel.Controls.Add(this._HintsLabel, 0, 1);
			this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._LayoutPanel.Location = new System.Drawing.Point(6, 42);
			this._LayoutPanel.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
			this._LayoutPanel.Name = "_LayoutPanel";
			this._LayoutPanel.Padding = new System.Windows.Forms.Padding(3, 12, 3, 6);
			this._LayoutPanel.RowCount = 2;
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.Size = new System.Drawing.Size(432, 93);
			this._LayoutPanel.TabIndex = 16;
			// 
			// _ValueLayoutPanel
			// 
			this._ValueLayoutPanel.AutoSize = true;
			this._ValueLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._ValueLayoutPanel.ColumnCount = 4;
			this._ValueLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._ValueLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._ValueLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._ValueLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._ValueLayoutPanel.Controls.Add(this._LevelDescrLabel, 1, 0);
			this._ValueLayoutPanel.Controls.Add(this._ExtendValueCheckBox, 2, 0);
			this._ValueLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._ValueLayoutPanel.Location = new System.Drawing.Point(6, 15);
			this._ValueLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
			this._ValueLayoutPanel.Name = "_ValueLayoutPanel";
			this._ValueLayoutPanel.RowCount = 1;
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValueLayoutPanel.Size = new System.Drawing.Size(420, 28);
			this._ValueLayoutPanel.TabIndex = 17;
			// 
			// _LevelDescrLabel
			// 
			this._LevelDescrLabel.AutoSize = true;
			this._LevelDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._LevelDescrLabel.Location = new System.Drawing.Point(23, 6);
			this._LevelDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._LevelDescrLabel.Name = "_LevelDescrLabel";
			this._LevelDescrLabel.Size = new System.Drawing.Size(80, 14);
			this._LevelDescrLabel.TabIndex = 9;
			this._LevelDescrLabel.Text = "Overrange level";
			// 
			// _ExtendValueCheckBox
			// 
			this._ExtendValueCheckBox.AutoSize = true;
			this._ExtendValueCheckBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ExtendValueCheckBox.Location = new System.Drawing.Point(109, 3);
			this._ExtendValueCheckBox.Name = "_ExtendValueCheckBox";
			this._ExtendValueCheckBox.Size = new System.Drawing.Size(160, 18);
			this._ExtendValueCheckBox.TabIndex = 10;
			this._ExtendValueCheckBox.Text = "extended level (ISO)";
			this._ExtendValueCheckBox.UseVisualStyleBackColor = true;
			// 
			// DialogOverrangeSettings
			// 
			this.ClientSize = new System.Drawing.Size(444, 220);
			this.Controls.Add(this._LayoutPanel);
			this.HeadLine = "Instrument overrange";
			this.MinimumSize = new System.Drawing.Size(450, 150);
			this.Name = "DialogOverrangeSettings";
			this.Controls.SetChildIndex(this._LayoutPanel, 0);
			this._LayoutPanel.ResumeLayout(false);
			this._LayoutPanel.PerformLayout();
			this._ValueLayoutPanel.ResumeLayout(false);
			this._ValueLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Label _HintsLabel;
		private TableLayoutPanel _LayoutPanel;
		private TableLayoutPanel _ValueLayoutPanel;
		private Label _LevelDescrLabel;
		private CheckBox _ExtendValueCheckBox;

		#endregion
	}
}
