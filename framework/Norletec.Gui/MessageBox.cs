using System;
using System.Windows.Forms;

namespace Norletec.Gui
{
	/// <summary>
	/// The program's message boxes (System.Windows.Forms.MessageBox with the program title as
	/// caption).
	/// </summary>
	public static class MessageBox
	{
		/// <summary>
		/// Reports an unexpected exception with all its details (type, message, stack).
		/// </summary>
		public static void Development(Exception exception)
		{
			_Show(exception.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void Error(Exception exception)
		{
			_Show(exception.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void Error(string text)
		{
			_Show(text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void Warning(string text)
		{
			_Show(text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static void Info(string text)
		{
			_Show(text, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Asks a yes/no question; returns DialogResult.Yes or DialogResult.No.
		/// </summary>
		public static DialogResult Question(string text)
		{
			return _Show(text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		public static void NotImplemented()
		{
			_Show("This function is not implemented.", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private static DialogResult _Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return System.Windows.Forms.MessageBox.Show(text, Program.Title, buttons, icon);
		}
	}
}
