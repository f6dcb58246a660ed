using System.Drawing;
using System.Windows.Forms;

namespace Spid2.Gui
{
	partial class DialogModbusSettings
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
			this._SlaveIdDescrLabel = new System.Windows.Forms.Label();
			this._TerminationDescrLabel = new System.Windows.Forms.Label();
			this._BaudrateDescrLabel = new System.Windows.Forms.Label();
			this._ModeDescrLabel = new System.Windows.Forms.Label();
			this._BaudrateValueComboBox = new System.Windows.Forms.ComboBox();
			this._ModeValueComboBox = new System.Windows.Forms.ComboBox();
			this._SlaveIdValueNumeric = new System.Windows.Forms.NumericUpDown();
			this._TerminationValueComboBox = new System.Windows.Forms.ComboBox();
			this._LayoutPanel.SuspendLayout();
			this._ValueLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._SlaveIdValueNumeric)).BeginInit();
			this.SuspendLayout();
			// 
			// _HintsLabel
			// 
			this._HintsLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._HintsLabel, 3);
			this._HintsLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._HintsLabel.ForeColor = System.Drawing.Color.Red;
			this._HintsLabel.Location = new System.Drawing.Point(6, 142);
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
			this._LayoutPanel.Size = new System.Drawing.Size(432, 190);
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
			this._ValueLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._ValueLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._ValueLayoutPanel.Controls.Add(this._SlaveIdDescrLabel, 1, 0);
			this._ValueLayoutPanel.Controls.Add(this._TerminationDescrLabel, 1, 3);
			this._ValueLayoutPanel.Controls.Add(this._BaudrateDescrLabel, 1, 2);
			this._ValueLayoutPanel.Controls.Add(this._ModeDescrLabel, 1, 1);
			this._ValueLayoutPanel.Controls.Add(this._BaudrateValueComboBox, 2, 2);
			this._ValueLayoutPanel.Controls.Add(this._ModeValueComboBox, 2, 1);
			this._ValueLayoutPanel.Controls.Add(this._SlaveIdValueNumeric, 2, 0);
			this._ValueLayoutPanel.Controls.Add(this._TerminationValueComboBox, 2, 3);
			this._ValueLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._ValueLayoutPanel.Location = new System.Drawing.Point(6, 15);
			this._ValueLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
			this._ValueLayoutPanel.Name = "_ValueLayoutPanel";
			this._ValueLayoutPanel.RowCount = 4;
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValueLayoutPanel.Size = new System.Drawing.Size(420, 112);
			this._ValueLayoutPanel.TabIndex = 19;
			// 
			// _SlaveIdDescrLabel
			// 
			this._SlaveIdDescrLabel.AutoSize = true;
			this._SlaveIdDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._SlaveIdDescrLabel.Location = new System.Drawing.Point(23, 6);
			this._SlaveIdDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._SlaveIdDescrLabel.Name = "_SlaveIdDescrLabel";
			this._SlaveIdDescrLabel.Size = new System.Drawing.Size(51, 14);
			this._SlaveIdDescrLabel.TabIndex = 9;
			this._SlaveIdDescrLabel.Text = "Slave ID";
			// 
			// _TerminationDescrLabel
			// 
			this._TerminationDescrLabel.AutoSize = true;
			this._TerminationDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._TerminationDescrLabel.Location = new System.Drawing.Point(23, 90);
			this._TerminationDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._TerminationDescrLabel.Name = "_TerminationDescrLabel";
			this._TerminationDescrLabel.Size = new System.Drawing.Size(72, 14);
			this._TerminationDescrLabel.TabIndex = 9;
			this._TerminationDescrLabel.Text = "Termination";
			// 
			// _BaudrateDescrLabel
			// 
			this._BaudrateDescrLabel.AutoSize = true;
			this._BaudrateDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._BaudrateDescrLabel.Location = new System.Drawing.Point(23, 62);
			this._BaudrateDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._BaudrateDescrLabel.Name = "_BaudrateDescrLabel";
			this._BaudrateDescrLabel.Size = new System.Drawing.Size(56, 14);
			this._BaudrateDescrLabel.TabIndex = 9;
			this._BaudrateDescrLabel.Text = "Baudrate";
			// 
			// _ModeDescrLabel
			// 
			this._ModeDescrLabel.AutoSize = true;
			this._ModeDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._ModeDescrLabel.Location = new System.Drawing.Point(23, 34);
			this._ModeDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._ModeDescrLabel.Name = "_ModeDescrLabel";
			this._ModeDescrLabel.Size = new System.Drawing.Size(37, 14);
			this._ModeDescrLabel.TabIndex = 9;
			this._ModeDescrLabel.Text = "Mode";
			// 
			// _BaudrateValueComboBox
			// 
			this._BaudrateValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._BaudrateValueComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._BaudrateValueComboBox.FormattingEnabled = true;
			this._BaudrateValueComboBox.Items.AddRange(new object[] {
            "9600 bd",
            "19200 bd",
            "38400 bd",
            "57600 bd",
            "115200 bd"});
			this._BaudrateValueComboBox.Location = new System.Drawing.Point(101, 59);
			this._BaudrateValueComboBox.Name = "_BaudrateValueComboBox";
			this._BaudrateValueComboBox.Size = new System.Drawing.Size(100, 22);
			this._BaudrateValueComboBox.TabIndex = 15;
			// 
			// _ModeValueComboBox
			// 
			this._ModeValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._ModeValueComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ModeValueComboBox.FormattingEnabled = true;
			this._ModeValueComboBox.Items.AddRange(new object[] {
            "ASCII",
            "RTU"});
			this._ModeValueComboBox.Location = new System.Drawing.Point(101, 31);
			this._ModeValueComboBox.Name = "_ModeValueComboBox";
			this._ModeValueComboBox.Size = new System.Drawing.Size(100, 22);
			this._ModeValueComboBox.TabIndex = 15;
			// 
			// _SlaveIdValueNumeric
			// 
			this._SlaveIdValueNumeric.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._SlaveIdValueNumeric.Location = new System.Drawing.Point(101, 3);
			this._SlaveIdValueNumeric.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
			this._SlaveIdValueNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._SlaveIdValueNumeric.Name = "_SlaveIdValueNumeric";
			this._SlaveIdValueNumeric.Size = new System.Drawing.Size(100, 22);
			this._SlaveIdValueNumeric.TabIndex = 16;
			this._SlaveIdValueNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// _TerminationValueComboBox
			// 
			this._TerminationValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._TerminationValueComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._TerminationValueComboBox.FormattingEnabled = true;
			this._TerminationValueComboBox.Items.AddRange(new object[] {
            "enabled",
            "disabled"});
			this._TerminationValueComboBox.Location = new System.Drawing.Point(101, 87);
			this._TerminationValueComboBox.Name = "_TerminationValueComboBox";
			this._TerminationValueComboBox.Size = new System.Drawing.Size(100, 22);
			this._TerminationValueComboBox.TabIndex = 15;
			// 
			// DialogModbusSettings
			// 
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(444, 352);
			this.Controls.Add(this._LayoutPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HeadLine = "";
			this.MinimumSize = new System.Drawing.Size(450, 150);
			this.Name = "DialogModbusSettings";
			this.Text = "DialogModbusSettings";
			this.Controls.SetChildIndex(this._LayoutPanel, 0);
			this._LayoutPanel.ResumeLayout(false);
			this._LayoutPanel.PerformLayout();
			this._ValueLayoutPanel.ResumeLayout(false);
			this._ValueLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._SlaveIdValueNumeric)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Label _HintsLabel;
		private TableLayoutPanel _LayoutPanel;
		private TableLayoutPanel _ValueLayoutPanel;
		private Label _SlaveIdDescrLabel;
		private Label _TerminationDescrLabel;
		private Label _BaudrateDescrLabel;
		private Label _ModeDescrLabel;
		private ComboBox _BaudrateValueComboBox;
		private ComboBox _ModeValueComboBox;
		private NumericUpDown _SlaveIdValueNumeric;
		private ComboBox _TerminationValueComboBox;
	}
}
