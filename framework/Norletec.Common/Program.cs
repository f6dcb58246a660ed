using System;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Norletec
{
	/// <summary>
	/// The running program: its name, version, icon, user folder and settings. Everything is taken
	/// from the program's entry assembly.
	/// </summary>
	public static class Program
	{
		private static XmlConfig _Config;

		private static Assembly EntryAssembly
		{
			get { return Assembly.GetEntryAssembly() ?? typeof(Program).Assembly; }
		}

		/// <summary>
		/// The product name of the program (its assembly product, else its assembly name).
		/// </summary>
		public static string Title
		{
			get
			{
				var product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(EntryAssembly, typeof(AssemblyProductAttribute));
				if (null != product && !String.IsNullOrEmpty(product.Product))
				{
					return product.Product;
				}
				return EntryAssembly.GetName().Name;
			}
		}

		/// <summary>
		/// The icon of the program file.
		/// </summary>
		public static Icon Icon
		{
			get { return Icon.ExtractAssociatedIcon(EntryAssembly.Location); }
		}

		/// <summary>
		/// The folder of the program's files in the user's profile (application data), named after
		/// the product and created on demand; no trailing separator.
		/// </summary>
		public static string UserFolder
		{
			get
			{
				string appdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				string folder = Path.Combine(appdata, Title);
				Directory.CreateDirectory(folder);
				return folder;
			}
		}

		/// <summary>
		/// The version of the program.
		/// </summary>
		public static Version ProductVersion
		{
			get { return EntryAssembly.GetName().Version; }
		}

		/// <summary>
		/// The program settings; LoadProgramDefault reads them from the user folder, SaveFile writes
		/// them back.
		/// </summary>
		public static XmlConfig Config
		{
			get
			{
				if (null == _Config)
				{
					_Config = new XmlConfig();
				}
				return _Config;
			}
		}
	}

	public static class VersionExtensions
	{
		/// <summary>
		/// The version as "major.minor.build" (e.g. "1.3.26"), usable in a file name.
		/// </summary>
		public static string Format(this Version version)
		{
			return String.Format("{0}.{1}.{2}", version.Major, version.Minor, Math.Max(0, version.Build));
		}
	}
}
