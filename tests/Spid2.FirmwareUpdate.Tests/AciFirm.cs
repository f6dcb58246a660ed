using System;
using System.IO;
using System.Text;

namespace Spid2.FirmwareUpdate.Tests
{
    /// <summary>
    /// Test helper: writes .acifirm files (zip with FirmwareDesc.xml and a .srec encrypted with its base name).
    /// </summary>
    static class AciFirm
    {
        /// <summary>
        /// An S3 record for 16 bytes at the address, with its checksum.
        /// </summary>
        public static string S3(uint address, byte fill)
        {
            byte[] data = new byte[1 + 4 + 16];
            data[0] = 4 + 16 + 1;
            data[1] = (byte)(address >> 24);
            data[2] = (byte)(address >> 16);
            data[3] = (byte)(address >> 8);
            data[4] = (byte)address;
            for (int i = 5; i < data.Length; ++i) data[i] = (byte)(fill + i);
            int sum = 0;
            foreach (byte b in data) sum += b;
            return "S3" + BitConverter.ToString(data).Replace("-", "") + ((byte)~sum).ToString("X2");
        }

        /// <summary>
        /// The S-record text: a header, the given count of S3 records, and the end record.
        /// </summary>
        public static string Srec(int lines)
        {
            StringBuilder text = new StringBuilder("S00F000068656C6C6F202020202000003C\r\n");
            for (int i = 0; i < lines; ++i) text.Append(S3(0x08004000u + (uint)(16 * i), (byte)i)).Append("\r\n");
            return text.Append("S70508004000B2\r\n").ToString();
        }

        /// <summary>
        /// Writes the file with the S-record text; a null ident leaves FirmwareDesc.xml out.
        /// </summary>
        public static string Write(string path, string ident, string srec, string name = "A7F3C2")
        {
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                zip.Password = name;
                zip.Encryption = Ionic.Zip.EncryptionAlgorithm.PkzipWeak;
                if (ident != null)
                {
                    zip.AddEntry("FirmwareDesc.xml", "<desc><device>" + ident + "</device><software>1.03.027</software>" +
                        "<hardware>1.0</hardware><hardware>1.1</hardware><remarks>Test firmware</remarks></desc>", new UTF8Encoding(false));
                }
                zip.AddEntry(name + ".srec", srec, Encoding.ASCII);
                zip.Save(path);
            }
            return path;
        }
    }
}
