/*
 * Drives a current-loop output calibration of a device, step by step. Until calibration starts,
 * only the test row is usable; that row sends any in-range current to the loop output. "Start
 * calibration" asks for confirmation, then runs a worker that resets the device's loop calibration
 * to its defaults and saves it, and swaps which panel is enabled. The user then has the device
 * output the lower and upper real currents and types in the currents an external meter reads.
 * TextChanged handlers check each entry against its real value plus or minus CalibValueDiff and
 * show error icons. OK parses both readings into CalibValues and writes them to the device in a
 * worker. The caller must set CalibValues, CalibValueDiff, the TestCurrent values and Device
 * before the page is entered, because OnEnterPage reads them all.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using Norletec;
using Norletec.Gui;
using Norletec.Instruments;
using Norletec.Instruments.Spid2;
using Norletec.Meas;
using Spid2.Device;

namespace Spid2.Gui
{
    public class DialogCurLoopCalib : DialogBase
    {
        public DialogCurLoopCalib()
        {
            InitializeComponent();
            // Starts with the test panel enabled and the calibration panel disabled, so readings
            // can only be entered after the start step has reset the calibration.
            CalibrationRunning = false;
        }

        #region	public

        /// <summary>
        /// LowerReal and UpperReal are the currents the device is told to output and the centres of
        /// the validation windows. LowerMeas and UpperMeas show as the initial text and are
        /// overwritten from the text boxes on OK.
        /// </summary>
        public CalibParams CalibValues { get; set; }
        /// <summary>
        /// Half-width of the accepted window around each real value, inclusive at both ends; with a
        /// real value of 4.0 and a diff of 0.5, readings from 3.5 to 4.5 pass.
        /// </summary>
        public MeasValue CalibValueDiff { get; set; }

        /// <summary>
        /// Only sets the test box's initial text, formatted with one decimal; validation of that
        /// box uses the Min and Max bounds instead.
        /// </summary>
        public double TestCurrentValue { get; set; }
        /// <summary>
        /// Together with TestCurrentValueMax, forms the inclusive range a test current must fall in
        /// for the test button to be enabled.
        /// </summary>
        public double TestCurrentValueMin { get; set; }
        public double TestCurrentValueMax { get; set; }

        public Spid2.Device.Device Device { get; set; }

        #endregion

		#region private

        /// <summary>
        /// The state lives only in the two panels' Enabled flags: it reads true only when the
        /// calibration panel is enabled and the test panel is not, and a mixed state reads false.
        /// </summary>
        private bool CalibrationRunning
        {
            get
            {
                bool running = true;
                running &= _CalibrationLayoutPanel.Enabled;
                running &= !_TestCalibrationLayoutPanel.Enabled;

                return running;
            }
            set
            {
                _CalibrationLayoutPanel.Enabled = value;
                _TestCalibrationLayoutPanel.Enabled = !value;
            }
        }

        /// <summary>
        /// The worker resets the device's loop calibration to the default values, saves the module
        /// file and applies the values, so the outputs the user measures next come from the default
        /// calibration. Exceptions thrown by Run reach the caller's catch.
        /// </summary>
        private void StartCalibrationWorker(WorkerDialog worker)
        {
            worker.Function += (WorkerContext context) =>
            {
                context.Status = LoadString("WorkerStatusStartCalibration");

                Device.FileModuleIcu.Load(Device);

                Device.CurrentLoopCalibValues = Device.CurrentLoopCalibDefaultValues;

                Device.FileModuleIcu.Save(Device);
                Device.CurrentLoopUpdateCalibValues();
            };

            worker.Message = LoadString("WorkerMessage");

            worker.Run(this);
        }

        /// <summary>
        /// Sets the loop output to the given current, then waits through context.Wait(10) inside
        /// the worker, so the dialog only returns after that delay.
        /// </summary>
        private void DoCalibrationWorker(WorkerDialog worker, double current)
        {
            worker.Function += (WorkerContext context) =>
            {
                context.Status = string.Format(LoadString("WorkerStatusSetCurLoopFmt"), current);

                Device.CurrentLoopValue = current;

                context.Status = LoadString("WorkerStatusWait");

                context.Wait(10);
            };

            worker.Message = LoadString("WorkerMessage");

            worker.Run(this);
		}

        /// <summary>
        /// Assigns CalibValues, which must already hold the measured values parsed by
        /// OnDialogButton, to the device before Save and the update call, so both see the new
        /// values.
        /// </summary>
        private void ApplyCalibrationWorker(WorkerDialog worker)
        {
            worker.Function += (WorkerContext context) =>
            {
                context.Status = LoadString("WorkerStatusApplyCalibration");

                Device.CurrentLoopCalibValues = CalibValues;

                Device.FileModuleIcu.Save(Device);
                Device.CurrentLoopUpdateCalibValues();
            };

            worker.Message = LoadString("WorkerMessage");

            worker.Run(this);
        }

		/// <summary>
		/// Stored in a text box's Tag so one shared handler can find the expected value and the
		/// error icon of whichever box raised the event.
		/// </summary>
		private class ValueImage
		{
			public readonly double Value;
			public readonly ControlImageBox ImageBox;

			public ValueImage(double value, ControlImageBox imgbox)
			{
				Value = value;
				ImageBox = imgbox;
			}
		}

        /// <summary>
        /// When commas are replaced, the handler returns at once: assigning Text raises TextChanged
        /// again, and that nested call does the check. For example, with a real value of 20 and a
        /// diff of 0.5, "20,3" becomes "20.3", which passes 19.5 to 20.5 and hides the icon. A
        /// failed parse leaves success false, so the icon shows. Any exception is swallowed, and
        /// the icons and the OK button keep their previous state.
        /// </summary>
        private void _ValueTextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                TextBox textbox = (TextBox)sender;
				if (_CorrectTextBoxTextValue(textbox)) return;

				string text = textbox.Text;
                double value = 0f;
                bool success = _GetValueFromTextSafe(text, out value);

                var valueimage = (ValueImage)textbox.Tag;
                double calcvalue = valueimage.Value;
                double calcvalueMin = calcvalue - CalibValueDiff.ValueDouble;
                double calcvalueMax = calcvalue + CalibValueDiff.ValueDouble;

                success &= value >= calcvalueMin;
                success &= value <= calcvalueMax;

                ControlImageBox imgBox = valueimage.ImageBox;
                imgBox.Visible = !success;

                // Each box's icon shows its own check, so OK needs both measured values in range.
                this.Button0.Enabled = !_CalibValueLowerMeasErrorImage.Visible && !_CalibValueUpperMeasErrorImage.Visible;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Follows the same comma-then-recheck pattern as the measured-value handler, but checks
        /// against the fixed TestCurrentValueMin and Max bounds and drives the test button instead
        /// of OK.
        /// </summary>
        private void _TestCurrentValueTextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                TextBox textbox = (TextBox)sender;
				if (_CorrectTextBoxTextValue(textbox)) return;

				string text = textbox.Text;
                double value = -1f;
                bool success = true;

                success &= _GetValueFromTextSafe(text, out value);

                success &= value >= TestCurrentValueMin;
                success &= value <= TestCurrentValueMax;

                var valueimage = (ValueImage)textbox.Tag;
                ControlImageBox imgBox = valueimage.ImageBox;
                imgBox.Visible = !success;

                _TestCurrentLoopOutputButton.Enabled = success;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Returns true only when the text held a comma and was rewritten. The caret is moved to
        /// the end because assigning Text would otherwise move the caret away from where the user
        /// was typing.
        /// </summary>
        private bool _CorrectTextBoxTextValue(TextBox textbox)
        {
            string valuestr = string.Empty;
            if (_CorrectTextValue(textbox.Text, out valuestr))
            {
                textbox.Text = valuestr;
                textbox.SelectionStart = textbox.Text.Length;   // cursor to end of text
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces every comma with a dot and reports whether any comma was present: "1,5" gives
        /// "1.5" and true, while "1.5" is left unchanged and gives false.
        /// </summary>
        private bool _CorrectTextValue(string text, out string value)
        {
            value = text.Replace(",", ".");
            return text.Contains(",");
        }

        /// <summary>
        /// Commas are replaced before parsing, so the invariant thousands separator allowed by
        /// NumberStyles.Number can never match. As a result, "1,000" parses as 1.0, not 1000.
        /// Surrounding whitespace and a leading sign are accepted.
        /// </summary>
        private bool _GetValueFromTextSafe(string text, out double value)
        {
            string valuestr = string.Empty;
            _CorrectTextValue(text, out valuestr);

            // No culture info, always "."
            var numInfo = NumberFormatInfo.InvariantInfo;
            var numStyle = NumberStyles.Number;

            // Convert to value
            return Double.TryParse(valuestr, numStyle, numInfo, out value);
        }

        /// <summary>
        /// Handlers and Tags are set before the text is assigned, so assigning the initial values
        /// runs validation and sets the icons. Values are formatted with the invariant culture so
        /// the dot-based parser reads them back, e.g. 4.0 shows as "4.000".
        /// </summary>
        protected override void OnEnterPage()
        {
            base.OnEnterPage();

            _CalibValueLowerMeasTextBox.TextChanged += _ValueTextBox_TextChanged;
            _CalibValueLowerMeasTextBox.Tag = new ValueImage(CalibValues.LowerReal, _CalibValueLowerMeasErrorImage);
            _CalibValueUpperMeasTextBox.TextChanged += _ValueTextBox_TextChanged;
            _CalibValueUpperMeasTextBox.Tag = new ValueImage(CalibValues.UpperReal, _CalibValueUpperMeasErrorImage);

            _TestCurrentLoopOutputValueText.TextChanged += _TestCurrentValueTextBox_TextChanged;
            _TestCurrentLoopOutputValueText.Tag = new ValueImage(TestCurrentValue, _TestCurrentLoopOutputErrorImage);

            var numInfo = NumberFormatInfo.InvariantInfo; // No culture info, always "."
            _CalibValueLowerMeasTextBox.Text = CalibValues.LowerMeas.ToString("F3", numInfo);
            _CalibValueUpperMeasTextBox.Text = CalibValues.UpperMeas.ToString("F3", numInfo);
            _TestCurrentLoopOutputValueText.Text = TestCurrentValue.ToString("F1", numInfo);

            _CalibLowerStartButton.Text = string.Format(LoadString("StartCalibButtonTextFmt"), CalibValues.LowerReal);
            _CalibUpperStartButton.Text = string.Format(LoadString("StartCalibButtonTextFmt"), CalibValues.UpperReal);

            string hintsFmt = LoadString("HintsFmt");
            string hints = string.Format(hintsFmt, CalibValueDiff.ValueDouble);
            _HintsLabel.Text = hints;

            // Runs after the text assignments above and disables OK whatever their validation
            // found; OK is enabled again only by a later edit to either measured-value box.
            base.Button0.Enabled = false;
        }

        /// <summary>
        /// OK parses both readings and writes them into CalibValues before the success check. If
        /// either parse fails, the dialog closes with Abort and no apply worker runs. Otherwise the
        /// apply worker runs and the dialog closes with the worker's result. Any exception shows a
        /// development message box and leaves the dialog open.
        /// </summary>
        protected override void OnDialogButton(System.Windows.Forms.Button button, ref bool handled)
        {
            try
            {
                if (button == this.Button0)
                {
                    handled = true;

                    double lowerValue = 4.0f;
                    double upperValue = 20.0f;

                    bool success = true;
                    success &= _GetValueFromTextSafe(_CalibValueLowerMeasTextBox.Text, out lowerValue);
                    success &= _GetValueFromTextSafe(_CalibValueUpperMeasTextBox.Text, out upperValue);

                    CalibValues.LowerMeas = lowerValue;
                    CalibValues.UpperMeas = upperValue;

                    if (success == true)
                    {
                        var worker = new WorkerDialog();
                        ApplyCalibrationWorker(worker);

                        // Closes with the worker's result, so a failed apply does not report OK.
                        this.CloseDialog(worker.DialogResult);
                    }
                    else
                    {
                        this.CloseDialog(DialogResult.Abort);
                    }
                }

                if (button == this.Button1)
                {
                    handled = true;

                    this.CloseDialog(DialogResult.Cancel);
                }

                return;
            }
            catch (Exception ex)
            {
                Norletec.Gui.MessageBox.Development(ex);
            }
        }

        #endregion

        /// <summary>
        /// A worker exception shows an error and a cancelled worker shows a warning. Only a
        /// completed run moves focus to the lower reading box so the meter value can be typed; the
        /// upper handler below mirrors this with UpperReal.
        /// </summary>
        private void _CalibLowerStartButton_Click(object sender, System.EventArgs e)
        {
            var worker = new WorkerDialog();

            try
            {
                DoCalibrationWorker(worker, CalibValues.LowerReal);
            }
            catch
            {
                var msg = "Error calibrating.\r\nMake sure instrument is prepared for calibration";
                Norletec.Gui.MessageBox.Error(msg);
                return;
            }

            if (DialogResult.Cancel == worker.DialogResult)
            {
                var msg = "Process cancelled";
                Norletec.Gui.MessageBox.Warning(msg);
                return;
            }

            _CalibValueLowerMeasTextBox.Focus();
        }

        private void _CalibUpperStartButton_Click(object sender, System.EventArgs e)
        {
            var worker = new WorkerDialog();

            try
            {
                DoCalibrationWorker(worker, CalibValues.UpperReal);
            }
            catch
            {
                var msg = "Error calibrating.\r\nMake sure instrument is prepared for calibration";
                Norletec.Gui.MessageBox.Error(msg);
                return;
            }

            if (DialogResult.Cancel == worker.DialogResult)
            {
                var msg = "Process cancelled";
                Norletec.Gui.MessageBox.Warning(msg);
                return;
            }

            _CalibValueUpperMeasTextBox.Focus();
        }

        /// <summary>
        /// Parses the text again rather than reusing the handler's result, and does not recheck the
        /// range; that depends on the button being enabled only for in-range values. The current is
        /// set directly on the UI thread, without a worker dialog.
        /// </summary>
        private void _TestCurrentLoopOutputButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // No culture info, always "."
                var numInfo = NumberFormatInfo.InvariantInfo;
                var numStyle = NumberStyles.Number;

                double output = 0;
                bool success = true;

                // Replace potential komma delimiter by dot
                var text = _TestCurrentLoopOutputValueText.Text.Replace(",", ".");

                success &= double.TryParse(text, numStyle, numInfo, out output);

                if (success == true)
                {
                    Device.CurrentLoopValue = output;
                }
            }
            catch
            {
                var msg = "Error setting test current.\r\nMake sure instrument is prepared for calibration";
                Norletec.Gui.MessageBox.Error(msg);
                return;
            }
        }

        private void _StartCalibrationButton_Click(object sender, System.EventArgs e)
        {
            string questiontext = LoadString("StartCalibrationQuestion");
            if (DialogResult.Yes != Norletec.Gui.MessageBox.Question(questiontext))
            {
                return;
            }

            // Switches the panels before the worker runs, so they stay switched even if the worker
            // throws or is cancelled.
            CalibrationRunning = true;

            var worker = new WorkerDialog();

            try
            {
                StartCalibrationWorker(worker);
            }
            catch
            {
                var msg = "Error starting calibration.\r\nMake sure instrument is prepared for calibration";
                Norletec.Gui.MessageBox.Error(msg);
                return;
            }

            if (DialogResult.Cancel == worker.DialogResult)
            {
                var msg = "Process cancelled";
                Norletec.Gui.MessageBox.Warning(msg);
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

		/// <summary>
		/// Builds a four-column outer table: the test row sits in row 0, the start button in row 2,
		/// the calibration grid in row 3 and the hints in row 5. In the grid, the reading boxes are
		/// in column 5 and their error icons in column 8.
		/// </summary>
		[SuppressMessage("Style", "IDE0059", Justification = "Required for Windows Form Designer support")]
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogCurLoopCalib));
            _LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            _StartCalibrationButton = new System.Windows.Forms.Button();
            _HintsLabel = new System.Windows.Forms.Label();
            _CalibrationLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            _CalibValueLowerMeasTextBox = new System.Windows.Forms.TextBox();
            _CalibLowerStartButton = new System.Windows.Forms.Button();
            _CalibUpperStartButton = new System.Windows.Forms.Button();
            _CalibValueUpperMeasTextBox = new System.Windows.Forms.TextBox();
            _Calib04mAUnitLabel = new System.Windows.Forms.Label();
            _Calib20mAUnitLabel = new System.Windows.Forms.Label();
            _CalibValueLowerMeasErrorImage = new Norletec.Gui.ControlImageBox();
            _CalibValueUpperMeasErrorImage = new Norletec.Gui.ControlImageBox();
            _CalibLowerDescrLabel = new System.Windows.Forms.Label();
            _CalibUpperDescrLabel = new System.Windows.Forms.Label();
            _TestCalibrationLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            _TestCurrentLoopOutputValueText = new System.Windows.Forms.TextBox();
            _TestCurrentLoopOutputButton = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            _TestCurrentLoopOutputErrorImage = new Norletec.Gui.ControlImageBox();
            label3 = new System.Windows.Forms.Label();
            _LayoutPanel.SuspendLayout();
            _CalibrationLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_CalibValueLowerMeasErrorImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_CalibValueUpperMeasErrorImage)).BeginInit();
            _TestCalibrationLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_TestCurrentLoopOutputErrorImage)).BeginInit();
            SuspendLayout();
            //
            // _LayoutPanel
            //
            _LayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _LayoutPanel.ColumnCount = 4;
            _LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            _LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            _LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _LayoutPanel.Controls.Add(_StartCalibrationButton, 1, 2);
            _LayoutPanel.Controls.Add(_HintsLabel, 1, 5);
            _LayoutPanel.Controls.Add(_CalibrationLayoutPanel, 1, 3);
            _LayoutPanel.Controls.Add(_TestCalibrationLayoutPanel, 1, 0);
            _LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            _LayoutPanel.Location = new System.Drawing.Point(6, 42);
            _LayoutPanel.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            _LayoutPanel.Name = "_LayoutPanel";
            _LayoutPanel.Padding = new System.Windows.Forms.Padding(3, 12, 3, 6);
            _LayoutPanel.RowCount = 7;
            _LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _LayoutPanel.Size = new System.Drawing.Size(572, 291);
            _LayoutPanel.TabIndex = 18;
            //
            // _StartCalibrationButton
            //
            _StartCalibrationButton.Location = new System.Drawing.Point(29, 80);
            _StartCalibrationButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            _StartCalibrationButton.Name = "_StartCalibrationButton";
            _StartCalibrationButton.Size = new System.Drawing.Size(150, 24);
            _StartCalibrationButton.TabIndex = 23;
            _StartCalibrationButton.Text = "Start calibration";
            _StartCalibrationButton.UseVisualStyleBackColor = true;
            _StartCalibrationButton.Click += _StartCalibrationButton_Click;
            //
            // _HintsLabel
            //
            _HintsLabel.AutoSize = true;
            _LayoutPanel.SetColumnSpan(_HintsLabel, 2);
            _HintsLabel.Dock = System.Windows.Forms.DockStyle.Top;
            _HintsLabel.ForeColor = System.Drawing.Color.Red;
            _HintsLabel.Location = new System.Drawing.Point(26, 205);
            _HintsLabel.Margin = new System.Windows.Forms.Padding(3);
            _HintsLabel.Name = "_HintsLabel";
            _HintsLabel.Size = new System.Drawing.Size(520, 39);
            _HintsLabel.TabIndex = 8;
            _HintsLabel.Text = "<hints>\r\n<hints>\r\n<hints>";
            //
            // _CalibrationLayoutPanel
            //
            _CalibrationLayoutPanel.AutoSize = true;
            _CalibrationLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _CalibrationLayoutPanel.ColumnCount = 9;
            _LayoutPanel.SetColumnSpan(_CalibrationLayoutPanel, 2);
            _CalibrationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _CalibrationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00001F));
            _CalibrationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            _CalibrationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            _CalibrationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            _CalibrationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _CalibrationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _CalibrationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _CalibrationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            _CalibrationLayoutPanel.Controls.Add(_CalibValueLowerMeasTextBox, 5, 0);
            _CalibrationLayoutPanel.Controls.Add(_CalibLowerStartButton, 1, 0);
            _CalibrationLayoutPanel.Controls.Add(_CalibUpperStartButton, 1, 1);
            _CalibrationLayoutPanel.Controls.Add(_CalibValueUpperMeasTextBox, 5, 1);
            _CalibrationLayoutPanel.Controls.Add(_Calib04mAUnitLabel, 6, 0);
            _CalibrationLayoutPanel.Controls.Add(_Calib20mAUnitLabel, 6, 1);
            _CalibrationLayoutPanel.Controls.Add(_CalibValueLowerMeasErrorImage, 8, 0);
            _CalibrationLayoutPanel.Controls.Add(_CalibValueUpperMeasErrorImage, 8, 1);
            _CalibrationLayoutPanel.Controls.Add(_CalibLowerDescrLabel, 3, 0);
            _CalibrationLayoutPanel.Controls.Add(_CalibUpperDescrLabel, 3, 1);
            _CalibrationLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            _CalibrationLayoutPanel.Location = new System.Drawing.Point(26, 110);
            _CalibrationLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            _CalibrationLayoutPanel.Name = "_CalibrationLayoutPanel";
            _CalibrationLayoutPanel.RowCount = 2;
            _CalibrationLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            _CalibrationLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            _CalibrationLayoutPanel.Size = new System.Drawing.Size(520, 60);
            _CalibrationLayoutPanel.TabIndex = 17;
            //
            // _CalibValueLowerMeasTextBox
            //
            _CalibValueLowerMeasTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            _CalibValueLowerMeasTextBox.Location = new System.Drawing.Point(351, 3);
            _CalibValueLowerMeasTextBox.Name = "_CalibValueLowerMeasTextBox";
            _CalibValueLowerMeasTextBox.Size = new System.Drawing.Size(88, 21);
            _CalibValueLowerMeasTextBox.TabIndex = 5;
            //
            // _CalibLowerStartButton
            //
            _CalibLowerStartButton.Dock = System.Windows.Forms.DockStyle.Fill;
            _CalibLowerStartButton.Location = new System.Drawing.Point(23, 3);
            _CalibLowerStartButton.Name = "_CalibLowerStartButton";
            _CalibLowerStartButton.Size = new System.Drawing.Size(148, 24);
            _CalibLowerStartButton.TabIndex = 4;
            _CalibLowerStartButton.Text = "Set current to 4 mA";
            _CalibLowerStartButton.UseVisualStyleBackColor = true;
            _CalibLowerStartButton.Click += _CalibLowerStartButton_Click;
            //
            // _CalibUpperStartButton
            //
            _CalibUpperStartButton.Dock = System.Windows.Forms.DockStyle.Fill;
            _CalibUpperStartButton.Location = new System.Drawing.Point(23, 33);
            _CalibUpperStartButton.Name = "_CalibUpperStartButton";
            _CalibUpperStartButton.Size = new System.Drawing.Size(148, 24);
            _CalibUpperStartButton.TabIndex = 6;
            _CalibUpperStartButton.Text = "Set current to 20 mA";
            _CalibUpperStartButton.UseVisualStyleBackColor = true;
            _CalibUpperStartButton.Click += _CalibUpperStartButton_Click;
            //
            // _CalibValueUpperMeasTextBox
            //
            _CalibValueUpperMeasTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            _CalibValueUpperMeasTextBox.Location = new System.Drawing.Point(351, 33);
            _CalibValueUpperMeasTextBox.Name = "_CalibValueUpperMeasTextBox";
            _CalibValueUpperMeasTextBox.Size = new System.Drawing.Size(88, 21);
            _CalibValueUpperMeasTextBox.TabIndex = 7;
            //
            // _Calib04mAUnitLabel
            //
            _Calib04mAUnitLabel.AutoSize = true;
            _Calib04mAUnitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            _Calib04mAUnitLabel.Location = new System.Drawing.Point(445, 0);
            _Calib04mAUnitLabel.Name = "_Calib04mAUnitLabel";
            _Calib04mAUnitLabel.Size = new System.Drawing.Size(22, 30);
            _Calib04mAUnitLabel.TabIndex = 20;
            _Calib04mAUnitLabel.Text = "mA";
            _Calib04mAUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // _Calib20mAUnitLabel
            //
            _Calib20mAUnitLabel.AutoSize = true;
            _Calib20mAUnitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            _Calib20mAUnitLabel.Location = new System.Drawing.Point(445, 30);
            _Calib20mAUnitLabel.Name = "_Calib20mAUnitLabel";
            _Calib20mAUnitLabel.Size = new System.Drawing.Size(22, 30);
            _Calib20mAUnitLabel.TabIndex = 21;
            _Calib20mAUnitLabel.Text = "mA";
            _Calib20mAUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // _CalibValueLowerMeasErrorImage
            //
            _CalibValueLowerMeasErrorImage.ControlImage = Norletec.Gui.ControlImages.Error;
            _CalibValueLowerMeasErrorImage.ControlImageSize = Norletec.Gui.ControlImageSize.Small;
            _CalibValueLowerMeasErrorImage.Dock = System.Windows.Forms.DockStyle.Right;
            _CalibValueLowerMeasErrorImage.Image = (System.Drawing.Image)resources.GetObject("_CalibValueLowerMeasErrorImage.Image");
            _CalibValueLowerMeasErrorImage.Location = new System.Drawing.Point(493, 3);
            _CalibValueLowerMeasErrorImage.Name = "_CalibValueLowerMeasErrorImage";
            _CalibValueLowerMeasErrorImage.Padding = new System.Windows.Forms.Padding(1);
            _CalibValueLowerMeasErrorImage.Size = new System.Drawing.Size(24, 24);
            _CalibValueLowerMeasErrorImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            _CalibValueLowerMeasErrorImage.TabIndex = 18;
            _CalibValueLowerMeasErrorImage.TabStop = false;
            //
            // _CalibValueUpperMeasErrorImage
            //
            _CalibValueUpperMeasErrorImage.ControlImage = Norletec.Gui.ControlImages.Error;
            _CalibValueUpperMeasErrorImage.ControlImageSize = Norletec.Gui.ControlImageSize.Small;
            _CalibValueUpperMeasErrorImage.Dock = System.Windows.Forms.DockStyle.Right;
            _CalibValueUpperMeasErrorImage.Image = (System.Drawing.Image)resources.GetObject("_CalibValueUpperMeasErrorImage.Image");
            _CalibValueUpperMeasErrorImage.Location = new System.Drawing.Point(493, 33);
            _CalibValueUpperMeasErrorImage.Name = "_CalibValueUpperMeasErrorImage";
            _CalibValueUpperMeasErrorImage.Padding = new System.Windows.Forms.Padding(1);
            _CalibValueUpperMeasErrorImage.Size = new System.Drawing.Size(24, 24);
            _CalibValueUpperMeasErrorImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            _CalibValueUpperMeasErrorImage.TabIndex = 19;
            _CalibValueUpperMeasErrorImage.TabStop = false;
            //
            // _CalibLowerDescrLabel
            //
            _CalibLowerDescrLabel.AutoSize = true;
            _CalibLowerDescrLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            _CalibLowerDescrLabel.Location = new System.Drawing.Point(187, 0);
            _CalibLowerDescrLabel.Name = "_CalibLowerDescrLabel";
            _CalibLowerDescrLabel.Size = new System.Drawing.Size(148, 30);
            _CalibLowerDescrLabel.TabIndex = 22;
            _CalibLowerDescrLabel.Text = "Measured current at 4.0 mA";
            _CalibLowerDescrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // _CalibUpperDescrLabel
            //
            _CalibUpperDescrLabel.AutoSize = true;
            _CalibUpperDescrLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            _CalibUpperDescrLabel.Location = new System.Drawing.Point(187, 30);
            _CalibUpperDescrLabel.Name = "_CalibUpperDescrLabel";
            _CalibUpperDescrLabel.Size = new System.Drawing.Size(148, 30);
            _CalibUpperDescrLabel.TabIndex = 22;
            _CalibUpperDescrLabel.Text = "Measured current at 20.0 mA";
            _CalibUpperDescrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // _TestCalibrationLayoutPanel
            //
            _TestCalibrationLayoutPanel.AutoSize = true;
            _TestCalibrationLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _TestCalibrationLayoutPanel.ColumnCount = 8;
            _LayoutPanel.SetColumnSpan(_TestCalibrationLayoutPanel, 2);
            _TestCalibrationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00001F));
            _TestCalibrationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _TestCalibrationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            _TestCalibrationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _TestCalibrationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _TestCalibrationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _TestCalibrationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _TestCalibrationLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            _TestCalibrationLayoutPanel.Controls.Add(_TestCurrentLoopOutputValueText, 4, 0);
            _TestCalibrationLayoutPanel.Controls.Add(_TestCurrentLoopOutputButton, 0, 0);
            _TestCalibrationLayoutPanel.Controls.Add(label1, 5, 0);
            _TestCalibrationLayoutPanel.Controls.Add(_TestCurrentLoopOutputErrorImage, 7, 0);
            _TestCalibrationLayoutPanel.Controls.Add(label3, 2, 0);
            _TestCalibrationLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            _TestCalibrationLayoutPanel.Location = new System.Drawing.Point(26, 15);
            _TestCalibrationLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            _TestCalibrationLayoutPanel.Name = "_TestCalibrationLayoutPanel";
            _TestCalibrationLayoutPanel.RowCount = 1;
            _TestCalibrationLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _TestCalibrationLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            _TestCalibrationLayoutPanel.Size = new System.Drawing.Size(520, 30);
            _TestCalibrationLayoutPanel.TabIndex = 18;
            //
            // _TestCurrentLoopOutputValueText
            //
            _TestCurrentLoopOutputValueText.Dock = System.Windows.Forms.DockStyle.Fill;
            _TestCurrentLoopOutputValueText.Location = new System.Drawing.Point(351, 3);
            _TestCurrentLoopOutputValueText.Name = "_TestCurrentLoopOutputValueText";
            _TestCurrentLoopOutputValueText.Size = new System.Drawing.Size(88, 21);
            _TestCurrentLoopOutputValueText.TabIndex = 5;
            //
            // _TestCurrentLoopOutputButton
            //
            _TestCurrentLoopOutputButton.Dock = System.Windows.Forms.DockStyle.Fill;
            _TestCurrentLoopOutputButton.Location = new System.Drawing.Point(3, 3);
            _TestCurrentLoopOutputButton.Name = "_TestCurrentLoopOutputButton";
            _TestCurrentLoopOutputButton.Size = new System.Drawing.Size(148, 24);
            _TestCurrentLoopOutputButton.TabIndex = 4;
            _TestCurrentLoopOutputButton.Text = "Test current calibration";
            _TestCurrentLoopOutputButton.UseVisualStyleBackColor = true;
            _TestCurrentLoopOutputButton.Click += _TestCurrentLoopOutputButton_Click;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Dock = System.Windows.Forms.DockStyle.Fill;
            label1.Location = new System.Drawing.Point(445, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(22, 30);
            label1.TabIndex = 20;
            label1.Text = "mA";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // _TestCurrentLoopOutputErrorImage
            //
            _TestCurrentLoopOutputErrorImage.ControlImage = Norletec.Gui.ControlImages.Error;
            _TestCurrentLoopOutputErrorImage.ControlImageSize = Norletec.Gui.ControlImageSize.Small;
            _TestCurrentLoopOutputErrorImage.Dock = System.Windows.Forms.DockStyle.Right;
            _TestCurrentLoopOutputErrorImage.Image = (System.Drawing.Image)resources.GetObject("_TestCurrentLoopOutputErrorImage.Image");
            _TestCurrentLoopOutputErrorImage.Location = new System.Drawing.Point(493, 3);
            _TestCurrentLoopOutputErrorImage.Name = "_TestCurrentLoopOutputErrorImage";
            _TestCurrentLoopOutputErrorImage.Padding = new System.Windows.Forms.Padding(1);
            _TestCurrentLoopOutputErrorImage.Size = new System.Drawing.Size(24, 24);
            _TestCurrentLoopOutputErrorImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            _TestCurrentLoopOutputErrorImage.TabIndex = 18;
            _TestCurrentLoopOutputErrorImage.TabStop = false;
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Dock = System.Windows.Forms.DockStyle.Fill;
            label3.Location = new System.Drawing.Point(177, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(148, 30);
            label3.TabIndex = 22;
            label3.Text = "Current to test (0..25 mA)";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // DialogCurLoopCalib
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(584, 381);
            Controls.Add(_LayoutPanel);
            HeadLine = "";
            MinimumSize = new System.Drawing.Size(450, 150);
            Name = "DialogCurLoopCalib";
            Text = "DialogCurLoopCalib";
            Controls.SetChildIndex(_LayoutPanel, 0);
            _LayoutPanel.ResumeLayout(false);
            _LayoutPanel.PerformLayout();
            _CalibrationLayoutPanel.ResumeLayout(false);
            _CalibrationLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_CalibValueLowerMeasErrorImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_CalibValueUpperMeasErrorImage)).EndInit();
            _TestCalibrationLayoutPanel.ResumeLayout(false);
            _TestCalibrationLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_TestCurrentLoopOutputErrorImage)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel _LayoutPanel;
        private System.Windows.Forms.Label _HintsLabel;
        private System.Windows.Forms.TableLayoutPanel _CalibrationLayoutPanel;
        private System.Windows.Forms.TextBox _CalibValueLowerMeasTextBox;
        private System.Windows.Forms.Button _CalibLowerStartButton;
        private System.Windows.Forms.Button _CalibUpperStartButton;
        private System.Windows.Forms.TextBox _CalibValueUpperMeasTextBox;
        /// <summary>
        /// A visible icon means the lower reading is invalid; the shared handler enables OK by
        /// reading both icons' Visible flags.
        /// </summary>
        private Norletec.Gui.ControlImageBox _CalibValueLowerMeasErrorImage;
        private Norletec.Gui.ControlImageBox _CalibValueUpperMeasErrorImage;
        private System.Windows.Forms.Label _Calib04mAUnitLabel;
        private System.Windows.Forms.Label _Calib20mAUnitLabel;
        private System.Windows.Forms.Label _CalibLowerDescrLabel;
        private System.Windows.Forms.Label _CalibUpperDescrLabel;
        private System.Windows.Forms.TableLayoutPanel _TestCalibrationLayoutPanel;
        private System.Windows.Forms.TextBox _TestCurrentLoopOutputValueText;
        private System.Windows.Forms.Button _TestCurrentLoopOutputButton;
        private System.Windows.Forms.Label label1;
        private Norletec.Gui.ControlImageBox _TestCurrentLoopOutputErrorImage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button _StartCalibrationButton;
    }
}
