using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Spid2.Gui.Tests
{
	/// <summary>
	/// C1: the Control Center's main window built as Startup builds it.
	/// </summary>
	public class ControlCenterStartTests
	{
		private const string EditSection = "Spid2.Gui.PageResponseFileEdit";

		[Fact]
		public void SidebarOpensEveryPageAndClosingWritesTheSettingsTheNextStartReads()
		{
			string home = Path.Combine(Path.GetTempPath(), "spid2-gui-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
			try
			{
				string settings = Path.Combine(Norletec.Program.UserFolder, "Settings.xml");

				_StartOpenAllPagesAndClose();
				Assert.True(File.Exists(settings));
				string defaultPath = _ReadResponsePath(settings);
				Assert.True(File.Exists(defaultPath));

				// The next start must read the stored path (and write it back on closing).
				string otherPath = Path.Combine(home, "Other.response");
				File.Copy(defaultPath, otherPath);
				_WriteResponsePath(settings, otherPath);

				_StartOpenAllPagesAndClose();
				Assert.Equal(otherPath, _ReadResponsePath(settings));
			}
			finally
			{
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
				Directory.Delete(home, true);
			}
		}

		/// <summary>
		/// Startup's steps, with the sidebar clicked for every page instead of Application.Run.
		/// </summary>
		private static void _StartOpenAllPagesAndClose()
		{
			Norletec.Common.Library.Initialize();
			Norletec.Gui.Library.Initialize();
			Norletec.Instruments.Library.Initialize();
			Spid2.Gui.Library.Initialize();
			Norletec.Program.Config.LoadProgramDefault();
			Type startup = Type.GetType("Spid2.ControlCenter.Startup, Spid2ControlCenter", true);
			startup.GetMethod("_SetProgramGlobals", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

			var frm = new Spid2.Gui.MainForm();
			var pages = new Norletec.Gui.PageBase[]
			{
				new Spid2.Gui.PageSettings(),
				new Spid2.Gui.PageResponse(),
				new Spid2.Gui.PageResponseFileEdit(),
				new Spid2.Gui.PageService(),
			};
			foreach (var page in pages)
			{
				frm.AddPage(page);
			}
			frm.Show();
			Application.DoEvents();
			Assert.True(pages[0].Visible);

			Norletec.Gui.SideBar sidebar = frm.Controls.OfType<Norletec.Gui.SideBar>().Single();
			MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (var page in Enumerable.Reverse(pages))
			{
				Control item = sidebar.Controls.Cast<Control>().Single(one => page.GetType().FullName.Equals(one.Tag));
				onClick.Invoke(item, new object[] { EventArgs.Empty });
				Application.DoEvents();
				Assert.All(pages, one => Assert.Equal(one == page, one.Visible));
			}

			frm.Close();
			Application.DoEvents();
			Norletec.Program.Config.SaveFile();
		}

		private static XmlElement _ResponsePathElement(XmlDocument doc)
		{
			return (XmlElement)doc.SelectSingleNode("/config/section[@name='" + EditSection + "']/value[@key='responsepath']");
		}

		private static string _ReadResponsePath(string settings)
		{
			var doc = new XmlDocument();
			doc.Load(settings);
			return _ResponsePathElement(doc).InnerText;
		}

		private static void _WriteResponsePath(string settings, string path)
		{
			var doc = new XmlDocument();
			doc.Load(settings);
			_ResponsePathElement(doc).InnerText = path;
			doc.Save(settings);
		}
	}
}
