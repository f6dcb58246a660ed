namespace Norletec.Instruments
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// An instrument on a comm link. Connect opens the link and reads the identity; Dispose
    /// disconnects.
    /// </summary>
    public class Device : Component
    {
        /// <summary />
        public Device()
        {
        }

        /// <summary />
        public Device(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// The link, created by Connect; null before the first Connect.
        /// </summary>
        public CommBase Comm { get; private set; }

        /// <summary>
        /// Connection name of the last Connect(connection), kept after Disconnect.
        /// </summary>
        public string Connection { get; private set; }

        /// <summary />
        public DeviceInfo Info { get; private set; }

        /// <summary />
        public string DeviceIdent { get; private set; }

        /// <summary />
        public string Serialnumber { get; private set; }

        /// <summary>
        /// Firmware version, a dotted version such as "1.03.026".
        /// </summary>
        public string Software { get; protected set; }

        /// <summary />
        public string Hardware { get; private set; }

        /// <summary />
        public string DeviceName { get; private set; }

        /// <summary>
        /// Asks the instrument on port for its identity, closing the port again. Returns null when
        /// no instrument answers there.
        /// </summary>
        public static DeviceInfo Identify(string port)
        {
            CommBase comm = CommBase.Create(port);
            try
            {
                comm.Open();
                return new DeviceInfo(comm.TransmitSafe(new CommMessage(DeviceInfo.Request)));
            }
            catch
            {
                return null;
            }
            finally
            {
                comm.Close();
            }
        }

        /// <summary>
        /// Connects to connection (e.g. a port name) and reads the identity.
        /// </summary>
        public void Connect(string connection)
        {
            Connection = connection;
            Connect();
        }

        /// <summary>
        /// Connects again to the connection of the last Connect(connection) and reads the
        /// identity.
        /// </summary>
        public void Connect()
        {
            Disconnect();
            Comm = CommBase.Create(Connection);
            Comm.Open();
            ReadInformation();
        }

        /// <summary>
        /// Closes the link; does nothing when not connected.
        /// </summary>
        public void Disconnect()
        {
            if (Comm != null)
            {
                Comm.Close();
            }
        }

        /// <summary>
        /// Reads the identity into Info, DeviceIdent, Serialnumber, Software, Hardware and
        /// DeviceName.
        /// </summary>
        public virtual void ReadInformation()
        {
            Info = new DeviceInfo(TransmitSafe(DeviceInfo.Request));
            DeviceIdent = Info.Ident;
            Serialnumber = Info.Serialnumber;
            Software = Info.Software;
            Hardware = Info.Hardware;
            DeviceName = Info.DeviceName;
        }

        /// <summary>
        /// Returns the instrument's display as an image, each pixel scale by scale. The base
        /// device has no display readout.
        /// </summary>
        public virtual Image ReadScreen(int scale, bool addframe)
        {
            throw new NotSupportedException("Device " + DeviceIdent + " has no screen readout");
        }

        /// <summary>
        /// Sends msg and returns the reply as it is, an error reply included.
        /// </summary>
        public CommMessage Transmit(CommMessage msg)
        {
            return Comm.Transmit(msg);
        }

        /// <summary />
        public CommMessage Transmit(string text)
        {
            return Transmit(new CommMessage(text));
        }

        /// <summary>
        /// Sends msg, copies the reply into msg and returns it; an error reply throws
        /// NorletecException.
        /// </summary>
        public CommMessage TransmitSafe(CommMessage msg)
        {
            return Comm.TransmitSafe(msg);
        }

        /// <summary />
        public CommMessage TransmitSafe(string text)
        {
            return TransmitSafe(new CommMessage(text));
        }

        /// <summary>
        /// Restarts the firmware task taskname, e.g. "tools.service".
        /// </summary>
        public void RestartTask(string taskname)
        {
            TransmitSafe(new CommMessage("task.restart", taskname));
        }

        /// <summary>
        /// Reads the current measurement ("value;unit").
        /// </summary>
        public void ReadMeasData()
        {
            TransmitSafe("meas.data ?");
        }

        /// <summary>
        /// Names of the files stored on the instrument.
        /// </summary>
        public List<string> GetFileList()
        {
            return new List<string>(TransmitSafe("file.list ?").ParameterAsStringArray);
        }

        /// <summary>
        /// Disconnects.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Disconnect();
            }
            base.Dispose(disposing);
        }
    }
}
