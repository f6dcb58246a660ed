using System;
using System.Windows.Forms;
using Norletec.Gui;

namespace Spid2.Gui
{
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class MainForm : MainFormBase
	{
		#region constructor / destructor

		public MainForm()
		{
			// required by designer
			InitializeComponent ();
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
		#region event handlers

		/// <summary>
		/// The base load work runs before OpenPage (null), once per load.
		/// </summary>
		protected override void OnLoad(System.EventArgs e)
		{
			// the base class might need to do things...
			base.OnLoad (e);

			// the instrument commands, below the pages
			SideBar.AddItem ("Connect instrument", new Action (() => PageDeviceBase.ConnectInstrument (this)));
			SideBar.AddItem ("Write to instrument", new Action (() => PageDeviceBase.SaveInstrument (this)));

			// open default page
			OpenPage (null);
		}

		/// <summary>
		/// The base handling runs first; here only string tags count as page items, and this
		/// override does nothing further with them.
		/// </summary>
		protected override void OnSidebarItemClick(Norletec.Gui.SideBar.ItemClickEventArgs e)
		{
			// the base class might need to do things...
			base.OnSidebarItemClick (e);

		  try
		  {
			// stop, if we are not clicked on a page item
			if (!(e.Tag is string))
			{
				return;
			}
		  }
		  catch (Exception ex)
		  {
			// Exceptions are reported here rather than rethrown.
			Norletec.Gui.MessageBox.Development (ex);
		  }
		}

		#endregion
		#region designer

		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// MainForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Name = "MainForm";
			this.ShowSideBar = true;
			this.ResumeLayout(false);
		}

		#endregion
	}
}
