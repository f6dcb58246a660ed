namespace Norletec.Instruments
{
    using System.Globalization;

    /// <summary>
    /// Two-point calibration: each nominal ("Real") value with the value measured for it.
    /// </summary>
    public class CalibParams
    {
        /// <summary />
        public CalibParams(double lowerReal, double lowerMeas, double upperReal, double upperMeas)
        {
            LowerReal = lowerReal;
            LowerMeas = lowerMeas;
            UpperReal = upperReal;
            UpperMeas = upperMeas;
        }

        /// <summary />
        public double LowerReal { get; private set; }

        /// <summary />
        public double LowerMeas { get; set; }

        /// <summary />
        public double UpperReal { get; private set; }

        /// <summary />
        public double UpperMeas { get; set; }

        /// <summary>
        /// Device form "lowerReal;lowerMeas;upperReal;upperMeas", invariant culture.
        /// </summary>
        public string FormatDevice()
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            return LowerReal.ToString("R", ci) + ";" + LowerMeas.ToString("R", ci) + ";"
                + UpperReal.ToString("R", ci) + ";" + UpperMeas.ToString("R", ci);
        }

        /// <summary>
        /// Reads the form written by FormatDevice.
        /// </summary>
        internal static CalibParams ParseDevice(string text)
        {
            string[] fields = text.Split(';');
            CultureInfo ci = CultureInfo.InvariantCulture;
            return new CalibParams(double.Parse(fields[0], ci), double.Parse(fields[1], ci),
                double.Parse(fields[2], ci), double.Parse(fields[3], ci));
        }
    }
}
