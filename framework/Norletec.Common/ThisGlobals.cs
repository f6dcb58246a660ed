using System.Collections.Generic;

namespace Norletec
{
	/// <summary>
	/// Named objects of the running program (features, supported versions).
	/// </summary>
	public static class ThisGlobals
	{
		private static readonly Dictionary<string, object> _Objects = new Dictionary<string, object>();

		/// <summary>
		/// Stores the object under the name; a second call replaces it.
		/// </summary>
		public static void Register(string name, object value)
		{
			lock (_Objects)
			{
				_Objects[name] = value;
			}
		}

		/// <summary>
		/// The object registered under the name, or null if none is.
		/// </summary>
		public static object GetObject(string name)
		{
			lock (_Objects)
			{
				object value;
				_Objects.TryGetValue(name, out value);
				return value;
			}
		}
	}
}
