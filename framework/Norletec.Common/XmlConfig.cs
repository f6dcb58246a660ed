using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Norletec
{
	/// <summary>
	/// Settings kept in an XML file:
	/// &lt;config&gt;&lt;section name="..."&gt;&lt;value key="..."&gt;text&lt;/value&gt;...&lt;/section&gt;...&lt;/config&gt;.
	/// GetSection gives a view whose Access calls work inside one section (one per form or page).
	/// </summary>
	public class XmlConfig
	{
		private const string FileName = "Settings.xml";

		private XmlDocument _Document;
		private string _Path;
		private readonly XmlConfig _Root;
		private readonly string _Section;

		public XmlConfig()
		{
			_Root = this;
			_Document = new XmlDocument();
			_Document.AppendChild(_Document.CreateElement("config"));
		}

		private XmlConfig(XmlConfig root, string section)
		{
			_Root = root;
			_Section = section;
		}

		/// <summary>
		/// Loads the program's settings file in the user folder; with no file the settings start
		/// empty. SaveFile writes to that file.
		/// </summary>
		public void LoadProgramDefault()
		{
			string path = Path.Combine(Program.UserFolder, FileName);
			var document = new XmlDocument();
			if (File.Exists(path))
			{
				document.Load(path);
			}
			else
			{
				document.AppendChild(document.CreateElement("config"));
			}
			_Root._Document = document;
			_Root._Path = path;
		}

		/// <summary>
		/// Writes the settings to the file LoadProgramDefault read (or would have read).
		/// </summary>
		public void SaveFile()
		{
			_Root._Document.Save(_Root._Path);
		}

		/// <summary>
		/// A view of this config whose values lie in the named section.
		/// </summary>
		public XmlConfig GetSection(string xsection)
		{
			return new XmlConfig(_Root, xsection);
		}

		/// <summary>
		/// Read: sets value to the stored text if the key is stored, else leaves it as it is.
		/// Write: stores value.
		/// </summary>
		public void Access(ReadWriteMode mode, string key, ref string value)
		{
			if (ReadWriteMode.Read == mode)
			{
				XmlElement element = _FindValue(key, false);
				if (null != element)
				{
					value = element.InnerText;
				}
			}
			else
			{
				_FindValue(key, true).InnerText = value ?? String.Empty;
			}
		}

		/// <summary>
		/// Read: sets the check box's Checked from the stored value if the key is stored. Write:
		/// stores Checked.
		/// </summary>
		public void Access(ReadWriteMode mode, string key, CheckBox control)
		{
			string value = control.Checked.ToString();
			Access(mode, key, ref value);
			if (ReadWriteMode.Read == mode)
			{
				control.Checked = Boolean.Parse(value);
			}
		}

		private XmlElement _FindValue(string key, bool create)
		{
			XmlDocument document = _Root._Document;
			XmlElement parent = document.DocumentElement;
			if (null != _Section)
			{
				XmlElement section = _FindChild(parent, "section", "name", _Section);
				if (null == section)
				{
					if (!create)
					{
						return null;
					}
					section = document.CreateElement("section");
					section.SetAttribute("name", _Section);
					parent.AppendChild(section);
				}
				parent = section;
			}

			XmlElement element = _FindChild(parent, "value", "key", key);
			if (null == element && create)
			{
				element = document.CreateElement("value");
				element.SetAttribute("key", key);
				parent.AppendChild(element);
			}
			return element;
		}

		private static XmlElement _FindChild(XmlElement parent, string name, string attribute, string value)
		{
			foreach (XmlNode node in parent.ChildNodes)
			{
				var element = node as XmlElement;
				if (null != element && name == element.Name && value == element.GetAttribute(attribute))
				{
					return element;
				}
			}
			return null;
		}
	}
}
