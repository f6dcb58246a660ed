/*
 * Provides a dialog for editing a low and a high alarm limit. The caller sets the MeasValue and
 * text properties, and OnEnterPage copies them into the text boxes and info labels. Each edit runs
 * _ValueTextBox_TextChanged. It parses both boxes with the invariant culture, accepting a comma as
 * the decimal point. It checks them against AlarmMin and AlarmMax and requires LO below HI, then
 * shows error icons and enables or disables Button0. Button0 writes the parsed numbers into the
 * existing AlarmLo and AlarmHi objects and closes with OK; Button1 closes with Cancel.
 */
#region usings

using MessageBox = Norletec.Gui.MessageBox;
using Norletec.Gui;
using Norletec.Meas;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Spid2.Device;

#endregion

namespace Spid2.Gui {
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class DialogAlarmSettings : DialogBase {
        private IContainer components;
        private Label _HintsLabel;
        private TableLayoutPanel _LayoutPanel;
        private Label _AlarmLoDescrLabel;
        private TextBox _AlarmLoValueTextBox;
        private TextBox _AlarmHiValueTextBox;
        private Label _AlarmLoUnitLabel;
        private Label _AlarmHiDescrLabel;
        private Label _AlarmHiUnitLabel;
        private Label _RangeInfoDescrLabel;
        private Label _ResponseInfoDescrLabel;
        private Label _RangeInfoValueLabel;
        private Label _ResponseInfoValueLabel;
        /// <summary>
        /// Each error icon is reached through its text box's Tag, so the handler never names a
        /// specific icon.
        /// </summary>
        private ControlImageBox _AlarmLoErrorImage;
        private ControlImageBox _AlarmHiErrorImage;
        private Label _AlarmMinDescrLabel;
        private Label _AlarmMaxDescrLabel;
        private Label _AlarmMinValueLabel;
        private Label _AlarmMaxValueLabel;
        private Label label16;
        private Label label17;
        private TableLayoutPanel _ValueLayoutPanel;
        private TableLayoutPanel _DescrLayoutPanel;
        private Label _AlarmOvDescrLabel;
        private Label _AlarmOvValueLabel;

        public DialogAlarmSettings() {
            InitializeComponent();
            // Escape presses Button1, which OnDialogButton maps to a Cancel close.
            CancelButton = Button1;

            // Update Hint Text
            string hints
                = "NOTE :\r\n"
                + "Alarm LO must be lower than Alarm HI\r\n"
                + "both values must be inside the limits and must be with one decimal\r\n"
                ;
            // Overrides the designer's hint text.
            _HintsLabel.Text = hints;

            // Hide Error Images
            _AlarmLoErrorImage.Visible = false;
            _AlarmHiErrorImage.Visible = false;

            // Assin Error Images to the text bax tag field
            _AlarmLoValueTextBox.Tag = _AlarmLoErrorImage;
            // Must run after InitializeComponent, which sets both Tags to an empty string; with
            // that value the cast in the handler would throw and be swallowed.
            _AlarmHiValueTextBox.Tag = _AlarmHiErrorImage;
        }

        #region private methods
        /// <summary>
        /// Example with AlarmMin 5 and AlarmMax 100: LO "35,5" becomes 35.5 and is in range, but HI
        /// is "30", so 35.5 &lt; 30 fails. The LO icon shows, the HI icon stays hidden because 30
        /// is in range, and Button0 is disabled. A failed pair check marks only the sender's icon.
        /// Any exception leaves icons and the button unchanged.
        /// </summary>
        private void _ValueTextBox_TextChanged(object sender, EventArgs e) {
            try {

                var errorIconControl = (ControlImageBox)((TextBox)sender).Tag;
                string value = ((TextBox)sender).Text.Replace(",", ".");
                NumberFormatInfo formatInfo = NumberFormatInfo.InvariantInfo;
                NumberStyles style = NumberStyles.Float;

                double val = 0.0;
                bool isValid = true;
                // current value should be inside the limits
                isValid &= Double.TryParse(value, style, formatInfo, out val);
                // Both bounds are inclusive, so a value equal to AlarmMin or AlarmMax passes.
                isValid &= (double)AlarmMin <= val;
                isValid &= (double)AlarmMax >= val;

                // AlarmLo must hbe lower than AlarmHi
                double dAlarmLo = 0.0, dAlarmHi = 0.0;
                // The TryParse results are not checked: an unparsable box leaves 0.0. An empty HI
                // therefore fails the pair check for any LO of 0 or more.
                Double.TryParse(_AlarmHiValueTextBox.Text.Replace(",", "."), style, formatInfo, out dAlarmHi);
                Double.TryParse(_AlarmLoValueTextBox.Text.Replace(",", "."), style, formatInfo, out dAlarmLo);
                isValid &= dAlarmLo < dAlarmHi;

                // The other box keeps its own range check, so an invalid value there still blocks
                // OK, and its icon clears once its value and the pair are valid again.
                TextBox otherBox = (sender == _AlarmLoValueTextBox) ? _AlarmHiValueTextBox : _AlarmLoValueTextBox;
                double otherVal = 0.0;
                bool otherValid = Double.TryParse(otherBox.Text.Replace(",", "."), style, formatInfo, out otherVal)
                    && (double)AlarmMin <= otherVal && (double)AlarmMax >= otherVal;
                ((ControlImageBox)otherBox.Tag).Visible = !otherValid;
                errorIconControl.Visible = !isValid;

                // disable ok button if not ok
                Button0.Enabled = isValid && otherValid;
            } catch (Exception) {
                // ignore
            }
        }
        #endregion private methods

        #region public properties
        public MeasValue AlarmLo {
            get;
            set;
        }

        public MeasValue AlarmHi {
            get;
            set;
        }

        public MeasValue AlarmOv {
            get;
            set;
        }

        /// <summary>
        /// AlarmMin and AlarmMax bound both boxes.
        /// </summary>
        public MeasValue AlarmMin {
            get;
            set;
        }

        public MeasValue AlarmMax {
            get;
            set;
        }

        public string RangeInfoText {
            get;
            set;
        }

        public string ResponseInfoText {
            get;
            set;
        }
        #endregion public properties

        #region protected override methods
        protected override void OnEnterPage() {
            base.OnEnterPage();

            _AlarmLoValueTextBox.Text = AlarmLo.FormatValue();
            _AlarmLoValueTextBox.TextChanged += _ValueTextBox_TextChanged;

            // LO gets its text before subscribing, HI after, so only HI's assignment fires the
            // handler. That single run validates both boxes and sets Button0 before the user
            // types.
            _AlarmHiValueTextBox.TextChanged += _ValueTextBox_TextChanged;
            _AlarmHiValueTextBox.Text = AlarmHi.FormatValue();

            // AlarmOv is only shown, never edited.
            _AlarmOvValueLabel.Text = AlarmOv.Format() + "\r\nIsobutene equivalent";
            _AlarmMinValueLabel.Text = AlarmMin.Format();
            _AlarmMaxValueLabel.Text = AlarmMax.Format();
            _RangeInfoValueLabel.Text = RangeInfoText;
            _ResponseInfoValueLabel.Text = ResponseInfoText;

        }

        /// <summary>
        /// handled is set before parsing, so a parse failure reports through MessageBox.Development
        /// and leaves the dialog open. AlarmLo is written before HI is parsed.
        /// </summary>
        protected override void OnDialogButton(Button button, ref bool handled) {
            try {
                if (button == Button0) {
                    handled = true;

                    var alarmLoStr = _AlarmLoValueTextBox.Text.Replace(",", ".");
                    var alarmHiStr = _AlarmHiValueTextBox.Text.Replace(",", ".");
                    var formatInfo = NumberFormatInfo.InvariantInfo;
                    AlarmLo.Value = Double.Parse(alarmLoStr, formatInfo);
                    AlarmHi.Value = Double.Parse(alarmHiStr, formatInfo);
                    CloseDialog(DialogResult.OK);
                }
                if (button == Button1) {
                    handled = true;
                    CloseDialog(DialogResult.Cancel);
                }
            } catch (Exception ex) {
                MessageBox.Development(ex);
            }
        }

        /// <summary>
        /// components holds designer-created components and may be null.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion protected override methods

        #region designer
        /// <summary>
        /// Builds three stacked areas inside _LayoutPanel. _ValueLayoutPanel (row 0) holds the two
        /// editable limits with units and icons. _DescrLayoutPanel (row 1) holds the info labels,
        /// and _HintsLabel sits in row 2.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DialogAlarmSettings));
            _HintsLabel = new Label();
            _LayoutPanel = new TableLayoutPanel();
            _DescrLayoutPanel = new TableLayoutPanel();
            _AlarmMaxDescrLabel = new Label();
            _AlarmMaxValueLabel = new Label();
            _AlarmMinValueLabel = new Label();
            label16 = new Label();
            _RangeInfoDescrLabel = new Label();
            _ResponseInfoDescrLabel = new Label();
            label17 = new Label();
            _ResponseInfoValueLabel = new Label();
            _RangeInfoValueLabel = new Label();
            _AlarmMinDescrLabel = new Label();
            _AlarmOvDescrLabel = new Label();
            _AlarmOvValueLabel = new Label();
            _ValueLayoutPanel = new TableLayoutPanel();
            _AlarmLoDescrLabel = new Label();
            _AlarmLoValueTextBox = new TextBox();
            _AlarmLoUnitLabel = new Label();
            _AlarmLoErrorImage = new ControlImageBox();
            _AlarmHiDescrLabel = new Label();
            _AlarmHiValueTextBox = new TextBox();
            _AlarmHiUnitLabel = new Label();
            _AlarmHiErrorImage = new ControlImageBox();
            _LayoutPanel.SuspendLayout();
            _DescrLayoutPanel.SuspendLayout();
            _ValueLayoutPanel.SuspendLayout();
            ((ISupportInitialize)_AlarmLoErrorImage).BeginInit();
            ((ISupportInitialize)_AlarmHiErrorImage).BeginInit();
            SuspendLayout();
            // 
            // _HintsLabel
            // 
            _HintsLabel.AutoSize = true;
            _LayoutPanel.SetColumnSpan(_HintsLabel, 3);
            _HintsLabel.Dock = DockStyle.Top;
            _HintsLabel.ForeColor = Color.Red;
            _HintsLabel.Location = new Point(6, 178);
            _HintsLabel.Margin = new Padding(3);
            _HintsLabel.Name = "_HintsLabel";
            _HintsLabel.Size = new Size(420, 39);
            _HintsLabel.TabIndex = 8;
            _HintsLabel.Text = "<hints>\r\n<hints>\r\n<hints>";
            // 
            // _LayoutPanel
            // 
            _LayoutPanel.AutoSize = true;
            _LayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _LayoutPanel.ColumnCount = 1;
            _LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _LayoutPanel.Controls.Add(_DescrLayoutPanel, 0, 1);
            _LayoutPanel.Controls.Add(_HintsLabel, 0, 2);
            _LayoutPanel.Controls.Add(_ValueLayoutPanel, 0, 0);
            _LayoutPanel.Dock = DockStyle.Top;
            _LayoutPanel.Location = new Point(6, 42);
            _LayoutPanel.Margin = new Padding(3, 12, 3, 3);
            _LayoutPanel.Name = "_LayoutPanel";
            _LayoutPanel.Padding = new Padding(3, 12, 3, 6);
            _LayoutPanel.RowCount = 3;
            _LayoutPanel.RowStyles.Add(new RowStyle());
            _LayoutPanel.RowStyles.Add(new RowStyle());
            _LayoutPanel.RowStyles.Add(new RowStyle());
            _LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _LayoutPanel.Size = new Size(432, 226);
            _LayoutPanel.TabIndex = 16;
            // 
            // _DescrLayoutPanel
            // 
            _DescrLayoutPanel.AutoSize = true;
            _DescrLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _DescrLayoutPanel.ColumnCount = 6;
            _DescrLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            _DescrLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            _DescrLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 28F));
            _DescrLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 62F));
            _DescrLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            _DescrLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 23F));
            _DescrLayoutPanel.Controls.Add(_AlarmMaxDescrLabel, 3, 2);
            _DescrLayoutPanel.Controls.Add(_AlarmMaxValueLabel, 4, 2);
            _DescrLayoutPanel.Controls.Add(_AlarmMinValueLabel, 4, 1);
            _DescrLayoutPanel.Controls.Add(label16, 0, 0);
            _DescrLayoutPanel.Controls.Add(_RangeInfoDescrLabel, 0, 1);
            _DescrLayoutPanel.Controls.Add(_ResponseInfoDescrLabel, 0, 2);
            _DescrLayoutPanel.Controls.Add(label17, 3, 0);
            _DescrLayoutPanel.Controls.Add(_ResponseInfoValueLabel, 1, 2);
            _DescrLayoutPanel.Controls.Add(_RangeInfoValueLabel, 1, 1);
            _DescrLayoutPanel.Controls.Add(_AlarmMinDescrLabel, 3, 1);
            _DescrLayoutPanel.Controls.Add(_AlarmOvDescrLabel, 0, 3);
            _DescrLayoutPanel.Controls.Add(_AlarmOvValueLabel, 1, 3);
            _DescrLayoutPanel.Dock = DockStyle.Top;
            _DescrLayoutPanel.Location = new Point(6, 90);
            _DescrLayoutPanel.Name = "_DescrLayoutPanel";
            _DescrLayoutPanel.RowCount = 4;
            _DescrLayoutPanel.RowStyles.Add(new RowStyle());
            _DescrLayoutPanel.RowStyles.Add(new RowStyle());
            _DescrLayoutPanel.RowStyles.Add(new RowStyle());
            _DescrLayoutPanel.RowStyles.Add(new RowStyle());
            _DescrLayoutPanel.Size = new Size(420, 82);
            _DescrLayoutPanel.TabIndex = 18;
            // 
            // _AlarmMaxDescrLabel
            // 
            _AlarmMaxDescrLabel.AutoSize = true;
            _AlarmMaxDescrLabel.Location = new Point(219, 41);
            _AlarmMaxDescrLabel.Margin = new Padding(3);
            _AlarmMaxDescrLabel.Name = "_AlarmMaxDescrLabel";
            _AlarmMaxDescrLabel.Size = new Size(36, 13);
            _AlarmMaxDescrLabel.TabIndex = 0;
            _AlarmMaxDescrLabel.Text = "Upper";
            // 
            // _AlarmMaxValueLabel
            // 
            _AlarmMaxValueLabel.AutoSize = true;
            _AlarmMaxValueLabel.Dock = DockStyle.Top;
            _AlarmMaxValueLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            _AlarmMaxValueLabel.Location = new Point(281, 41);
            _AlarmMaxValueLabel.Margin = new Padding(3);
            _AlarmMaxValueLabel.Name = "_AlarmMaxValueLabel";
            _AlarmMaxValueLabel.Size = new Size(84, 13);
            _AlarmMaxValueLabel.TabIndex = 0;
            _AlarmMaxValueLabel.Text = "100 ppm";
            _AlarmMaxValueLabel.TextAlign = ContentAlignment.TopRight;
            // 
            // _AlarmMinValueLabel
            // 
            _AlarmMinValueLabel.AutoSize = true;
            _AlarmMinValueLabel.Dock = DockStyle.Top;
            _AlarmMinValueLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            _AlarmMinValueLabel.Location = new Point(281, 22);
            _AlarmMinValueLabel.Margin = new Padding(3);
            _AlarmMinValueLabel.Name = "_AlarmMinValueLabel";
            _AlarmMinValueLabel.Size = new Size(84, 13);
            _AlarmMinValueLabel.TabIndex = 0;
            _AlarmMinValueLabel.Text = "5 ppm";
            _AlarmMinValueLabel.TextAlign = ContentAlignment.TopRight;
            // 
            // label16
            // 
            label16.AutoSize = true;
            _DescrLayoutPanel.SetColumnSpan(label16, 2);
            label16.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label16.ForeColor = Color.SteelBlue;
            label16.Location = new Point(3, 3);
            label16.Margin = new Padding(3);
            label16.Name = "label16";
            label16.Size = new Size(135, 13);
            label16.TabIndex = 14;
            label16.Text = "Measurement settings";
            // 
            // _RangeInfoDescrLabel
            // 
            _RangeInfoDescrLabel.AutoSize = true;
            _RangeInfoDescrLabel.Location = new Point(3, 22);
            _RangeInfoDescrLabel.Margin = new Padding(3);
            _RangeInfoDescrLabel.Name = "_RangeInfoDescrLabel";
            _RangeInfoDescrLabel.Size = new Size(69, 13);
            _RangeInfoDescrLabel.TabIndex = 11;
            _RangeInfoDescrLabel.Text = "Signal Range";
            // 
            // _ResponseInfoDescrLabel
            // 
            _ResponseInfoDescrLabel.AutoSize = true;
            _ResponseInfoDescrLabel.Location = new Point(3, 41);
            _ResponseInfoDescrLabel.Margin = new Padding(3);
            _ResponseInfoDescrLabel.Name = "_ResponseInfoDescrLabel";
            _ResponseInfoDescrLabel.Size = new Size(54, 13);
            _ResponseInfoDescrLabel.TabIndex = 11;
            _ResponseInfoDescrLabel.Text = "Response";
            // 
            // label17
            // 
            label17.AutoSize = true;
            _DescrLayoutPanel.SetColumnSpan(label17, 3);
            label17.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label17.ForeColor = Color.SteelBlue;
            label17.Location = new Point(219, 3);
            label17.Margin = new Padding(3);
            label17.Name = "label17";
            label17.Size = new Size(162, 13);
            label17.TabIndex = 14;
            label17.Text = "Recommended alarm limits";
            // 
            // _ResponseInfoValueLabel
            // 
            _ResponseInfoValueLabel.AutoSize = true;
            _ResponseInfoValueLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            _ResponseInfoValueLabel.Location = new Point(81, 41);
            _ResponseInfoValueLabel.Margin = new Padding(3);
            _ResponseInfoValueLabel.Name = "_ResponseInfoValueLabel";
            _ResponseInfoValueLabel.Size = new Size(104, 13);
            _ResponseInfoValueLabel.TabIndex = 11;
            _ResponseInfoValueLabel.Text = "Isobuten ( x 1.0 )";
            // 
            // _RangeInfoValueLabel
            // 
            _RangeInfoValueLabel.AutoSize = true;
            _RangeInfoValueLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            _RangeInfoValueLabel.Location = new Point(81, 22);
            _RangeInfoValueLabel.Margin = new Padding(3);
            _RangeInfoValueLabel.Name = "_RangeInfoValueLabel";
            _RangeInfoValueLabel.Size = new Size(78, 13);
            _RangeInfoValueLabel.TabIndex = 11;
            _RangeInfoValueLabel.Text = "0 ... 100 ppm";
            // 
            // _AlarmMinDescrLabel
            // 
            _AlarmMinDescrLabel.AutoSize = true;
            _AlarmMinDescrLabel.Location = new Point(219, 22);
            _AlarmMinDescrLabel.Margin = new Padding(3);
            _AlarmMinDescrLabel.Name = "_AlarmMinDescrLabel";
            _AlarmMinDescrLabel.Size = new Size(36, 13);
            _AlarmMinDescrLabel.TabIndex = 0;
            _AlarmMinDescrLabel.Text = "Lower";
            // 
            // _AlarmOvDescrLabel
            // 
            _AlarmOvDescrLabel.AutoSize = true;
            _AlarmOvDescrLabel.Location = new Point(3, 66);
            _AlarmOvDescrLabel.Margin = new Padding(3, 9, 3, 3);
            _AlarmOvDescrLabel.Name = "_AlarmOvDescrLabel";
            _AlarmOvDescrLabel.Size = new Size(72, 13);
            _AlarmOvDescrLabel.TabIndex = 11;
            _AlarmOvDescrLabel.Text = "Overflow limit";
            // 
            // _AlarmOvValueLabel
            // 
            _AlarmOvValueLabel.AutoSize = true;
            _AlarmOvValueLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            _AlarmOvValueLabel.Location = new Point(81, 66);
            _AlarmOvValueLabel.Margin = new Padding(3, 9, 3, 3);
            _AlarmOvValueLabel.Name = "_AlarmOvValueLabel";
            _AlarmOvValueLabel.Size = new Size(56, 13);
            _AlarmOvValueLabel.TabIndex = 11;
            _AlarmOvValueLabel.Text = "120 ppm";
            // 
            // _ValueLayoutPanel
            // 
            _ValueLayoutPanel.AutoSize = true;
            _ValueLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _ValueLayoutPanel.ColumnCount = 6;
            _ValueLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _ValueLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            _ValueLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            _ValueLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            _ValueLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            _ValueLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _ValueLayoutPanel.Controls.Add(_AlarmLoDescrLabel, 1, 0);
            _ValueLayoutPanel.Controls.Add(_AlarmLoValueTextBox, 2, 0);
            _ValueLayoutPanel.Controls.Add(_AlarmLoUnitLabel, 3, 0);
            _ValueLayoutPanel.Controls.Add(_AlarmLoErrorImage, 4, 0);
            _ValueLayoutPanel.Controls.Add(_AlarmHiDescrLabel, 1, 1);
            _ValueLayoutPanel.Controls.Add(_AlarmHiValueTextBox, 2, 1);
            _ValueLayoutPanel.Controls.Add(_AlarmHiUnitLabel, 3, 1);
            _ValueLayoutPanel.Controls.Add(_AlarmHiErrorImage, 4, 1);
            _ValueLayoutPanel.Dock = DockStyle.Top;
            _ValueLayoutPanel.Location = new Point(6, 15);
            _ValueLayoutPanel.Margin = new Padding(3, 3, 3, 12);
            _ValueLayoutPanel.Name = "_ValueLayoutPanel";
            _ValueLayoutPanel.RowCount = 2;
            _ValueLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            _ValueLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            _ValueLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _ValueLayoutPanel.Size = new Size(420, 60);
            _ValueLayoutPanel.TabIndex = 17;
            // 
            // _AlarmLoDescrLabel
            // 
            _AlarmLoDescrLabel.AutoSize = true;
            _AlarmLoDescrLabel.Font = new Font("Tahoma", 9F);
            _AlarmLoDescrLabel.Location = new Point(23, 6);
            _AlarmLoDescrLabel.Margin = new Padding(3, 6, 3, 3);
            _AlarmLoDescrLabel.Name = "_AlarmLoDescrLabel";
            _AlarmLoDescrLabel.Size = new Size(56, 14);
            _AlarmLoDescrLabel.TabIndex = 9;
            _AlarmLoDescrLabel.Text = "Alarm LO";
            // 
            // _AlarmLoValueTextBox
            // 
            _AlarmLoValueTextBox.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            _AlarmLoValueTextBox.Location = new Point(85, 3);
            _AlarmLoValueTextBox.Name = "_AlarmLoValueTextBox";
            _AlarmLoValueTextBox.Size = new Size(72, 22);
            _AlarmLoValueTextBox.TabIndex = 10;
            _AlarmLoValueTextBox.Tag = "";
            _AlarmLoValueTextBox.Text = "35";
            _AlarmLoValueTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // _AlarmLoUnitLabel
            // 
            _AlarmLoUnitLabel.AutoSize = true;
            _AlarmLoUnitLabel.Font = new Font("Tahoma", 9F);
            _AlarmLoUnitLabel.Location = new Point(163, 6);
            _AlarmLoUnitLabel.Margin = new Padding(3, 6, 3, 3);
            _AlarmLoUnitLabel.Name = "_AlarmLoUnitLabel";
            _AlarmLoUnitLabel.Size = new Size(31, 14);
            _AlarmLoUnitLabel.TabIndex = 9;
            _AlarmLoUnitLabel.Text = "ppm";
            // 
            // _AlarmLoErrorImage
            // 
            _AlarmLoErrorImage.ControlImage = ControlImages.Error;
            _AlarmLoErrorImage.ControlImageSize = ControlImageSize.Small;
            _AlarmLoErrorImage.Image = ((Image)(resources.GetObject("_AlarmLoErrorImage.Image")));
            _AlarmLoErrorImage.Location = new Point(200, 3);
            _AlarmLoErrorImage.Name = "_AlarmLoErrorImage";
            _AlarmLoErrorImage.Padding = new Padding(1);
            _AlarmLoErrorImage.Size = new Size(24, 24);
            _AlarmLoErrorImage.SizeMode = PictureBoxSizeMode.AutoSize;
            _AlarmLoErrorImage.TabIndex = 12;
            _AlarmLoErrorImage.TabStop = false;
            // 
            // _AlarmHiDescrLabel
            // 
            _AlarmHiDescrLabel.AutoSize = true;
            _AlarmHiDescrLabel.Font = new Font("Tahoma", 9F);
            _AlarmHiDescrLabel.Location = new Point(23, 36);
            _AlarmHiDescrLabel.Margin = new Padding(3, 6, 3, 3);
            _AlarmHiDescrLabel.Name = "_AlarmHiDescrLabel";
            _AlarmHiDescrLabel.Size = new Size(53, 14);
            _AlarmHiDescrLabel.TabIndex = 9;
            _AlarmHiDescrLabel.Text = "Alarm HI";
            // 
            // _AlarmHiValueTextBox
            // 
            _AlarmHiValueTextBox.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            _AlarmHiValueTextBox.Location = new Point(85, 33);
            _AlarmHiValueTextBox.Name = "_AlarmHiValueTextBox";
            _AlarmHiValueTextBox.Size = new Size(72, 22);
            _AlarmHiValueTextBox.TabIndex = 10;
            _AlarmHiValueTextBox.Tag = "";
            _AlarmHiValueTextBox.Text = "75";
            _AlarmHiValueTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // _AlarmHiUnitLabel
            // 
            _AlarmHiUnitLabel.AutoSize = true;
            _AlarmHiUnitLabel.Font = new Font("Tahoma", 9F);
            _AlarmHiUnitLabel.Location = new Point(163, 36);
            _AlarmHiUnitLabel.Margin = new Padding(3, 6, 3, 3);
            _AlarmHiUnitLabel.Name = "_AlarmHiUnitLabel";
            _AlarmHiUnitLabel.Size = new Size(31, 14);
            _AlarmHiUnitLabel.TabIndex = 9;
            _AlarmHiUnitLabel.Text = "ppm";
            // 
            // _AlarmHiErrorImage
            // 
            _AlarmHiErrorImage.ControlImage = ControlImages.Error;
            _AlarmHiErrorImage.ControlImageSize = ControlImageSize.Small;
            _AlarmHiErrorImage.Image = ((Image)(resources.GetObject("_AlarmHiErrorImage.Image")));
            _AlarmHiErrorImage.Location = new Point(200, 33);
            _AlarmHiErrorImage.Name = "_AlarmHiErrorImage";
            _AlarmHiErrorImage.Padding = new Padding(1);
            _AlarmHiErrorImage.Size = new Size(24, 24);
            _AlarmHiErrorImage.SizeMode = PictureBoxSizeMode.AutoSize;
            _AlarmHiErrorImage.TabIndex = 12;
            _AlarmHiErrorImage.TabStop = false;
            // 
            // DialogAlarmSettings
            // 
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(444, 340);
            Controls.Add(_LayoutPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            HeadLine = "";
            MinimumSize = new Size(450, 150);
            Name = "DialogAlarmSettings";
            Text = "DialogAlarmSettings";
            Controls.SetChildIndex(_LayoutPanel, 0);
            _LayoutPanel.ResumeLayout(false);
            _LayoutPanel.PerformLayout();
            _DescrLayoutPanel.ResumeLayout(false);
            _DescrLayoutPanel.PerformLayout();
            _ValueLayoutPanel.ResumeLayout(false);
            _ValueLayoutPanel.PerformLayout();
            ((ISupportInitialize)_AlarmLoErrorImage).EndInit();
            ((ISupportInitialize)_AlarmHiErrorImage).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion designer
    }
}
