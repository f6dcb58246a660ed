namespace Norletec.Meas
{
    /// <summary>
    /// Range limiting of values.
    /// </summary>
    public static class Limit
    {
        /// <summary>
        /// Returns value clamped into [min, max].
        /// </summary>
        public static double LimitValue(double value, double min, double max)
        {
            if (value < min)
            {
                return min;
            }
            if (value > max)
            {
                return max;
            }
            return value;
        }
    }
}
