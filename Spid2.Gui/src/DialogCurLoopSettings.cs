/*
 * Edits the current loop output range and signal range as enum values. OnEnterPage shows MeasRange
 * as read-only text, lists every CurrentLoopOutputs value, and lists only the CurrentLoopSignals
 * that CurrentLoopSignalsHelper.IsSignalInRange accepts for MeasRange. OK copies the chosen enums
 * back into OutputRange and SignalRange. MeasRange is only read, and Cancel changes no property.
 */
using System;
using System.Windows.Forms;
using Spid2.Device;

namespace Spid2.Gui
{
	/// <summary>
	/// Dialog for the current loop output range and signal range. The signal list holds only the
	/// signals that fit MeasRange; set all three properties before showing it.
	/// </summary>
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class DialogCurLoopSettings : Norletec.Gui.DialogBase
	{
		public DialogCurLoopSettings()
			: base()
		{
			InitializeComponent();

			CancelButton = Button1;

			_HintsLabel.Text = "NOTE :\r\nThe signal range is the concentration at full current loop output.\r\nOnly signal ranges within the measuring range are offered.";
		}

		public CurrentLoopOutputs OutputRange
		{
			get;
			set;
		}

		public CurrentLoopSignals SignalRange
		{
			get;
			set;
		}

		public MeasRanges MeasRange
		{
			get;
			set;
		}

		#region Overrides

		protected override void OnEnterPage()
		{
			base.OnEnterPage();

			// Replaces the designer's placeholder text with the caller's range.
			_RangeValueLabel.Text = MeasRange.Format();

			// Enum.GetValues returns the members sorted by underlying value, and that sets the
			// list order.
			foreach (CurrentLoopOutputs output in Enum.GetValues(typeof(CurrentLoopOutputs)))
			{
				_OutputValueComboBox.Items.Add(output);
			}
			_OutputValueComboBox.Format += (sender, e) => e.Value = ((CurrentLoopOutputs)e.ListItem).Format();
			// The items are boxed enum values, and a boxed enum equals another of the same value,
			// so this finds the matching entry. A value absent from the list selects nothing.
			_OutputValueComboBox.SelectedItem = OutputRange;

			foreach (CurrentLoopSignals signal in Enum.GetValues(typeof(CurrentLoopSignals)))
			{
				if (CurrentLoopSignalsHelper.IsSignalInRange(signal, MeasRange, false))
				{
					_SignalValueComboBox.Items.Add(signal);
				}
			}
			_SignalValueComboBox.Format += (sender, e) => e.Value = ((CurrentLoopSignals)e.ListItem).Format();
			// A stored signal outside the list leaves the box empty, and OK then keeps it.
			_SignalValueComboBox.SelectedItem = SignalRange;
		}

		protected override void OnDialogButton(Button button, ref bool handled)
		{
			// OK takes the values; the base then closes the dialog.
			if (button == Button0)
			{
				if (null != _OutputValueComboBox.SelectedItem)
				{
					// Casting SelectedItem back works because the items are the enum values, not
					// their formatted text.
					OutputRange = (CurrentLoopOutputs)_OutputValueComboBox.SelectedItem;
				}
				if (null != _SignalValueComboBox.SelectedItem)
				{
					SignalRange = (CurrentLoopSignals)_SignalValueComboBox.SelectedItem;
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
			this._RangeDescrLabel = new System.Windows.Forms.Label();
			this._RangeValueLabel = new System.Windows.Forms.Label();
			this._OutputDescrLabel = new System.Windows.Forms.Label();
			this._OutputValueComboBox = new System.Windows.Forms.ComboBox();
			this._SignalDescrLabel = new System.Windows.Forms.Label();
			this._SignalValueComboBox = new System.Windows.Forms.ComboBox();
			this._LayoutPanel.SuspendLayout();
			this._ValueLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _HintsLabel
			// 
			this._HintsLabel.AutoSize = true;
			this._HintsLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._HintsLabel.ForeColor = System.Drawing.Color.Red;
			this._HintsLabel.Location = new System.Drawing.Point(6, 114);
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
			this._LayoutPanel.Size = new System.Drawing.Size(432, 162);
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
			this._ValueLayoutPanel.Controls.Add(this._RangeDescrLabel, 1, 0);
			this._ValueLayoutPanel.Controls.Add(this._RangeValueLabel, 2, 0);
			this._ValueLayoutPanel.Controls.Add(this._OutputDescrLabel, 1, 1);
			this._ValueLayoutPanel.Controls.Add(this._OutputValueComboBox, 2, 1);
			this._ValueLayoutPanel.Controls.Add(this._SignalDescrLabel, 1, 2);
			this._ValueLayoutPanel.Controls.Add(this._SignalValueComboBox, 2, 2);
			this._ValueLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._ValueLayoutPanel.Location = new System.Drawing.Point(6, 15);
			this._ValueLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
			this._ValueLayoutPanel.Name = "_ValueLayoutPanel";
			this._ValueLayoutPanel.RowCount = 3;
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValueLayoutPanel.Size = new System.Drawing.Size(420, 84);
			this._ValueLayoutPanel.TabIndex = 17;
			// 
			// _RangeDescrLabel
			// 
			this._RangeDescrLabel.AutoSize = true;
			this._RangeDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._RangeDescrLabel.Location = new System.Drawing.Point(23, 6);
			this._RangeDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._RangeDescrLabel.Name = "_RangeDescrLabel";
			this._RangeDescrLabel.Size = new System.Drawing.Size(100, 14);
			this._RangeDescrLabel.TabIndex = 9;
			this._RangeDescrLabel.Text = "Measuring range";
			// 
			// _RangeValueLabel
			// 
			this._RangeValueLabel.AutoSize = true;
			this._RangeValueLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._RangeValueLabel.Location = new System.Drawing.Point(129, 6);
			this._RangeValueLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._RangeValueLabel.Name = "_RangeValueLabel";
			this._RangeValueLabel.Size = new System.Drawing.Size(80, 14);
			this._RangeValueLabel.TabIndex = 10;
			this._RangeValueLabel.Text = "0 ... 100 ppm";
			// 
			// _OutputDescrLabel
			// 
			this._OutputDescrLabel.AutoSize = true;
			this._OutputDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._OutputDescrLabel.Location = new System.Drawing.Point(23, 34);
			this._OutputDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._OutputDescrLabel.Name = "_OutputDescrLabel";
			this._OutputDescrLabel.Size = new System.Drawing.Size(80, 14);
			this._OutputDescrLabel.TabIndex = 11;
			this._OutputDescrLabel.Text = "Output range";
			// 
			// _OutputValueComboBox
			// 
			this._OutputValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._OutputValueComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._OutputValueComboBox.FormattingEnabled = true;
			this._OutputValueComboBox.Location = new System.Drawing.Point(129, 31);
			this._OutputValueComboBox.Name = "_OutputValueComboBox";
			this._OutputValueComboBox.Size = new System.Drawing.Size(140, 22);
			this._OutputValueComboBox.TabIndex = 12;
			// 
			// _SignalDescrLabel
			// 
			this._SignalDescrLabel.AutoSize = true;
			this._SignalDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._SignalDescrLabel.Location = new System.Drawing.Point(23, 62);
			this._SignalDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._SignalDescrLabel.Name = "_SignalDescrLabel";
			this._SignalDescrLabel.Size = new System.Drawing.Size(80, 14);
			this._SignalDescrLabel.TabIndex = 13;
			this._SignalDescrLabel.Text = "Signal range";
			// 
			// _SignalValueComboBox
			// 
			this._SignalValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._SignalValueComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._SignalValueComboBox.FormattingEnabled = true;
			this._SignalValueComboBox.Location = new System.Drawing.Point(129, 59);
			this._SignalValueComboBox.Name = "_SignalValueComboBox";
			this._SignalValueComboBox.Size = new System.Drawing.Size(140, 22);
			this._SignalValueComboBox.TabIndex = 14;
			// 
			// DialogCurLoopSettings
			// 
			this.ClientSize = new System.Drawing.Size(444, 300);
			this.Controls.Add(this._LayoutPanel);
			this.HeadLine = "Current loop settings";
			this.MinimumSize = new System.Drawing.Size(450, 150);
			this.Name = "DialogCurLoopSettings";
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
		private Label _RangeDescrLabel;
		private Label _RangeValueLabel;
		private Label _OutputDescrLabel;
		private ComboBox _OutputValueComboBox;
		private Label _SignalDescrLabel;
		private ComboBox _SignalValueComboBox;

		#endregion
	}
}
