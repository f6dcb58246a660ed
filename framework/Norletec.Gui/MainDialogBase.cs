using System;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Gui
{
	/// <summary>
	/// A main window that is a single page: a head line with the About and Options links on top, the
	/// window's own controls below and a status line at the bottom. When it loads it reads its
	/// settings (OnConfig) and enters the page (OnEnterPage), then OnIdle runs while it is open; it
	/// closes only if CanLeavePage allows, and then writes its settings.
	/// </summary>
	public class MainDialogBase : Form
	{
		private readonly Label _HeadLabel;
		private readonly LinkLabel _AboutLink;
		private readonly LinkLabel _OptionsLink;
		private readonly ToolStripStatusLabel _StatusLabel;
		private string _HeadLine = String.Empty;
		private bool _ShowAboutLink;
		private bool _ShowOptionsLink;
		private bool _Entered;

		public MainDialogBase()
		{
			// The forms are laid out for Tahoma 8.25; controls without a font of their own inherit it.
			Font = new Font("Tahoma", 8.25F);
			StartPosition = FormStartPosition.CenterScreen;

			_AboutLink = _CreateLink("About");
			_AboutLink.LinkClicked += _AboutLink_LinkClicked;
			_OptionsLink = _CreateLink("Options");
			_OptionsLink.LinkClicked += _OptionsLink_LinkClicked;

			var links = new FlowLayoutPanel();
			links.Dock = DockStyle.Right;
			links.AutoSize = true;
			links.FlowDirection = FlowDirection.RightToLeft;
			links.Padding = new Padding(0, 6, 6, 0);
			links.Controls.Add(_AboutLink);
			links.Controls.Add(_OptionsLink);

			_HeadLabel = new Label();
			_HeadLabel.Dock = DockStyle.Fill;
			_HeadLabel.Padding = new Padding(6, 0, 0, 0);
			_HeadLabel.TextAlign = ContentAlignment.MiddleLeft;
			_HeadLabel.Font = new Font(Font.FontFamily, 14.0f, FontStyle.Bold);
			_HeadLabel.ForeColor = Color.SteelBlue;

			// The window's own controls start below this 55 pixel head.
			var head = new Panel();
			head.Dock = DockStyle.Top;
			head.Height = 55;
			head.Controls.Add(_HeadLabel);
			head.Controls.Add(links);

			_StatusLabel = new ToolStripStatusLabel();
			var statusStrip = new StatusStrip();
			statusStrip.SizingGrip = false;
			statusStrip.Items.Add(_StatusLabel);

			Controls.Add(head);
			Controls.Add(statusStrip);
		}

		#region frame

		/// <summary>
		/// The text of the head; when empty the window's caption is shown.
		/// </summary>
		public string HeadLine
		{
			get { return _HeadLine; }
			set
			{
				_HeadLine = value ?? String.Empty;
				_HeadLabel.Text = String.IsNullOrEmpty(_HeadLine) ? Text : _HeadLine;
			}
		}

		/// <summary>
		/// The text of the status line; null clears it.
		/// </summary>
		public string StatusText
		{
			get { return _StatusLabel.Text; }
			set { _StatusLabel.Text = value; }
		}

		/// <summary>
		/// Shows the About link in the head.
		/// </summary>
		public bool ShowAboutLink
		{
			get { return _ShowAboutLink; }
			set
			{
				_ShowAboutLink = value;
				_AboutLink.Visible = value;
			}
		}

		/// <summary>
		/// Shows the Options link in the head.
		/// </summary>
		public bool ShowOptionsLink
		{
			get { return _ShowOptionsLink; }
			set
			{
				_ShowOptionsLink = value;
				_OptionsLink.Visible = value;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			_HeadLabel.Text = String.IsNullOrEmpty(_HeadLine) ? Text : _HeadLine;
		}

		private void _AboutLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			MessageBox.Info(Program.Title + "\r\nVersion " + Program.ProductVersion.Format());
		}

		private void _OptionsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			MessageBox.NotImplemented();
		}

		private static LinkLabel _CreateLink(string text)
		{
			var link = new LinkLabel();
			link.Text = text;
			link.AutoSize = true;
			link.LinkColor = Color.SteelBlue;
			link.ActiveLinkColor = Color.SteelBlue;
			link.VisitedLinkColor = Color.SteelBlue;
			link.Visible = false;
			return link;
		}

		#endregion
		#region page lifecycle

		/// <summary>
		/// Called once when the window loads, after OnConfig has read the settings.
		/// </summary>
		protected virtual void OnEnterPage()
		{
		}

		/// <summary>
		/// False keeps the window open when it is asked to close.
		/// </summary>
		protected virtual bool CanLeavePage()
		{
			return true;
		}

		/// <summary>
		/// Called repeatedly while the window is open and the program is idle.
		/// </summary>
		protected virtual void OnIdle()
		{
		}

		/// <summary>
		/// Reads (on load) or writes (on closing) the window's settings; config works inside the
		/// window's own section xsection.
		/// </summary>
		protected virtual void OnConfig(XmlConfig config, ReadWriteMode mode, string xsection)
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			if (!DesignMode)
			{
				_Config(ReadWriteMode.Read);
				OnEnterPage();
				_Entered = true;
				Application.Idle += _Application_Idle;
			}
			base.OnLoad(e);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (_Entered && !CanLeavePage())
			{
				e.Cancel = true;
			}
			base.OnFormClosing(e);
			if (e.Cancel || !_Entered)
			{
				return;
			}

			_Entered = false;
			Application.Idle -= _Application_Idle;
			_Config(ReadWriteMode.Write);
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
		/// The image embedded in the window's assembly whose resource name ends with "." + name, or
		/// null.
		/// </summary>
		protected Image LoadImage(string name)
		{
			return GuiResources.LoadImage(GetType().Assembly, name);
		}

		#endregion
	}
}
