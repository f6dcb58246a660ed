namespace Norletec.Meas
{
    using System;
    using System.Globalization;

    /// <summary>
    /// A named measured value with its unit and display format.
    /// </summary>
    public class MeasValue : ICloneable
    {
        private readonly string _Name;
        private readonly MeasUnits _Unit;
        private readonly string _Format;

        /// <summary />
        public MeasValue(string name, double value, MeasUnits unit, string format)
        {
            _Name = name;
            Value = value;
            _Unit = unit;
            _Format = format;
        }

        /// <summary />
        public MeasValue(string name, double value)
            : this(name, value, MeasUnits.None, null)
        {
        }

        /// <summary>
        /// The numeric value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The numeric value, same as Value.
        /// </summary>
        public double ValueDouble
        {
            get { return Value; }
        }

        /// <summary>
        /// The number in the value's format, invariant culture, e.g. "120.0".
        /// </summary>
        public string FormatValue()
        {
            return Value.ToString(_Format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The number with its unit, e.g. "120.0 ppm".
        /// </summary>
        public string Format()
        {
            if (MeasUnits.None == _Unit)
            {
                return FormatValue();
            }
            return FormatValue() + " " + _Unit.ToString().ToLower();
        }

        /// <summary />
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary />
        public static explicit operator double(MeasValue value)
        {
            return value.Value;
        }
    }
}
