namespace Norletec.Common
{
    /// <summary>
    /// Entry point of the common library; the program calls Initialize once at start.
    /// </summary>
    public static class Library
    {
        /// <summary>
        /// Initializes the common library. It holds no state that needs setting up, so this only
        /// marks the call the program makes at start.
        /// </summary>
        public static void Initialize()
        {
        }
    }
}
