using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Gui
{
	/// <summary>
	/// A page of the main window (MainFormBase); its title (made from the class name) is shown in
	/// the side bar. The main window calls OnConfig when it loads and closes, OnEnterPage and
	/// OnLeavePage when the page is opened and left, and OnIdle while the
	/// page is open.
	/// </summary>
	public class PageBase : UserControl
	{
		public PageBase()
		{
			Padding = new Padding(6, 12, 6, 6);
		}

		/// <summary>
		/// The page's title, made from its class name.
		/// </summary>
		internal string Title
		{
			get { return GuiResources.Title(GetType()); }
		}

		#region page lifecycle

		/// <summary>
		/// Called when the page is opened.
		/// </summary>
		protected virtual void OnEnterPage()
		{
		}

		/// <summary>
		/// Called when the page is left: another page is opened or the window closes.
		/// </summary>
		protected virtual void OnLeavePage()
		{
		}

		/// <summary>
		/// Called repeatedly while the page is open and the program is idle.
		/// </summary>
		protected virtual void OnIdle()
		{
		}

		/// <summary>
		/// Reads (when the window loads) or writes (when it closes) the page's settings; config
		/// works inside the page's own section xsection.
		/// </summary>
		protected virtual void OnConfig(XmlConfig config, ReadWriteMode mode, string xsection)
		{
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			// Under Mono a link label in a table row draws and hit-tests no link when a glyph of its
			// text comes from a taller fallback font (the bullet of the pages' "change" links), and
			// it moves the link of a right-aligned label out of sight. Top-left, with the bottom
			// margin as room, the links show.
			if (null != System.Type.GetType("Mono.Runtime"))
			{
				_FitLinks(this);
			}
		}

		private static void _FitLinks(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				if (control is LinkLabel && parent is TableLayoutPanel)
				{
					control.Margin = new Padding(control.Margin.Left, control.Margin.Top, control.Margin.Right, 0);
					((LinkLabel)control).TextAlign = ContentAlignment.TopLeft;
				}
				_FitLinks(control);
			}
		}

		internal void EnterPage()
		{
			OnEnterPage();
		}

		internal void LeavePage()
		{
			OnLeavePage();
		}

		internal void Idle()
		{
			OnIdle();
		}

		internal void Config(ReadWriteMode mode)
		{
			string xsection = GuiResources.ConfigSection(GetType());
			OnConfig(Program.Config.GetSection(xsection), mode, xsection);
		}

		#endregion
		#region resources

		/// <summary>
		/// The image embedded in the page's assembly whose resource name ends with "." + name, or
		/// null.
		/// </summary>
		protected Image LoadImage(string name)
		{
			return GuiResources.LoadImage(GetType().Assembly, name);
		}

		#endregion
	}
}
