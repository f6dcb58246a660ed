namespace Norletec.Meas
{
    /// <summary>
    /// Units of a measured value.
    /// </summary>
    public enum MeasUnits
    {
        /// <summary>No unit.</summary>
        None,
        /// <summary>Parts per million.</summary>
        Ppm,
    }
}
