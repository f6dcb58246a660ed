using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;

namespace Norletec.Gui
{
	/// <summary>
	/// Lookups shared by the forms and pages of this library: embedded images and the title made
	/// from a form's class name.
	/// </summary>
	internal static class GuiResources
	{
		/// <summary>
		/// The embedded resource of the assembly whose name ends with "." + name (e.g.
		/// "Image.Add.png" finds "Spid2.Gui.Image.Add.png") as an image, or null if there is none.
		/// </summary>
		internal static Image LoadImage(Assembly assembly, string name)
		{
			string suffix = "." + name;
			foreach (string resource in assembly.GetManifestResourceNames())
			{
				if (!resource.EndsWith(suffix, StringComparison.Ordinal))
				{
					continue;
				}
				// The image keeps reading its stream, so it gets a copy of its own.
				var copy = new MemoryStream();
				using (Stream stream = assembly.GetManifestResourceStream(resource))
				{
					stream.CopyTo(copy);
				}
				copy.Position = 0;
				return Image.FromStream(copy);
			}
			return null;
		}

		/// <summary>
		/// A title made from the class name: the "Page" or "Dialog" prefix or suffix dropped and the
		/// words split, e.g. PageResponseFileEdit gives "Response File Edit".
		/// </summary>
		internal static string Title(Type type)
		{
			string name = type.Name;
			foreach (string part in new[] { "Page", "Dialog" })
			{
				if (name.Length > part.Length && name.StartsWith(part, StringComparison.Ordinal))
				{
					name = name.Substring(part.Length);
				}
				else if (name.Length > part.Length && name.EndsWith(part, StringComparison.Ordinal))
				{
					name = name.Substring(0, name.Length - part.Length);
				}
			}

			var title = new StringBuilder();
			for (int i = 0; i < name.Length; i++)
			{
				if (0 < i && Char.IsUpper(name[i]) && !Char.IsUpper(name[i - 1]))
				{
					title.Append(' ');
				}
				title.Append(name[i]);
			}
			return title.ToString();
		}

		/// <summary>
		/// The name of a form's or page's section in the program settings.
		/// </summary>
		internal static string ConfigSection(Type type)
		{
			return type.FullName;
		}
	}
}
