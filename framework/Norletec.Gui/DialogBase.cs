using System;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Gui
{
	/// <summary>
	/// A modal dialog with a head line on top and a button bar at the bottom (Button0 OK, Button1
	/// Cancel); shown with ShowDialog. When it loads it
	/// reads its settings (OnConfig) and enters the page (OnEnterPage), then OnIdle runs while it is
	/// open; a bar button goes to OnDialogButton; when it closes it leaves the page (OnLeavePage)
	/// and writes its settings.
	/// </summary>
	public class DialogBase : Form
	{
		private readonly Label _HeadLabel;
		private readonly Button _Button0;
		private readonly Button _Button1;
		private string _HeadLine = String.Empty;
		private bool _Entered;

		public DialogBase()
		{
			// The forms are laid out for Tahoma 8.25; controls without a font of their own inherit it.
			Font = new Font("Tahoma", 8.25F);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Padding = new Padding(6, 0, 6, 0);

			_HeadLabel = new Label();
			_HeadLabel.Dock = DockStyle.Top;
			_HeadLabel.Height = 42;
			_HeadLabel.TextAlign = ContentAlignment.MiddleLeft;
			_HeadLabel.Font = new Font(Font.FontFamily, 11.0f, FontStyle.Bold);
			_HeadLabel.ForeColor = Color.SteelBlue;

			var buttonBar = new FlowLayoutPanel();
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 40;
			buttonBar.FlowDirection = FlowDirection.RightToLeft;
			buttonBar.Padding = new Padding(0, 6, 0, 0);

			// Right to left: Cancel, OK.
			_Button1 = _AddButton(buttonBar, "Cancel");
			_Button0 = _AddButton(buttonBar, "OK");

			Controls.Add(_HeadLabel);
			Controls.Add(buttonBar);
		}

		#region buttons

		/// <summary>
		/// The OK button.
		/// </summary>
		public Button Button0
		{
			get { return _Button0; }
		}

		/// <summary>
		/// The Cancel button.
		/// </summary>
		public Button Button1
		{
			get { return _Button1; }
		}

		/// <summary>
		/// Called for a click on a bar button. Set handled to true to stop the default: Button0
		/// closes with OK, Button1 with Cancel.
		/// </summary>
		protected virtual void OnDialogButton(Button button, ref bool handled)
		{
		}

		/// <summary>
		/// Closes the dialog with the result; ShowDialog returns it.
		/// </summary>
		public void CloseDialog(DialogResult result)
		{
			DialogResult = result;
		}

		private Button _AddButton(FlowLayoutPanel bar, string text)
		{
			var button = new Button();
			button.Text = text;
			button.Size = new Size(80, 25);
			button.UseVisualStyleBackColor = true;
			button.Click += _Button_Click;
			bar.Controls.Add(button);
			return button;
		}

		private void _Button_Click(object sender, EventArgs e)
		{
			var button = (Button)sender;
			bool handled = false;
			OnDialogButton(button, ref handled);
			if (handled)
			{
				return;
			}
			if (button == _Button0)
			{
				CloseDialog(DialogResult.OK);
			}
			else if (button == _Button1)
			{
				CloseDialog(DialogResult.Cancel);
			}
		}

		#endregion
		#region size

		/// <summary>
		/// Always false: the dialog keeps the size its designer gave it. (Mono sizes an auto-sized
		/// form by its top-docked controls to no width at all.)
		/// </summary>
		public override bool AutoSize
		{
			get { return false; }
			set { }
		}

		#endregion
		#region head line

		/// <summary>
		/// The text at the top of the dialog; when empty the title made from the class name is
		/// shown.
		/// </summary>
		public string HeadLine
		{
			get { return _HeadLine; }
			set
			{
				_HeadLine = value ?? String.Empty;
				_HeadLabel.Text = String.IsNullOrEmpty(_HeadLine) ? GuiResources.Title(GetType()) : _HeadLine;
			}
		}

		#endregion
		#region page lifecycle

		/// <summary>
		/// Called once when the dialog loads, after OnConfig has read the settings and after the
		/// caller has set the dialog's properties.
		/// </summary>
		protected virtual void OnEnterPage()
		{
		}

		/// <summary>
		/// Called once when the dialog closes.
		/// </summary>
		protected virtual void OnLeavePage()
		{
		}

		/// <summary>
		/// Called repeatedly while the dialog is open and the program is idle.
		/// </summary>
		protected virtual void OnIdle()
		{
		}

		/// <summary>
		/// Reads (on load) or writes (on close) the dialog's settings; config works inside the
		/// dialog's own section xsection.
		/// </summary>
		protected virtual void OnConfig(XmlConfig config, ReadWriteMode mode, string xsection)
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			if (!DesignMode)
			{
				_HeadLabel.Text = String.IsNullOrEmpty(_HeadLine) ? GuiResources.Title(GetType()) : _HeadLine;
				// The designer leaves the class name as caption; then the head line is used.
				if (String.IsNullOrEmpty(Text) || Text == GetType().Name)
				{
					Text = _HeadLabel.Text;
				}

				_Config(ReadWriteMode.Read);
				OnEnterPage();
				_Entered = true;
				Application.Idle += _Application_Idle;
			}
			base.OnLoad(e);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (_Entered)
			{
				_Entered = false;
				Application.Idle -= _Application_Idle;
				OnLeavePage();
				_Config(ReadWriteMode.Write);
			}
			base.OnFormClosed(e);
		}

		private void _Application_Idle(object sender, EventArgs e)
		{
			OnIdle();
		}

		private void _Config(ReadWriteMode mode)
		{
			string xsection = GuiResources.ConfigSection(GetType());
			OnConfig(Program.Config.GetSection(xsection), mode, xsection);
		}

		#endregion
		#region resources

		/// <summary>
		/// The image embedded in the dialog's assembly whose resource name ends with "." + name, or
		/// null.
		/// </summary>
		protected Image LoadImage(string name)
		{
			return GuiResources.LoadImage(GetType().Assembly, name);
		}

		/// <summary>
		/// The dialog's string for the key. The dialogs' strings are resources of their own that
		/// this tree does not hold, so the key itself answers.
		/// </summary>
		protected string LoadString(string key)
		{
			return key;
		}

		#endregion
	}
}
