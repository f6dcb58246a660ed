using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Gui
{
	/// <summary>
	/// The main window: the side bar listing the added pages and the open page beside it.
	/// Loading the window reads the settings of every page from Program.Config, closing it
	/// writes them back.
	/// </summary>
	public class MainFormBase : Form
	{
		private readonly SideBar _SideBar;
		private readonly Panel _PageHost;
		private readonly List<PageBase> _Pages = new List<PageBase>();
		private PageBase _ActivePage;

		public MainFormBase()
		{
			// The forms are laid out for Tahoma 8.25; controls without a font of their own inherit it.
			Font = new Font("Tahoma", 8.25F);
			Text = Program.Title;
			Icon = Program.Icon;
			StartPosition = FormStartPosition.CenterScreen;

			_PageHost = new Panel();
			_PageHost.Dock = DockStyle.Fill;

			_SideBar = new SideBar();
			_SideBar.Dock = DockStyle.Left;
			_SideBar.ItemClick += delegate(object sender, SideBar.ItemClickEventArgs e)
			{
				OnSidebarItemClick(e);
			};

			// The filled host goes first so it is docked last, into the space the others leave.
			Controls.Add(_PageHost);
			Controls.Add(_SideBar);
		}

		/// <summary>
		/// The side bar; besides the page items it may hold plain items, whose clicks only reach
		/// OnSidebarItemClick.
		/// </summary>
		protected SideBar SideBar
		{
			get { return _SideBar; }
		}

		public bool ShowSideBar
		{
			get { return _SideBar.Visible; }
			set { _SideBar.Visible = value; }
		}

		/// <summary>
		/// Adds the page with an item in the side bar; the item's tag is the page's key (a string).
		/// </summary>
		public void AddPage(PageBase page)
		{
			page.Dock = DockStyle.Fill;
			page.Visible = false;
			_Pages.Add(page);
			_PageHost.Controls.Add(page);
			_SideBar.AddItem(page.Title, _PageKey(page));
		}

		/// <summary>
		/// Leaves the open page and opens the given one; null
		/// opens the first page added.
		/// </summary>
		public void OpenPage(PageBase page)
		{
			if (null == page)
			{
				if (0 == _Pages.Count)
				{
					return;
				}
				page = _Pages[0];
			}
			if (page == _ActivePage)
			{
				return;
			}

			if (null != _ActivePage)
			{
				PageBase left = _ActivePage;
				_ActivePage = null;
				left.LeavePage();
				left.Visible = false;
			}

			page.Visible = true;
			page.BringToFront();
			_SideBar.SelectItem(_PageKey(page));
			page.EnterPage();
			_ActivePage = page;
		}

		/// <summary>
		/// A click on a side bar item: an item whose tag is a page key opens that page, one whose
		/// tag is an Action runs it.
		/// </summary>
		protected virtual void OnSidebarItemClick(SideBar.ItemClickEventArgs e)
		{
			Action action = e.Tag as Action;
			if (null != action)
			{
				action();
				return;
			}
			PageBase page = _Pages.Find(one => Equals(_PageKey(one), e.Tag));
			if (null != page)
			{
				OpenPage(page);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			if (!DesignMode)
			{
				_Config(ReadWriteMode.Read);
				Application.Idle += _Application_Idle;
			}
			base.OnLoad(e);
		}

		/// <summary>
		/// The open page is left and all settings are written to Program.Config.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (e.Cancel)
			{
				return;
			}

			Application.Idle -= _Application_Idle;
			if (null != _ActivePage)
			{
				PageBase left = _ActivePage;
				_ActivePage = null;
				left.LeavePage();
			}
			_Config(ReadWriteMode.Write);
		}

		private void _Application_Idle(object sender, EventArgs e)
		{
			if (null != _ActivePage)
			{
				_ActivePage.Idle();
			}
		}

		private void _Config(ReadWriteMode mode)
		{
			foreach (PageBase page in _Pages)
			{
				page.Config(mode);
			}
		}

		private static string _PageKey(PageBase page)
		{
			return page.GetType().FullName;
		}
	}
}
