namespace Norletec.Instruments
{
    /// <summary>
    /// Entry point of the instruments library; the program calls Initialize once at start.
    /// </summary>
    public static class Library
    {
        /// <summary>
        /// Initializes the instruments library. The comm links are created on demand by
        /// CommBase.Create, so there is nothing to set up here.
        /// </summary>
        public static void Initialize()
        {
        }
    }
}
