using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Ionic.Zip;

namespace Norletec.Instruments.Response
{
	/// <summary>
	/// A list of responses, read from and written to response files (plain XML or the zip that
	/// holds it) and the instrument's response file.
	/// File XML: &lt;responselist&gt;&lt;item&gt;&lt;ident/&gt;&lt;description/&gt;&lt;display/&gt;&lt;factor/&gt;&lt;/item&gt;...&lt;/responselist&gt;.
	/// </summary>
	public class ResponseList : List<ResponseItem>
	{
		private const string FileRootName = "responselist";
		private const string DeviceRootName = "root";
		private const string DeviceListName = "response";
		private const string ItemName = "item";
		private const string ZipEntryName = "response.xml";

		/// <summary>
		/// File dialog filter for response files.
		/// </summary>
		public static string FileFilterCrypted
		{
			get { return "Response files (*.response)|*.response"; }
		}

		/// <summary>
		/// File dialog filter for response files and any other file.
		/// </summary>
		public static string FileFilterAll
		{
			get { return "Response files (*.response)|*.response|All files (*.*)|*.*"; }
		}

		public ResponseList()
		{
			FileFormat = ResponseFileFormats.Crypted;
		}

		/// <summary>
		/// A list holding the one item.
		/// </summary>
		public ResponseList(ResponseItem item)
			: this()
		{
			Add(item);
		}

		/// <summary>
		/// The format Save writes.
		/// </summary>
		public ResponseFileFormats FileFormat { get; set; }

		/// <summary>
		/// True if every item is valid.
		/// </summary>
		public bool IsValid
		{
			get { return TrueForAll(item => item.IsValid); }
		}

		#region create

		/// <summary>
		/// Reads a response file, either format.
		/// </summary>
		public static ResponseList Create(string path)
		{
			if (!ZipFile.IsZipFile(path))
			{
				return CreateFromXmlText(File.ReadAllText(path, Encoding.UTF8));
			}
			using (ZipFile zip = ZipFile.Read(path))
			using (var stream = new MemoryStream())
			{
				zip[ZipEntryName].Extract(stream);
				return CreateFromXmlText(Encoding.UTF8.GetString(stream.ToArray()));
			}
		}

		/// <summary>
		/// Reads the file XML text.
		/// </summary>
		public static ResponseList CreateFromXmlText(string xml)
		{
			return _Parse(xml, FileRootName);
		}

		/// <summary>
		/// Reads the list from the text of the instrument's response file.
		/// </summary>
		public static ResponseList CreateFromDeviceXml(DeviceXmlFile file)
		{
			return _Parse(file.Text, DeviceRootName + "/" + DeviceListName);
		}

		private static ResponseList _Parse(string xml, string listpath)
		{
			var document = new XmlDocument();
			document.LoadXml(xml);
			XmlNode listnode = document.SelectSingleNode("/" + listpath);
			if (null == listnode)
			{
				throw new NorletecException("No response list found (" + listpath + ")");
			}

			var list = new ResponseList();
			foreach (XmlNode node in listnode.SelectNodes(ItemName))
			{
				list.Add(new ResponseItem(
					_ReadText(node, "ident"),
					_ReadText(node, "description"),
					_ReadText(node, "display"),
					_ReadText(node, "factor")));
			}
			return list;
		}

		private static string _ReadText(XmlNode item, string name)
		{
			XmlNode node = item.SelectSingleNode(name);
			return (null == node) ? String.Empty : node.InnerText;
		}

		#endregion
		#region save

		/// <summary>
		/// Writes the list in the format FileFormat names.
		/// </summary>
		public void Save(string path)
		{
			if (ResponseFileFormats.Xml == FileFormat)
			{
				File.WriteAllText(path, ToXmlText(), new UTF8Encoding(false));
			}
			else
			{
				SaveToZip(path);
			}
		}

		/// <summary>
		/// Writes a zip holding the file XML text.
		/// </summary>
		public void SaveToZip(string path)
		{
			using (var zip = new ZipFile())
			{
				zip.AddEntry(ZipEntryName, ToXmlText(), new UTF8Encoding(false));
				zip.Save(path);
			}
		}

		/// <summary>
		/// Puts the list into the instrument's response file (in memory; the file is written to
		/// the instrument by its Save).
		/// </summary>
		public void SaveToDeviceXml(DeviceXmlFile file)
		{
			file.Text = ToDeviceXmlText();
		}

		/// <summary>
		/// The text of the instrument's response file, without white space.
		/// </summary>
		public string ToDeviceXmlText()
		{
			// format: <root><response><item><ident>..</ident><description>..</description><display>..</display><factor>..</factor></item>...</response></root>
			var settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = true;
			settings.Indent = false;
			var text = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(text, settings))
			{
				writer.WriteStartElement(DeviceRootName);
				writer.WriteStartElement(DeviceListName);
				_WriteItems(writer);
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			return text.ToString();
		}

		/// <summary>
		/// The file XML text (indented, with declaration).
		/// </summary>
		private string ToXmlText()
		{
			var settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.Encoding = new UTF8Encoding(false);
			using (var stream = new MemoryStream())
			{
				using (XmlWriter writer = XmlWriter.Create(stream, settings))
				{
					writer.WriteStartElement(FileRootName);
					_WriteItems(writer);
					writer.WriteEndElement();
				}
				return Encoding.UTF8.GetString(stream.ToArray());
			}
		}

		private void _WriteItems(XmlWriter writer)
		{
			foreach (ResponseItem item in this)
			{
				writer.WriteStartElement(ItemName);
				writer.WriteElementString("ident", item.Ident);
				writer.WriteElementString("description", item.Description);
				writer.WriteElementString("display", item.Display);
				writer.WriteElementString("factor", item.Factor);
				writer.WriteEndElement();
			}
		}

		#endregion
		#region search

		/// <summary>
		/// Appends the items of the other list whose ident is not in this list yet.
		/// </summary>
		public void AddSafe(ResponseList other)
		{
			foreach (ResponseItem item in other)
			{
				if (!ContainsIdent(item.Ident))
				{
					Add(item);
				}
			}
		}

		/// <summary>
		/// The first item with the ident, or null.
		/// </summary>
		public ResponseItem FindByIdent(string ident)
		{
			return Find(item => item.Ident == ident);
		}

		/// <summary>
		/// The first item with the ident of the given item, or null (also for no item).
		/// </summary>
		public ResponseItem FindByIdent(ResponseItem item)
		{
			return (null == item) ? null : FindByIdent(item.Ident);
		}

		public bool ContainsIdent(string ident)
		{
			return null != FindByIdent(ident);
		}

		/// <summary>
		/// True if an item with equal content is in the list.
		/// </summary>
		public bool ContainsItem(ResponseItem item)
		{
			return Exists(one => one.Equals(item));
		}

		#endregion
	}
}
