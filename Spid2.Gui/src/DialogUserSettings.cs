/*
 * Lets the user edit a device name, department, location and password. The caller sets the four
 * User properties, and OnEnterPage copies them into the text boxes. OnIdle then checks the boxes
 * again on every idle pass. While any field fails, it shows that field's error picture, turns the
 * hint label red and disables OK. OK writes the box contents back to the properties and closes
 * with DialogResult.OK, while Cancel closes without touching them.
 */
using System;
using System.Windows.Forms;
using Norletec.Gui;

namespace Spid2.Gui
{
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class DialogUserSettings : DialogBase
	{
		#region private data

		// valid chars for user input 
		private const string ValidChars = " -+.0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

		#endregion
		#region constructor / destructor

		public DialogUserSettings()
		{
			// required by designer
			InitializeComponent ();

			// override default cancel button
			CancelButton = Button1;

			// assign the error pictures as tags to the text boxes
			_DevicenameValueTextBox.Tag = _DevicenameErrorPicture;
			// Each value text box carries its matching error picture in Tag, one pair per field.
			_DepartmentValueTextBox.Tag = _DepartmentErrorPicture;
			_LocationValueTextBox.Tag = _LocationErrorPicture;

			// set the hints text
			string valid = "     '0..9', 'A..Z', 'a..z', '+', '-', '.' and space";
			// The hint repeats the characters in ValidChars and the password rule checked in
			// OnIdle, so changing either rule means changing this text too.
			string hint1 = "NOTE :\r\nDue the limited graphics capabilities in instrument only the following characters are allowed :\r\n" + valid;
			string hint2 = "\r\nFor password use 4 character ( 0..9 )";
			_HintsLabel.Text = hint1 + hint2;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#endregion
		#region public interface

		public string UserDevicename { get; set; }
		public string UserDepartment { get; set; }
		public string UserLocation { get; set; }
		public string UserPassword { get; set; }

		#endregion
		#region base class overrides

		protected override void OnEnterPage()
		{
			// the base class might need to do things...
			base.OnEnterPage ();

			// fill in the data items
			_DevicenameValueTextBox.Text = UserDevicename;
			// The User properties should be set before the page is entered; a null property shows
			// as an empty box.
			_DepartmentValueTextBox.Text = UserDepartment;
			_LocationValueTextBox.Text = UserLocation;
			_PasswordValueTextBox.Text = UserPassword;
		}

		protected override void OnIdle()
		{
			// the base class might need to do things...
			base.OnIdle ();

			// get the things
			bool deviceErr = _IsTextError (_DevicenameValueTextBox.Text);
			bool depErr = _IsTextError (_DepartmentValueTextBox.Text);
			bool locErr = _IsTextError (_LocationValueTextBox.Text);
			// A password passes only with exactly four characters, all digits: '0042' passes, '42'
			// fails the length test and '12a4' fails the digit test. Unlike the other three
			// fields, an empty password counts as an error.
			bool pwLenErr = (4 != _PasswordValueTextBox.Text.Length);				// exactly
			bool pwDgtErr = (!_PasswordValueTextBox.Text.ContainsCharacterOnly("0123456789"));
			bool pwErr = (pwLenErr || pwDgtErr);

			// set visibility of the error picture?
			_DevicenameErrorPicture.Visible = deviceErr;
			_DepartmentErrorPicture.Visible = depErr;
			_LocationErrorPicture.Visible = locErr;
			_PasswordErrorPicture.Visible = pwErr;

			// enable OK button?
			bool errexist = deviceErr || depErr || locErr || pwErr;
			// OK is enabled only when all four fields pass the checks above.
			Button0.Enabled = !errexist;

			// set hints text color
			_HintsLabel.ForeColor = errexist ? System.Drawing.Color.Red : System.Drawing.SystemColors.GrayText;
		}

		protected override void OnDialogButton(Button button, ref bool handled)
		{
		  try
		  {
			//------------------------
			// the 'Ok' button
			//
			if (button == Button0)
			{
				handled = true;

				// save the user settings
				UserDevicename = _DevicenameValueTextBox.Text;
				UserDepartment = _DepartmentValueTextBox.Text;
				UserLocation = _LocationValueTextBox.Text;
				UserPassword = _PasswordValueTextBox.Text;

				// close the dialog box
				CloseDialog (DialogResult.OK);
			}

			//-------------------------------
			// the 'Cancel' button
			//
			if (button == Button1)
			{
				handled = true;
				CloseDialog (DialogResult.Cancel);
			}
		  }
		  catch (Exception ex)
		  {
			// An exception while saving or closing is reported through the development message box
			// and not passed on to the caller.
			Norletec.Gui.MessageBox.Development (ex);
		  }
		}

		#endregion
		#region private stuff

		private bool _IsTextError(string text)
		{
			bool isvalid = text.ContainsCharacterOnly(ValidChars);				// true, if ok (valid or empty)
			// Empty text is never an error. Otherwise, any character outside ValidChars flags the
			// field, so 'Büro' or 'A_1' shows the error picture.
			return (!isvalid && !String.IsNullOrEmpty(text));					// error, if not valid and not empty
		}

		#endregion
		#region designer

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel _LayoutPanel;
		private System.Windows.Forms.TableLayoutPanel _ValueLayoutPanel;
		private System.Windows.Forms.Label _HintsLabel;
		private System.Windows.Forms.Label _LocationDescrLabel;
		private System.Windows.Forms.Label _DepartmentDescrLabel;
		private System.Windows.Forms.Label _DevicenameDescrLabel;
		private System.Windows.Forms.TextBox _DevicenameValueTextBox;
		private System.Windows.Forms.TextBox _DepartmentValueTextBox;
		private System.Windows.Forms.TextBox _LocationValueTextBox;
		private Norletec.Gui.ControlImageBox _LocationErrorPicture;
		private Norletec.Gui.ControlImageBox _DepartmentErrorPicture;
		private Norletec.Gui.ControlImageBox _DevicenameErrorPicture;
		private System.Windows.Forms.Label _PasswordDescrLabel;
		private System.Windows.Forms.TextBox _PasswordValueTextBox;
		private Norletec.Gui.ControlImageBox _PasswordErrorPicture;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogUserSettings));
			this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._ValueLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._LocationDescrLabel = new System.Windows.Forms.Label();
			this._DepartmentDescrLabel = new System.Windows.Forms.Label();
			this._DevicenameDescrLabel = new System.Windows.Forms.Label();
			this._DevicenameValueTextBox = new System.Windows.Forms.TextBox();
			this._DepartmentValueTextBox = new System.Windows.Forms.TextBox();
			this._LocationValueTextBox = new System.Windows.Forms.TextBox();
			this._LocationErrorPicture = new Norletec.Gui.ControlImageBox();
			this._DepartmentErrorPicture = new Norletec.Gui.ControlImageBox();
			this._DevicenameErrorPicture = new Norletec.Gui.ControlImageBox();
			this._HintsLabel = new System.Windows.Forms.Label();
			this._PasswordDescrLabel = new System.Windows.Forms.Label();
			this._PasswordValueTextBox = new System.Windows.Forms.TextBox();
			this._PasswordErrorPicture = new Norletec.Gui.ControlImageBox();
			this._LayoutPanel.SuspendLayout();
			this._ValueLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._LocationErrorPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._DepartmentErrorPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._DevicenameErrorPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._PasswordErrorPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// _LayoutPanel
			// 
			this._LayoutPanel.AutoSize = true;
			this._LayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._LayoutPanel.ColumnCount = 1;
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._LayoutPanel.Controls.Add(this._ValueLayoutPanel, 0, 0);
			this._LayoutPanel.Controls.Add(this._HintsLabel, 0, 1);
			this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._LayoutPanel.Location = new System.Drawing.Point(6, 42);
			this._LayoutPanel.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
			this._LayoutPanel.Name = "_LayoutPanel";
			this._LayoutPanel.Padding = new System.Windows.Forms.Padding(3, 12, 3, 6);
			this._LayoutPanel.RowCount = 2;
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.Size = new System.Drawing.Size(432, 217);
			this._LayoutPanel.TabIndex = 17;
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
			this._ValueLayoutPanel.Controls.Add(this._LocationDescrLabel, 1, 2);
			this._ValueLayoutPanel.Controls.Add(this._DepartmentDescrLabel, 1, 1);
			this._ValueLayoutPanel.Controls.Add(this._DevicenameDescrLabel, 1, 0);
			this._ValueLayoutPanel.Controls.Add(this._DevicenameValueTextBox, 2, 0);
			this._ValueLayoutPanel.Controls.Add(this._DepartmentValueTextBox, 2, 1);
			this._ValueLayoutPanel.Controls.Add(this._LocationValueTextBox, 2, 2);
			this._ValueLayoutPanel.Controls.Add(this._LocationErrorPicture, 3, 2);
			this._ValueLayoutPanel.Controls.Add(this._DepartmentErrorPicture, 3, 1);
			this._ValueLayoutPanel.Controls.Add(this._DevicenameErrorPicture, 3, 0);
			this._ValueLayoutPanel.Controls.Add(this._PasswordDescrLabel, 1, 4);
			this._ValueLayoutPanel.Controls.Add(this._PasswordValueTextBox, 2, 4);
			this._ValueLayoutPanel.Controls.Add(this._PasswordErrorPicture, 3, 4);
			this._ValueLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._ValueLayoutPanel.Location = new System.Drawing.Point(6, 18);
			this._ValueLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._ValueLayoutPanel.Name = "_ValueLayoutPanel";
			this._ValueLayoutPanel.RowCount = 5;
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
			this._ValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValueLayoutPanel.Size = new System.Drawing.Size(420, 124);
			this._ValueLayoutPanel.TabIndex = 19;
			// 
			// _LocationDescrLabel
			// 
			this._LocationDescrLabel.AutoSize = true;
			this._LocationDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._LocationDescrLabel.Location = new System.Drawing.Point(23, 62);
			this._LocationDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._LocationDescrLabel.Name = "_LocationDescrLabel";
			this._LocationDescrLabel.Size = new System.Drawing.Size(53, 14);
			this._LocationDescrLabel.TabIndex = 18;
			this._LocationDescrLabel.Text = "Location";
			// 
			// _DepartmentDescrLabel
			// 
			this._DepartmentDescrLabel.AutoSize = true;
			this._DepartmentDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._DepartmentDescrLabel.Location = new System.Drawing.Point(23, 34);
			this._DepartmentDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._DepartmentDescrLabel.Name = "_DepartmentDescrLabel";
			this._DepartmentDescrLabel.Size = new System.Drawing.Size(73, 14);
			this._DepartmentDescrLabel.TabIndex = 20;
			this._DepartmentDescrLabel.Text = "Department";
			// 
			// _DevicenameDescrLabel
			// 
			this._DevicenameDescrLabel.AutoSize = true;
			this._DevicenameDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._DevicenameDescrLabel.Location = new System.Drawing.Point(23, 6);
			this._DevicenameDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._DevicenameDescrLabel.Name = "_DevicenameDescrLabel";
			this._DevicenameDescrLabel.Size = new System.Drawing.Size(77, 14);
			this._DevicenameDescrLabel.TabIndex = 19;
			this._DevicenameDescrLabel.Text = "Device name";
			// 
			// _DevicenameValueTextBox
			// 
			this._DevicenameValueTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._DevicenameValueTextBox.Location = new System.Drawing.Point(106, 3);
			this._DevicenameValueTextBox.Name = "_DevicenameValueTextBox";
			this._DevicenameValueTextBox.Size = new System.Drawing.Size(240, 22);
			this._DevicenameValueTextBox.TabIndex = 22;
			// 
			// _DepartmentValueTextBox
			// 
			this._DepartmentValueTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._DepartmentValueTextBox.Location = new System.Drawing.Point(106, 31);
			this._DepartmentValueTextBox.Name = "_DepartmentValueTextBox";
			this._DepartmentValueTextBox.Size = new System.Drawing.Size(240, 22);
			this._DepartmentValueTextBox.TabIndex = 22;
			// 
			// _LocationValueTextBox
			// 
			this._LocationValueTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._LocationValueTextBox.Location = new System.Drawing.Point(106, 59);
			this._LocationValueTextBox.Name = "_LocationValueTextBox";
			this._LocationValueTextBox.Size = new System.Drawing.Size(240, 22);
			this._LocationValueTextBox.TabIndex = 22;
			// 
			// _LocationErrorPicture
			// 
			this._LocationErrorPicture.ControlImage = Norletec.Gui.ControlImages.Error;
			this._LocationErrorPicture.ControlImageSize = Norletec.Gui.ControlImageSize.Small;
			this._LocationErrorPicture.Image = ((System.Drawing.Image)(resources.GetObject("_LocationErrorPicture.Image")));
			this._LocationErrorPicture.Location = new System.Drawing.Point(352, 59);
			this._LocationErrorPicture.Name = "_LocationErrorPicture";
			this._LocationErrorPicture.Size = new System.Drawing.Size(22, 22);
			this._LocationErrorPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._LocationErrorPicture.TabIndex = 24;
			this._LocationErrorPicture.TabStop = false;
			// 
			// _DepartmentErrorPicture
			// 
			this._DepartmentErrorPicture.ControlImage = Norletec.Gui.ControlImages.Error;
			this._DepartmentErrorPicture.ControlImageSize = Norletec.Gui.ControlImageSize.Small;
			this._DepartmentErrorPicture.Image = ((System.Drawing.Image)(resources.GetObject("_DepartmentErrorPicture.Image")));
			this._DepartmentErrorPicture.Location = new System.Drawing.Point(352, 31);
			this._DepartmentErrorPicture.Name = "_DepartmentErrorPicture";
			this._DepartmentErrorPicture.Size = new System.Drawing.Size(22, 22);
			this._DepartmentErrorPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._DepartmentErrorPicture.TabIndex = 24;
			this._DepartmentErrorPicture.TabStop = false;
			// 
			// _DevicenameErrorPicture
			// 
			this._DevicenameErrorPicture.ControlImage = Norletec.Gui.ControlImages.Error;
			this._DevicenameErrorPicture.ControlImageSize = Norletec.Gui.ControlImageSize.Small;
			this._DevicenameErrorPicture.Image = ((System.Drawing.Image)(resources.GetObject("_DevicenameErrorPicture.Image")));
			this._DevicenameErrorPicture.Location = new System.Drawing.Point(352, 3);
			this._DevicenameErrorPicture.Name = "_DevicenameErrorPicture";
			this._DevicenameErrorPicture.Size = new System.Drawing.Size(22, 22);
			this._DevicenameErrorPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._DevicenameErrorPicture.TabIndex = 24;
			this._DevicenameErrorPicture.TabStop = false;
			// 
			// _HintsLabel
			// 
			this._HintsLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._HintsLabel, 3);
			this._HintsLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._HintsLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this._HintsLabel.Location = new System.Drawing.Point(6, 148);
			this._HintsLabel.Margin = new System.Windows.Forms.Padding(3);
			this._HintsLabel.Name = "_HintsLabel";
			this._HintsLabel.Size = new System.Drawing.Size(420, 52);
			this._HintsLabel.TabIndex = 8;
			this._HintsLabel.Text = "<hints>\r\n<hints>\r\n<hints>\r\n<hints>";
			// 
			// _PasswordDescrLabel
			// 
			this._PasswordDescrLabel.AutoSize = true;
			this._PasswordDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._PasswordDescrLabel.Location = new System.Drawing.Point(23, 102);
			this._PasswordDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._PasswordDescrLabel.Name = "_PasswordDescrLabel";
			this._PasswordDescrLabel.Size = new System.Drawing.Size(58, 14);
			this._PasswordDescrLabel.TabIndex = 18;
			this._PasswordDescrLabel.Text = "Password";
			// 
			// _PasswordValueTextBox
			// 
			this._PasswordValueTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._PasswordValueTextBox.Location = new System.Drawing.Point(106, 99);
			this._PasswordValueTextBox.Name = "_PasswordValueTextBox";
			this._PasswordValueTextBox.Size = new System.Drawing.Size(240, 22);
			this._PasswordValueTextBox.TabIndex = 22;
			// 
			// _PasswordErrorPicture
			// 
			this._PasswordErrorPicture.ControlImage = Norletec.Gui.ControlImages.Error;
			this._PasswordErrorPicture.ControlImageSize = Norletec.Gui.ControlImageSize.Small;
			this._PasswordErrorPicture.Image = ((System.Drawing.Image)(resources.GetObject("_PasswordErrorPicture.Image")));
			this._PasswordErrorPicture.Location = new System.Drawing.Point(352, 99);
			this._PasswordErrorPicture.Name = "_PasswordErrorPicture";
			this._PasswordErrorPicture.Size = new System.Drawing.Size(22, 22);
			this._PasswordErrorPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._PasswordErrorPicture.TabIndex = 24;
			this._PasswordErrorPicture.TabStop = false;
			// 
			// DialogUserSettings
			// 
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(444, 302);
			this.Controls.Add(this._LayoutPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HeadLine = "";
			this.MinimumSize = new System.Drawing.Size(450, 150);
			this.Name = "DialogUserSettings";
			this.Text = "DialogUserSettings";
			this.Controls.SetChildIndex(this._LayoutPanel, 0);
			this._LayoutPanel.ResumeLayout(false);
			this._LayoutPanel.PerformLayout();
			this._ValueLayoutPanel.ResumeLayout(false);
			this._ValueLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._LocationErrorPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._DepartmentErrorPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._DevicenameErrorPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._PasswordErrorPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
