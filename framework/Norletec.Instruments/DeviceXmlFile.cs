namespace Norletec.Instruments
{
    using System.Globalization;
    using System.Xml;

    /// <summary>
    /// In-memory copy of a named XML file on the instrument. Keys are paths below the root element
    /// "root", with '/' between levels, e.g. "alarm/level0" or "curloop.calib".
    /// </summary>
    public class DeviceXmlFile
    {
        private const string RootName = "root";
        private readonly string _Name;

        /// <summary>
        /// File devicefilename on the instrument, e.g. "settings"; empty until Load.
        /// </summary>
        public DeviceXmlFile(string devicefilename)
        {
            _Name = devicefilename;
        }

        /// <summary>
        /// Current XML text, with the changes written since Load.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// XML text as last read from or saved to the instrument.
        /// </summary>
        public string TextOriginal { get; private set; }

        /// <summary>
        /// Largest file size in bytes the instrument accepts, as reported by Load.
        /// </summary>
        public int MaxSize { get; private set; }

        /// <summary>
        /// True when Text differs from TextOriginal.
        /// </summary>
        public bool ContentChanged
        {
            get { return Text != TextOriginal; }
        }

        /// <summary>
        /// Reads the file from the connected device into Text and TextOriginal.
        /// </summary>
        public void Load(Device device)
        {
            int maxsize;
            string text = DeviceTxtFile.ReadFile(device, _Name, out maxsize);
            MaxSize = maxsize;
            Text = text;
            TextOriginal = text;
        }

        /// <summary>
        /// Writes Text to the connected device; it then counts as the original.
        /// </summary>
        public void Save(Device device)
        {
            string text = Text;
            DeviceTxtFile.WriteFile(device, _Name, text);
            TextOriginal = text;
        }

        /// <summary>
        /// Drops the changes: Text is set back to TextOriginal.
        /// </summary>
        public void RestoreContent()
        {
            Text = TextOriginal;
        }

        /// <summary>
        /// Text of the node at key; a missing node throws NorletecException.
        /// </summary>
        public string ReadString(string key)
        {
            XmlNode node = FindNode(LoadDocument(), key, false);
            if (node == null)
            {
                string msg = string.Format("Key '{0}' not found in device file '{1}'", key, _Name);
                throw new NorletecException(msg);
            }
            return node.InnerText;
        }

        /// <summary>
        /// Reads the node at key into value, null when it is missing; returns whether it was found.
        /// </summary>
        public bool TryRead(string key, out string value)
        {
            XmlNode node = FindNode(LoadDocument(), key, false);
            value = (node == null) ? null : node.InnerText;
            return node != null;
        }

        /// <summary>
        /// Sets the text of the node at key, creating the node when missing. Writing the text the
        /// node already has leaves Text unchanged.
        /// </summary>
        public void WriteString(string key, string value)
        {
            XmlDocument doc = LoadDocument();
            XmlNode node = FindNode(doc, key, true);
            if (node.InnerText == value)
            {
                return;
            }
            node.InnerText = value;
            Text = doc.OuterXml;
        }

        /// <summary />
        public double ReadDouble(string key)
        {
            return double.Parse(ReadString(key), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes value with the given number of decimals, invariant culture.
        /// </summary>
        public void WriteDouble(string key, double value, int decimals)
        {
            WriteString(key, value.ToString("F" + decimals, CultureInfo.InvariantCulture));
        }

        /// <summary />
        public int ReadInt(string key)
        {
            return int.Parse(ReadString(key), CultureInfo.InvariantCulture);
        }

        /// <summary />
        public void WriteInt(string key, int value)
        {
            WriteString(key, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Reads "true" or "false" (any case).
        /// </summary>
        public bool ReadBool(string key)
        {
            return bool.Parse(ReadString(key));
        }

        /// <summary>
        /// Writes "true" or "false".
        /// </summary>
        public void WriteBool(string key, bool value)
        {
            WriteString(key, value ? "true" : "false");
        }

        /// <summary>
        /// Reads a calibration written by WriteCalib.
        /// </summary>
        public CalibParams ReadCalib(string key)
        {
            return CalibParams.ParseDevice(ReadString(key));
        }

        /// <summary>
        /// Writes value in its device form, CalibParams.FormatDevice.
        /// </summary>
        public void WriteCalib(string key, CalibParams value)
        {
            WriteString(key, value.FormatDevice());
        }

        /// <summary>
        /// Parses Text, keeping its whitespace; an empty file gives a bare root element.
        /// </summary>
        private XmlDocument LoadDocument()
        {
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            if (string.IsNullOrEmpty(Text))
            {
                doc.AppendChild(doc.CreateElement(RootName));
            }
            else
            {
                doc.LoadXml(Text);
            }
            return doc;
        }

        /// <summary>
        /// Walks key from the root element; with create, missing elements are added, otherwise a
        /// missing one gives null. A document whose root is not "root" throws.
        /// </summary>
        private XmlNode FindNode(XmlDocument doc, string key, bool create)
        {
            XmlNode node = doc.DocumentElement;
            if (node.Name != RootName)
            {
                string msg = string.Format("Device file '{0}' has no element '{1}'", _Name, RootName);
                throw new NorletecException(msg);
            }
            foreach (string part in key.Split('/'))
            {
                XmlNode child = node[part];
                if (child == null)
                {
                    if (!create)
                    {
                        return null;
                    }
                    child = node.AppendChild(doc.CreateElement(part));
                }
                node = child;
            }
            return node;
        }
    }
}
