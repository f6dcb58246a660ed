namespace Norletec.Gui
{
	public static class StringExtensions
	{
		/// <summary>
		/// True if every character of the text is one of the allowed characters; an empty text is
		/// true as well.
		/// </summary>
		public static bool ContainsCharacterOnly(this string text, string allowed)
		{
			foreach (char c in text)
			{
				if (0 > allowed.IndexOf(c))
				{
					return false;
				}
			}
			return true;
		}
	}
}
