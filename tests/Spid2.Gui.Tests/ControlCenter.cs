using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Spid2.Gui.Tests
{
	/// <summary>
	/// The Control Center started the way Startup starts it, in a settings folder of its own, and
	/// driven as a user drives it: sidebar clicks, the pages' own handlers, and answers to the
	/// modal dialogs that they open.
	/// </summary>
	public sealed class ControlCenter : IDisposable
	{
		private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> _Answers = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
		private readonly Timer _AnswerTimer = new Timer();
		private readonly bool _OwnHome;

		public ControlCenter(params KeyValuePair<string, object>[] globals)
			: this(null, globals)
		{
		}

		/// <summary>
		/// Starts in the settings folder home, which stays; null makes a new folder, which goes.
		/// </summary>
		public ControlCenter(string home, params KeyValuePair<string, object>[] globals)
		{
			_OwnHome = null == home;
			Home = home ?? Path.Combine(Path.GetTempPath(), "spid2-gui-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home);
			Spid2.Gui.PageDeviceBase.ClearDevice();

			Norletec.Common.Library.Initialize();
			Norletec.Gui.Library.Initialize();
			Norletec.Instruments.Library.Initialize();
			Spid2.Gui.Library.Initialize();
			Norletec.Program.Config.LoadProgramDefault();
			Type startup = Type.GetType("Spid2.ControlCenter.Startup, Spid2ControlCenter", true);
			startup.GetMethod("_SetProgramGlobals", Members).Invoke(null, null);
			// A flag that the start leaves false is registered by the test itself.
			foreach (var global in globals)
			{
				Norletec.ThisGlobals.Register(global.Key, global.Value);
			}

			Form = new Spid2.Gui.MainForm();
			Pages = new Norletec.Gui.PageBase[]
			{
				new Spid2.Gui.PageSettings(),
				new Spid2.Gui.PageResponse(),
				new Spid2.Gui.PageResponseFileEdit(),
				new Spid2.Gui.PageService(),
			};
			foreach (var page in Pages)
			{
				Form.AddPage(page);
			}
			Form.Show();
			Application.DoEvents();

			_AnswerTimer.Interval = 100;
			_AnswerTimer.Tick += delegate { _AnswerOpenDialog(); };
			_AnswerTimer.Start();
		}

		public string Home { get; private set; }

		public Spid2.Gui.MainForm Form { get; private set; }

		public Norletec.Gui.PageBase[] Pages { get; private set; }

		public T Page<T>() where T : Norletec.Gui.PageBase
		{
			return Pages.OfType<T>().Single();
		}

		/// <summary>
		/// The instrument shared by the device pages.
		/// </summary>
		public Spid2.Device.Device Device
		{
			get { return Page<PageSettings>().Device; }
		}

		/// <summary>
		/// Clicks the sidebar item with this text (or tag: a page's type name).
		/// </summary>
		public void ClickSidebar(string text)
		{
			Norletec.Gui.SideBar sidebar = Form.Controls.OfType<Norletec.Gui.SideBar>().Single();
			Control item = sidebar.Controls.Cast<Control>().Single(one => one.Text == text || Equals(one.Tag, text));
			Call(item, "OnClick", EventArgs.Empty);
		}

		/// <summary>
		/// Connects from the sidebar to the instrument on port, as a user does in ConnectDialog.
		/// </summary>
		public void Connect(string port)
		{
			Answer<ConnectDialog>(dlg =>
			{
				dlg.PortName = port;
				Call(dlg, "_UpdateDeviceProperties");
				Assert.True(dlg.Button0.Enabled, "ConnectDialog does not offer OK on " + port);
				dlg.Button0.PerformClick();
			});
			ClickSidebar("Connect instrument");
			Assert.NotNull(Device);
		}

		/// <summary>
		/// Queues an answer for the next dialog of type T that opens.
		/// </summary>
		public void Answer<T>(Action<T> answer) where T : Form
		{
			_Answers.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(form => form is T, form => answer((T)form)));
		}

		/// <summary>
		/// Queues an answer for the next message box: its text is handed to check, and it closes
		/// with result.
		/// </summary>
		public void AnswerMessageBox(DialogResult result, Action<string> check = null)
		{
			_Answers.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(
				form => form.GetType().Name == "MessageBoxForm",
				form =>
				{
					if (null != check)
					{
						check(string.Join("\n", _Texts(form)));
					}
					form.DialogResult = result;
				}));
		}

		/// <summary>
		/// Queues an answer for the next file dialog: under Mono it is a form of its own (the
		/// dialog's DialogForm); its file name box gets path, then its Open/Save button is clicked.
		/// </summary>
		public void AnswerFileDialog(string path)
		{
			_Answers.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(
				form => form.GetType().Name == "DialogForm",
				form =>
				{
					Control[] controls = form.Controls.Cast<Control>().ToArray();
					controls.OfType<ComboBox>().Single(box => box.GetType() == typeof(ComboBox) && ComboBoxStyle.DropDown == box.DropDownStyle).Text = path;
					controls.OfType<Button>().Single(button => button.Text == "Open" || button.Text == "Save").PerformClick();
				}));
		}

		/// <summary>
		/// True when every queued answer was given.
		/// </summary>
		public bool Answered
		{
			get { return 0 == _Answers.Count; }
		}

		/// <summary>
		/// Calls a member (a handler, usually private) of target with args; a missing argument
		/// list calls an event handler with (null, null).
		/// </summary>
		public static object Call(object target, string method, params object[] args)
		{
			MethodInfo info = target.GetType().GetMethod(method, Members);
			if (0 == args.Length && 2 == info.GetParameters().Length)
			{
				args = new object[] { null, null };
			}
			try
			{
				object result = info.Invoke(target, args);
				Application.DoEvents();
				return result;
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// A field or property of target, usually a private control.
		/// </summary>
		public static T Get<T>(object target, string name)
		{
			for (Type type = target.GetType(); null != type; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, Members | BindingFlags.DeclaredOnly);
				if (null != field)
				{
					return (T)field.GetValue(target);
				}
				PropertyInfo property = type.GetProperty(name, Members | BindingFlags.DeclaredOnly);
				if (null != property)
				{
					return (T)property.GetValue(target, null);
				}
			}
			throw new MissingMemberException(target.GetType().Name, name);
		}

		public void Dispose()
		{
			_AnswerTimer.Stop();
			Form.Close();
			Form.Dispose();
			Application.DoEvents();
			Spid2.Gui.PageDeviceBase.ClearDevice();
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
			try
			{
				if (_OwnHome)
				{
					Directory.Delete(Home, true);
				}
			}
			catch (IOException)
			{
			}
			Assert.True(Answered, "a dialog that the test answers never opened");
		}

		private static IEnumerable<string> _Texts(Control control)
		{
			foreach (Control child in control.Controls)
			{
				foreach (string text in _Texts(child))
				{
					yield return text;
				}
			}
			FieldInfo msg = control.GetType().GetField("msgbox_text", Members);
			yield return null != msg ? (string)msg.GetValue(control) : control.Text;
		}

		private void _AnswerOpenDialog()
		{
			if (0 == _Answers.Count)
			{
				return;
			}
			var next = _Answers.Peek();
			Form open = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible && next.Key(form));
			if (null != open)
			{
				_Answers.Dequeue();
				next.Value(open);
			}
		}
	}
}
