namespace Norletec.Instruments
{
    using System.Collections.Generic;
    using System.IO.Ports;
    using System.Text;

    /// <summary>
    /// Link over a serial port, 115200 baud 8N1, UTF-8 lines ending in CR LF.
    /// </summary>
    public class CommSerial : CommBase
    {
        private SerialPort _Port;

        /// <summary />
        public CommSerial(string portname)
            : base(portname)
        {
        }

        /// <summary>
        /// Names of the serial ports present.
        /// </summary>
        public static List<string> GetActiveConnections()
        {
            return new List<string>(SerialPort.GetPortNames());
        }

        /// <summary />
        public override bool IsOpen
        {
            get { return (_Port != null) && _Port.IsOpen; }
        }

        /// <summary />
        public override void Open()
        {
            SerialPort port = new SerialPort(Connection, 115200, Parity.None, 8, StopBits.One);
            port.Encoding = Encoding.UTF8;
            port.NewLine = "\r\n";
            port.Open();
            _Port = port;
        }

        /// <summary />
        public override void Close()
        {
            if (_Port != null)
            {
                _Port.Close();
                _Port = null;
            }
        }

        /// <summary />
        protected override void WriteLine(string line)
        {
            // A late reply to an earlier request that timed out is dropped, so it is not read as
            // the reply to this one.
            _Port.DiscardInBuffer();
            _Port.WriteLine(line);
        }

        /// <summary />
        protected override string ReadLine()
        {
            _Port.ReadTimeout = ReadTimeout;
            return _Port.ReadLine();
        }
    }
}
