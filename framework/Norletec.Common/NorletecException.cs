namespace Norletec
{
    using System;

    /// <summary>
    /// Error raised by the libraries, for example on an error reply of the instrument.
    /// </summary>
    [Serializable]
    public class NorletecException : Exception
    {
        /// <summary />
        public NorletecException()
        {
        }

        /// <summary />
        public NorletecException(string message)
            : base(message)
        {
        }

        /// <summary />
        public NorletecException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
