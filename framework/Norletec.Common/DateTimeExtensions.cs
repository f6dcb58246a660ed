using System;
using System.Globalization;

namespace Norletec
{
	public static class DateTimeExtensions
	{
		/// <summary>
		/// The time as a part of a file name, e.g. "2024-05-17 14-03-59" (no characters a file
		/// name may not hold).
		/// </summary>
		public static string FormatToFilenamePart(this DateTime time)
		{
			return time.ToString("yyyy-MM-dd HH-mm-ss", CultureInfo.InvariantCulture);
		}
	}
}
