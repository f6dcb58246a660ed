namespace Norletec.Instruments
{
    using System;
    using System.Globalization;
    using System.Text;

    /// <summary>
    /// One line of the instrument protocol: "command[ parameter]". The parameter is everything after
    /// the first space; multi-field parameters are joined with ';', numbers use the invariant
    /// culture.
    /// </summary>
    public class CommMessage
    {
        /// <summary>
        /// Command word of an error reply; its parameter is the error text.
        /// </summary>
        internal const string ErrorCommand = "error";

        /// <summary />
        public CommMessage()
        {
            Command = string.Empty;
            Parameter = string.Empty;
        }

        /// <summary>
        /// Parses a line, splitting command and parameter at the first space.
        /// </summary>
        public CommMessage(string text)
        {
            int space = text.IndexOf(' ');
            if (space < 0)
            {
                Command = text;
                Parameter = string.Empty;
            }
            else
            {
                Command = text.Substring(0, space);
                Parameter = text.Substring(space + 1);
            }
        }

        /// <summary />
        public CommMessage(string command, string parameter)
        {
            Command = command;
            Parameter = parameter;
        }

        /// <summary />
        public string Command { get; set; }

        /// <summary />
        public string Parameter { get; set; }

        /// <summary />
        public float ParameterAsFloat
        {
            get { return float.Parse(Parameter, CultureInfo.InvariantCulture); }
            set { Parameter = value.ToString("R", CultureInfo.InvariantCulture); }
        }

        /// <summary />
        public double ParameterAsDouble
        {
            get { return double.Parse(Parameter, CultureInfo.InvariantCulture); }
            set { Parameter = value.ToString("R", CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// The ';'-separated fields of the parameter.
        /// </summary>
        public string[] ParameterAsStringArray
        {
            get { return Parameter.Split(';'); }
        }

        /// <summary>
        /// The ';'-separated fields of the parameter as integers.
        /// </summary>
        public int[] ParameterAsIntArray
        {
            get
            {
                string[] fields = ParameterAsStringArray;
                int[] values = new int[fields.Length];
                for (int i = 0; i < fields.Length; i++)
                {
                    values[i] = int.Parse(fields[i], CultureInfo.InvariantCulture);
                }
                return values;
            }
        }

        /// <summary>
        /// The parameter read as a memory dump: two hex digits per byte, no separators.
        /// </summary>
        public byte[] ParameterAsMemoryUInt8
        {
            get { return FromHex(Parameter); }
        }

        /// <summary>
        /// True when this is an error reply.
        /// </summary>
        internal bool IsError
        {
            get { return ErrorCommand == Command; }
        }

        /// <summary>
        /// The line as sent, without line end.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(Parameter))
            {
                return Command;
            }
            return Command + " " + Parameter;
        }

        /// <summary>
        /// Two hex digits per byte, no separators.
        /// </summary>
        internal static string ToHex(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
            {
                sb.Append(b.ToString("X2", CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads two hex digits per byte; an odd length or a non-hex digit throws FormatException.
        /// </summary>
        internal static byte[] FromHex(string text)
        {
            if (text.Length % 2 != 0)
            {
                throw new FormatException("Hex data of odd length: " + text);
            }
            byte[] data = new byte[text.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = byte.Parse(text.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            }
            return data;
        }
    }
}
