using System;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace Spid2.Gui.Tests
{
	/// <summary>
	/// The Control Center's main window built as Startup builds it.
	/// </summary>
	public class ControlCenterStartTests
	{
		private const string EditSection = "Spid2.Gui.PageResponseFileEdit";

		[Fact]
		public void SidebarOpensEveryPageAndClosingWritesTheSettingsTheNextStartReads()
		{
			string home = Path.Combine(Path.GetTempPath(), "spid2-gui-" + Guid.NewGuid().ToString("N"));
			try
			{
				string settings = _StartOpenAllPagesAndClose(home);
				Assert.True(File.Exists(settings));
				string defaultPath = _ReadResponsePath(settings);
				Assert.True(File.Exists(defaultPath));

				// The next start must read the stored path (and write it back on closing).
				string otherPath = Path.Combine(home, "Other.response");
				File.Copy(defaultPath, otherPath);
				_WriteResponsePath(settings, otherPath);

				_StartOpenAllPagesAndClose(home);
				Assert.Equal(otherPath, _ReadResponsePath(settings));
			}
			finally
			{
				Directory.Delete(home, true);
			}
		}

		/// <summary>
		/// Startup's steps, with the sidebar clicked for every page instead of Application.Run;
		/// returns the settings file.
		/// </summary>
		private static string _StartOpenAllPagesAndClose(string home)
		{
			using (var cc = new ControlCenter(home))
			{
				Assert.True(cc.Pages[0].Visible);
				foreach (var page in Enumerable.Reverse(cc.Pages))
				{
					cc.ClickSidebar(page.GetType().FullName);
					Assert.All(cc.Pages, one => Assert.Equal(one == page, one.Visible));
				}
				cc.Form.Close();
				Norletec.Program.Config.SaveFile();
				return Path.Combine(Norletec.Program.UserFolder, "Settings.xml");
			}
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
