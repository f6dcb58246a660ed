/*
 * Provides an empty Initialize hook for library setup; calling it does nothing.
 */
using Norletec.Gui;
using Norletec.Instruments.Spid2;

namespace Spid2.Gui
{
	public static class Library
	{
		#region library setup

		public static void Initialize()
		{
		}

		#endregion
	}
}
