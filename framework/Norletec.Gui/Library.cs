namespace Norletec.Gui
{
	public static class Library
	{
		/// <summary>
		/// Called once at program start, before the first form. The library needs no setup; its
		/// images and strings are looked up when used.
		/// </summary>
		public static void Initialize()
		{
		}
	}
}
