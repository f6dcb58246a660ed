namespace Norletec.Instruments
{
    using System;

    /// <summary>
    /// A link to an instrument. A request is one line "command[ parameter]" + CR LF; the instrument
    /// answers each request with exactly one line: the command echoed with the answer as its
    /// parameter, or "error text".
    /// </summary>
    public abstract class CommBase
    {
        /// <summary />
        protected CommBase(string connection)
        {
            Connection = connection;
            ReadTimeout = 1000;
        }

        /// <summary>
        /// Creates the link for a connection name such as "COM3" or "/dev/ttyUSB0"; it is not
        /// opened.
        /// </summary>
        public static CommBase Create(string connection)
        {
            return new CommSerial(connection);
        }

        /// <summary>
        /// Name of the connection, e.g. the port name.
        /// </summary>
        public string Connection { get; private set; }

        /// <summary>
        /// Time in milliseconds to wait for a reply.
        /// </summary>
        public int ReadTimeout { get; set; }

        /// <summary />
        public abstract bool IsOpen { get; }

        /// <summary />
        public abstract void Open();

        /// <summary>
        /// Closes the link; does nothing when it is not open.
        /// </summary>
        public abstract void Close();

        /// <summary>
        /// Sends one line (without line end).
        /// </summary>
        protected abstract void WriteLine(string line);

        /// <summary>
        /// Reads one line (without line end); throws TimeoutException after ReadTimeout ms.
        /// </summary>
        protected abstract string ReadLine();

        /// <summary>
        /// Sends msg and returns the reply as it is, an error reply included. A missing reply
        /// throws TimeoutException.
        /// </summary>
        public CommMessage Transmit(CommMessage msg)
        {
            WriteLine(msg.ToString());
            return new CommMessage(ReadLine());
        }

        /// <summary>
        /// Sends msg, copies the reply into msg and returns it; an error reply throws
        /// NorletecException with the error text.
        /// </summary>
        public CommMessage TransmitSafe(CommMessage msg)
        {
            CommMessage reply = Transmit(msg);
            if (reply.IsError)
            {
                throw new NorletecException(reply.Parameter);
            }
            msg.Command = reply.Command;
            msg.Parameter = reply.Parameter;
            return msg;
        }
    }
}
