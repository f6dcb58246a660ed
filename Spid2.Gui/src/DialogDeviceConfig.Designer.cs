using System.Drawing;
using System.Windows.Forms;

namespace Spid2.Gui
{
	partial class DialogDeviceConfig
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this._HintsLabel = new System.Windows.Forms.Label();
			this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._ValueLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._TypeDescrLabel = new System.Windows.Forms.Label();
			this._TypeValueComboBox = new System.Windows.Forms.ComboBox();
			this._RangeDescrLabel = new System.Windows.Forms.Label();
			this._RangeValueLabel = new System.Windows.Forms.Label();
			this._LayoutPanel.SuspendLayout();
			this._ValueLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _HintsLabel
			// 
			this._HintsLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._HintsLabel, 3);
			this._HintsLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._HintsLabel.ForeColor = System.Drawing.Color.Red;
			this._HintsLabel.Location = new System.Drawing.Point(6, 92);
			this._HintsLabel.Margin = new System.Windows.Forms.Padding(3);
			this._HintsLabel.Name = "_HintsLabel";
			this._HintsLabel.Size = new System.Drawing.Size(420, 39);
			this._HintsLabel.TabIndex = 8;
			this._HintsLabel.Text = "<hints>\r\n<hints>\r\n<hints>";
			// 
			// _LayoutPanel
			// 
			this._LayoutPanel.AutoSize = true;
			this._LayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._LayoutPanel.ColumnCount = 1;
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.Controls.Add(this._HintsLabel, 0, 2);
			this._LayoutPanel.Controls.Add(this._ValueLayoutPanel, 0, 0);
			this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._LayoutPanel.Location = new System.Drawing.Point(6, 42);
			this._LayoutPanel.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
			this._LayoutPanel.Name = "_LayoutPanel";
			this._LayoutPanel.Padding = new System.Windows.Forms.Padding(3, 12, 3, 6);
			this._LayoutPanel.RowCount = 3;
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.Size = new System.Drawing.Size(432, 140);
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
			this._ValueLayoutPanel.Controls.Add(this._TypeDescrLabel, 1, 0);
			this._ValueLayoutPanel.Controls.Add(this._TypeValueComboBox, 2, 0);
			this._ValueLayoutPanel.Controls.Add(this._RangeDescrLabel, 1, 2);
			this._ValueLayoutPanel.Controls.Add(this._RangeValueLabel, 2, 2);
			this._ValueLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._ValueLayoutPanel.Location = new System.Drawing.Point(6, 15);
			this._ValueLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
			this._ValueLayoutPanel.Name = "_ValueLayoutPanel";
			this._ValueLayoutPanel.RowCount = 3;
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValueLayoutPanel.Size = new System.Drawing.Size(420, 62);
			this._ValueLayoutPanel.TabIndex = 17;
			// 
			// _TypeDescrLabel
			// 
			this._TypeDescrLabel.AutoSize = true;
			this._TypeDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._TypeDescrLabel.Location = new System.Drawing.Point(23, 6);
			this._TypeDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._TypeDescrLabel.Name = "_TypeDescrLabel";
			this._TypeDescrLabel.Size = new System.Drawing.Size(72, 14);
			this._TypeDescrLabel.TabIndex = 9;
			this._TypeDescrLabel.Text = "Device type";
			// 
			// _TypeValueComboBox
			// 
			this._TypeValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._TypeValueComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._TypeValueComboBox.FormattingEnabled = true;
			this._TypeValueComboBox.Location = new System.Drawing.Point(101, 3);
			this._TypeValueComboBox.Name = "_TypeValueComboBox";
			this._TypeValueComboBox.Size = new System.Drawing.Size(121, 22);
			this._TypeValueComboBox.TabIndex = 11;
			// 
			// _RangeDescrLabel
			// 
			this._RangeDescrLabel.AutoSize = true;
			this._RangeDescrLabel.Location = new System.Drawing.Point(23, 46);
			this._RangeDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._RangeDescrLabel.Name = "_RangeDescrLabel";
			this._RangeDescrLabel.Size = new System.Drawing.Size(69, 13);
			this._RangeDescrLabel.TabIndex = 12;
			this._RangeDescrLabel.Text = "Signal Range";
			// 
			// _RangeValueLabel
			// 
			this._RangeValueLabel.AutoSize = true;
			this._RangeValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._RangeValueLabel.Location = new System.Drawing.Point(101, 46);
			this._RangeValueLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._RangeValueLabel.Name = "_RangeValueLabel";
			this._RangeValueLabel.Size = new System.Drawing.Size(75, 13);
			this._RangeValueLabel.TabIndex = 12;
			this._RangeValueLabel.Text = "0 .. 100 ppm";
			// 
			// DialogDeviceConfig
			// 
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(444, 340);
			this.Controls.Add(this._LayoutPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HeadLine = "";
			this.MinimumSize = new System.Drawing.Size(450, 150);
			this.Name = "DialogDeviceConfig";
			this.Text = "DialogDeviceConfig";
			this.Controls.SetChildIndex(this._LayoutPanel, 0);
			this._LayoutPanel.ResumeLayout(false);
			this._LayoutPanel.PerformLayout();
			this._ValueLayoutPanel.ResumeLayout(false);
			this._ValueLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Label _HintsLabel;
		private TableLayoutPanel _LayoutPanel;
		private TableLayoutPanel _ValueLayoutPanel;
		private Label _TypeDescrLabel;
		private ComboBox _TypeValueComboBox;
		private Label _RangeDescrLabel;
		private Label _RangeValueLabel;
	}
}
