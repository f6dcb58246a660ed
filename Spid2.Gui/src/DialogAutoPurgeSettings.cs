/*
 * Edits the AutoPurge flag and two times with a checkbox and two drop-down lists. OnEnterPage
 * copies the properties into the controls, OnIdle enables the lists only while the checkbox is
 * ticked, and OK copies the controls back. Cancel leaves every property as the caller set it.
 */
using System.Windows.Forms;
using Norletec;

namespace Spid2.Gui
{
	/// <summary>
	/// Dialog for AutoPurge: enabled, purge time and measuring time. The two time lists come from
	/// the device and must be set before the dialog is shown.
	/// </summary>
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class DialogAutoPurgeSettings : Norletec.Gui.DialogBase
	{
		public DialogAutoPurgeSettings()
			: base()
		{
			InitializeComponent();

			CancelButton = Button1;

			_HintsLabel.Text = "NOTE :\r\nWith AutoPurge enabled the instrument purges for the purge time\r\nafter each measuring time.";
		}

		public ValueDisplayList<int, string> AutoPurgePurgeTimes
		{
			get;
			set;
		}

		public ValueDisplayList<int, string> AutoPurgeMeasTimes
		{
			get;
			set;
		}

		public bool AutoPurgeEnabled
		{
			get;
			set;
		}

		public int AutoPurgePurgeTime
		{
			get;
			set;
		}

		public int AutoPurgeMeasTime
		{
			get;
			set;
		}

		#region private methods

		/// <summary>
		/// Fills the box with the pairs and selects the one of the given value; a value not in the
		/// list leaves the box empty.
		/// </summary>
		private static void _FillTimes(ComboBox box, ValueDisplayList<int, string> times, int value)
		{
			// Example: with pairs (30, "30 s") and (60, "1 min"), a value of 60 selects the second
			// entry and 45 selects none. If two pairs share the value, the later one stays
			// selected.
			foreach (ValueDisplayPair<int, string> pair in times)
			{
				box.Items.Add(pair);
				if (pair.Value == value)
				{
					box.SelectedItem = pair;
				}
			}
			// The box holds the pair objects themselves, so OnDialogButton can cast SelectedItem
			// back to a pair. This handler only swaps in the Display text, and it fires because
			// the designer sets FormattingEnabled.
			box.Format += (sender, e) => e.Value = ((ValueDisplayPair<int, string>)e.ListItem).Display;
		}

		#endregion

		#region Overrides

		protected override void OnEnterPage()
		{
			base.OnEnterPage();

			_EnabledValueCheckBox.Checked = AutoPurgeEnabled;
			// Both lists must be non-null by now, because _FillTimes iterates them.
			_FillTimes(_PurgeTimeValueComboBox, AutoPurgePurgeTimes, AutoPurgePurgeTime);
			_FillTimes(_MeasTimeValueComboBox, AutoPurgeMeasTimes, AutoPurgeMeasTime);
		}

		protected override void OnIdle()
		{
			base.OnIdle();

			// Disabled lists keep their selection, so OK still stores the times while AutoPurge is
			// off.
			_PurgeTimeValueComboBox.Enabled = _EnabledValueCheckBox.Checked;
			_MeasTimeValueComboBox.Enabled = _EnabledValueCheckBox.Checked;
		}

		protected override void OnDialogButton(Button button, ref bool handled)
		{
			// OK takes the values; the base then closes the dialog.
			if (button == Button0)
			{
				AutoPurgeEnabled = _EnabledValueCheckBox.Checked;
				// An empty box (stored time not in the list) keeps the stored time.
				if (null != _PurgeTimeValueComboBox.SelectedItem)
				{
					AutoPurgePurgeTime = ((ValueDisplayPair<int, string>)_PurgeTimeValueComboBox.SelectedItem).Value;
				}
				if (null != _MeasTimeValueComboBox.SelectedItem)
				{
					AutoPurgeMeasTime = ((ValueDisplayPair<int, string>)_MeasTimeValueComboBox.SelectedItem).Value;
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
			this._EnabledDescrLabel = new System.Windows.Forms.Label();
			this._EnabledValueCheckBox = new System.Windows.Forms.CheckBox();
			this._PurgeTimeDescrLabel = new System.Windows.Forms.Label();
			this._PurgeTimeValueComboBox = new System.Windows.Forms.ComboBox();
			this._MeasTimeDescrLabel = new System.Windows.Forms.Label();
			this._MeasTimeValueComboBox = new System.Windows.Forms.ComboBox();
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
			this._ValueLayoutPanel.Controls.Add(this._EnabledDescrLabel, 1, 0);
			this._ValueLayoutPanel.Controls.Add(this._EnabledValueCheckBox, 2, 0);
			this._ValueLayoutPanel.Controls.Add(this._PurgeTimeDescrLabel, 1, 1);
			this._ValueLayoutPanel.Controls.Add(this._PurgeTimeValueComboBox, 2, 1);
			this._ValueLayoutPanel.Controls.Add(this._MeasTimeDescrLabel, 1, 2);
			this._ValueLayoutPanel.Controls.Add(this._MeasTimeValueComboBox, 2, 2);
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
			// _EnabledDescrLabel
			// 
			this._EnabledDescrLabel.AutoSize = true;
			this._EnabledDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._EnabledDescrLabel.Location = new System.Drawing.Point(23, 6);
			this._EnabledDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._EnabledDescrLabel.Name = "_EnabledDescrLabel";
			this._EnabledDescrLabel.Size = new System.Drawing.Size(80, 14);
			this._EnabledDescrLabel.TabIndex = 9;
			this._EnabledDescrLabel.Text = "AutoPurge";
			// 
			// _EnabledValueCheckBox
			// 
			this._EnabledValueCheckBox.AutoSize = true;
			this._EnabledValueCheckBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._EnabledValueCheckBox.Location = new System.Drawing.Point(109, 3);
			this._EnabledValueCheckBox.Name = "_EnabledValueCheckBox";
			this._EnabledValueCheckBox.Size = new System.Drawing.Size(70, 18);
			this._EnabledValueCheckBox.TabIndex = 10;
			this._EnabledValueCheckBox.Text = "enabled";
			this._EnabledValueCheckBox.UseVisualStyleBackColor = true;
			// 
			// _PurgeTimeDescrLabel
			// 
			this._PurgeTimeDescrLabel.AutoSize = true;
			this._PurgeTimeDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._PurgeTimeDescrLabel.Location = new System.Drawing.Point(23, 34);
			this._PurgeTimeDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._PurgeTimeDescrLabel.Name = "_PurgeTimeDescrLabel";
			this._PurgeTimeDescrLabel.Size = new System.Drawing.Size(80, 14);
			this._PurgeTimeDescrLabel.TabIndex = 11;
			this._PurgeTimeDescrLabel.Text = "Purge time";
			// 
			// _PurgeTimeValueComboBox
			// 
			this._PurgeTimeValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._PurgeTimeValueComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._PurgeTimeValueComboBox.FormattingEnabled = true;
			this._PurgeTimeValueComboBox.Location = new System.Drawing.Point(109, 31);
			this._PurgeTimeValueComboBox.Name = "_PurgeTimeValueComboBox";
			this._PurgeTimeValueComboBox.Size = new System.Drawing.Size(120, 22);
			this._PurgeTimeValueComboBox.TabIndex = 12;
			// 
			// _MeasTimeDescrLabel
			// 
			this._MeasTimeDescrLabel.AutoSize = true;
			this._MeasTimeDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._MeasTimeDescrLabel.Location = new System.Drawing.Point(23, 62);
			this._MeasTimeDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._MeasTimeDescrLabel.Name = "_MeasTimeDescrLabel";
			this._MeasTimeDescrLabel.Size = new System.Drawing.Size(80, 14);
			this._MeasTimeDescrLabel.TabIndex = 13;
			this._MeasTimeDescrLabel.Text = "Measuring time";
			// 
			// _MeasTimeValueComboBox
			// 
			this._MeasTimeValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._MeasTimeValueComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._MeasTimeValueComboBox.FormattingEnabled = true;
			this._MeasTimeValueComboBox.Location = new System.Drawing.Point(109, 59);
			this._MeasTimeValueComboBox.Name = "_MeasTimeValueComboBox";
			this._MeasTimeValueComboBox.Size = new System.Drawing.Size(120, 22);
			this._MeasTimeValueComboBox.TabIndex = 14;
			// 
			// DialogAutoPurgeSettings
			// 
			this.ClientSize = new System.Drawing.Size(444, 300);
			this.Controls.Add(this._LayoutPanel);
			this.HeadLine = "AutoPurge settings";
			this.MinimumSize = new System.Drawing.Size(450, 150);
			this.Name = "DialogAutoPurgeSettings";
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
		private Label _EnabledDescrLabel;
		private CheckBox _EnabledValueCheckBox;
		private Label _PurgeTimeDescrLabel;
		private ComboBox _PurgeTimeValueComboBox;
		private Label _MeasTimeDescrLabel;
		private ComboBox _MeasTimeValueComboBox;

		#endregion
	}
}
