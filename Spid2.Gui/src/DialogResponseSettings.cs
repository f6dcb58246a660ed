/*
 * Lets the user pick one ResponseItem from List and returns its Ident. OnEnterPage fills the
 * drop-down and selects the item whose Ident matches, OnIdle shows the selected item's
 * description, and OK stores the chosen Ident. List must be non-null when the page is entered.
 */
using System.Windows.Forms;
using Norletec.Instruments.Response;

namespace Spid2.Gui
{
	/// <summary>
	/// Dialog for the active response of the instrument, chosen from List. Ident is the ident of
	/// the chosen item; set both before the dialog is shown.
	/// </summary>
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class DialogResponseSettings : Norletec.Gui.DialogBase
	{
		public DialogResponseSettings()
			: base()
		{
			InitializeComponent();

			CancelButton = Button1;

			_HintsLabel.Text = "NOTE :\r\nThe instrument shows the concentration of the chosen response,\r\nthe measured value multiplied by its factor.";
		}

		public string Ident
		{
			get;
			set;
		}

		public ResponseList List
		{
			get;
			set;
		}

		#region Overrides

		protected override void OnEnterPage()
		{
			base.OnEnterPage();

			foreach (ResponseItem item in List)
			{
				_ResponseValueComboBox.Items.Add(item);
				// The string comparison is by value and case-sensitive. With duplicate idents the
				// last match stays selected, and no match leaves the box empty.
				if (item.Ident == Ident)
				{
					_ResponseValueComboBox.SelectedItem = item;
				}
			}
			_ResponseValueComboBox.Format += (sender, e) =>
			{
				var item = (ResponseItem)e.ListItem;
				// Example: Display "Methane" with Factor 2 shows as "Methane ( x2 )".
				e.Value = string.Format("{0} ( x{1} )", item.Display, item.Factor);
			};
		}

		protected override void OnIdle()
		{
			base.OnIdle();

			// Runs on every idle pass, so the description follows the selection without a change
			// handler; an empty box clears it.
			var item = (ResponseItem)_ResponseValueComboBox.SelectedItem;
			_DescriptionValueLabel.Text = null != item ? item.Description : string.Empty;
		}

		protected override void OnDialogButton(Button button, ref bool handled)
		{
			// OK takes the values; the base then closes the dialog.
			if (button == Button0)
			{
				// With no item chosen the ident stays as it was.
				if (null != _ResponseValueComboBox.SelectedItem)
				{
					Ident = ((ResponseItem)_ResponseValueComboBox.SelectedItem).Ident;
				}
			}
		}

		#endregion

		#region designer

		private void InitializeComponent()
		{
			this._HintsLabel = new System.Windows.Forms.Label();
			this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._ValueLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._ResponseDescrLabel = new System.Windows.Forms.Label();
			this._ResponseValueComboBox = new System.Windows.Forms.ComboBox();
			this._DescriptionDescrLabel = new System.Windows.Forms.Label();
			this._DescriptionValueLabel = new System.Windows.Forms.Label();
			this._LayoutPanel.SuspendLayout();
			this._ValueLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _HintsLabel
			// 
			this._HintsLabel.AutoSize = true;
			this._HintsLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._HintsLabel.ForeColor = System.Drawing.Color.Red;
			this._HintsLabel.Location = new System.Drawing.Point(6, 86);
			this._HintsLabel.Margin = new System.Windows.Forms.Padding(3);
			this._HintsLabel.Name = "_HintsLabel";
			this._HintsLabel.Size = new System.Drawing.Size(420, 39);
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
			this._LayoutPanel.Size = new System.Drawing.Size(432, 134);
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
			this._ValueLayoutPanel.Controls.Add(this._ResponseDescrLabel, 1, 0);
			this._ValueLayoutPanel.Controls.Add(this._ResponseValueComboBox, 2, 0);
			this._ValueLayoutPanel.Controls.Add(this._DescriptionDescrLabel, 1, 1);
			this._ValueLayoutPanel.Controls.Add(this._DescriptionValueLabel, 2, 1);
			this._ValueLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._ValueLayoutPanel.Location = new System.Drawing.Point(6, 15);
			this._ValueLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
			this._ValueLayoutPanel.Name = "_ValueLayoutPanel";
			this._ValueLayoutPanel.RowCount = 2;
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValueLayoutPanel.Size = new System.Drawing.Size(420, 56);
			this._ValueLayoutPanel.TabIndex = 17;
			// 
			// _ResponseDescrLabel
			// 
			this._ResponseDescrLabel.AutoSize = true;
			this._ResponseDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._ResponseDescrLabel.Location = new System.Drawing.Point(23, 6);
			this._ResponseDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._ResponseDescrLabel.Name = "_ResponseDescrLabel";
			this._ResponseDescrLabel.Size = new System.Drawing.Size(70, 14);
			this._ResponseDescrLabel.TabIndex = 9;
			this._ResponseDescrLabel.Text = "Response";
			// 
			// _ResponseValueComboBox
			// 
			this._ResponseValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._ResponseValueComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ResponseValueComboBox.FormattingEnabled = true;
			this._ResponseValueComboBox.Location = new System.Drawing.Point(99, 3);
			this._ResponseValueComboBox.Name = "_ResponseValueComboBox";
			this._ResponseValueComboBox.Size = new System.Drawing.Size(220, 22);
			this._ResponseValueComboBox.TabIndex = 10;
			// 
			// _DescriptionDescrLabel
			// 
			this._DescriptionDescrLabel.AutoSize = true;
			this._DescriptionDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._DescriptionDescrLabel.Location = new System.Drawing.Point(23, 34);
			this._DescriptionDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._DescriptionDescrLabel.Name = "_DescriptionDescrLabel";
			this._DescriptionDescrLabel.Size = new System.Drawing.Size(70, 14);
			this._DescriptionDescrLabel.TabIndex = 11;
			this._DescriptionDescrLabel.Text = "Description";
			// 
			// _DescriptionValueLabel
			// 
			this._DescriptionValueLabel.AutoSize = true;
			this._DescriptionValueLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._DescriptionValueLabel.Location = new System.Drawing.Point(99, 34);
			this._DescriptionValueLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._DescriptionValueLabel.Name = "_DescriptionValueLabel";
			this._DescriptionValueLabel.Size = new System.Drawing.Size(100, 14);
			this._DescriptionValueLabel.TabIndex = 12;
			this._DescriptionValueLabel.Text = "<description>";
			// 
			// DialogResponseSettings
			// 
			this.ClientSize = new System.Drawing.Size(444, 260);
			this.Controls.Add(this._LayoutPanel);
			this.HeadLine = "Response settings";
			this.MinimumSize = new System.Drawing.Size(450, 150);
			this.Name = "DialogResponseSettings";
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
		private Label _ResponseDescrLabel;
		private ComboBox _ResponseValueComboBox;
		private Label _DescriptionDescrLabel;
		private Label _DescriptionValueLabel;

		#endregion
	}
}
