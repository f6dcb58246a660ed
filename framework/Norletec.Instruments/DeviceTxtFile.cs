namespace Norletec.Instruments
{
    using System.Globalization;
    using System.Text;

    /// <summary>
    /// A file on the instrument read as text. On the wire a file travels as UTF-8 in hex:
    /// "file.read name" answers "file.read maxsize;hex", "file.write name;hex" answers
    /// "file.write ok".
    /// </summary>
    public class DeviceTxtFile
    {
        private DeviceTxtFile()
        {
        }

        /// <summary />
        public string Text { get; private set; }

        /// <summary>
        /// Reads the file filename from the connected device.
        /// </summary>
        public static DeviceTxtFile OpenAndRead(Device device, string filename)
        {
            int maxsize;
            DeviceTxtFile file = new DeviceTxtFile();
            file.Text = ReadFile(device, filename, out maxsize);
            return file;
        }

        /// <summary>
        /// Reads a file's text and the largest size in bytes the device accepts for it.
        /// </summary>
        internal static string ReadFile(Device device, string filename, out int maxsize)
        {
            CommMessage reply = device.TransmitSafe(new CommMessage("file.read", filename));
            string[] fields = reply.ParameterAsStringArray;
            maxsize = int.Parse(fields[0], CultureInfo.InvariantCulture);
            return Encoding.UTF8.GetString(CommMessage.FromHex(fields[1]));
        }

        /// <summary>
        /// Writes a file's text; the device rejects it with an error reply when it is too large.
        /// </summary>
        internal static void WriteFile(Device device, string filename, string text)
        {
            string hex = CommMessage.ToHex(Encoding.UTF8.GetBytes(text));
            device.TransmitSafe(new CommMessage("file.write", filename + ";" + hex));
        }
    }
}
