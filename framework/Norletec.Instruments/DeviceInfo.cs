namespace Norletec.Instruments
{
    /// <summary>
    /// Identity of an instrument, from the reply to "device.info ?":
    /// "ident;serial;software;hardware;devicename".
    /// </summary>
    public class DeviceInfo
    {
        /// <summary>
        /// Command that asks for the identity.
        /// </summary>
        internal const string Request = "device.info ?";

        /// <summary />
        internal DeviceInfo(CommMessage reply)
        {
            string[] fields = reply.ParameterAsStringArray;
            Ident = fields[0];
            Serialnumber = fields[1];
            Software = fields[2];
            Hardware = fields[3];
            DeviceName = fields[4];
        }

        /// <summary>Device ident, e.g. "spid2.device".</summary>
        public string Ident { get; private set; }

        /// <summary />
        public string Serialnumber { get; private set; }

        /// <summary>Firmware version, e.g. "1.03.026".</summary>
        public string Software { get; private set; }

        /// <summary />
        public string Hardware { get; private set; }

        /// <summary />
        public string DeviceName { get; private set; }
    }
}
