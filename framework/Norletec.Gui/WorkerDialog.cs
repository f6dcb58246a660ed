using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Norletec.Gui
{
	/// <summary>
	/// The work a WorkerDialog runs.
	/// </summary>
	public delegate void WorkerFunction(WorkerContext context);

	/// <summary>
	/// What the running work sees of its WorkerDialog: the status line and the cancel request.
	/// </summary>
	public class WorkerContext
	{
		private readonly WorkerDialog _Dialog;
		private volatile bool _CancelRequested;

		internal WorkerContext(WorkerDialog dialog)
		{
			_Dialog = dialog;
		}

		/// <summary>
		/// The status line of the dialog.
		/// </summary>
		public string Status
		{
			set { _Dialog.ShowStatus(value); }
		}

		/// <summary>
		/// Waits the given time. Throws OperationCanceledException once the user has cancelled,
		/// which ends the work with DialogResult.Cancel.
		/// </summary>
		public void Wait(double seconds)
		{
			DateTime end = DateTime.UtcNow.AddSeconds(seconds);
			while (!_CancelRequested && DateTime.UtcNow < end)
			{
				Thread.Sleep(20);
			}
			if (_CancelRequested)
			{
				throw new OperationCanceledException();
			}
		}

		internal bool CancelRequested
		{
			get { return _CancelRequested; }
		}

		internal void Cancel()
		{
			_CancelRequested = true;
		}
	}

	/// <summary>
	/// A small modal dialog that runs its Function on a worker thread while it shows Message and
	/// the Status the function sets; Cancel asks the function to stop at its next Wait. Run returns
	/// (and DialogResult holds) OK when the function ended, Cancel when it was cancelled, and Abort
	/// when it threw; the exception is then shown in a message box.
	/// </summary>
	public class WorkerDialog : Form
	{
		private readonly Label _MessageLabel;
		private readonly Label _StatusLabel;
		private readonly Button _CancelButton;
		private WorkerContext _Context;
		private Exception _Error;
		private bool _Running;

		public event WorkerFunction Function;

		public WorkerDialog()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(380, 140);
			Padding = new Padding(12);
			Text = Program.Title;

			_MessageLabel = new Label();
			_MessageLabel.Dock = DockStyle.Top;
			_MessageLabel.Height = 28;
			_MessageLabel.Font = new Font(Font.FontFamily, 10.0f, FontStyle.Bold);

			_StatusLabel = new Label();
			_StatusLabel.Dock = DockStyle.Top;
			_StatusLabel.Height = 22;

			var progress = new ProgressBar();
			progress.Dock = DockStyle.Top;
			progress.Height = 16;
			progress.Style = ProgressBarStyle.Marquee;

			_CancelButton = new Button();
			_CancelButton.Text = "Cancel";
			_CancelButton.Size = new Size(80, 25);
			_CancelButton.Click += delegate { _RequestCancel(); };

			var buttonBar = new FlowLayoutPanel();
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 31;
			buttonBar.FlowDirection = FlowDirection.RightToLeft;
			buttonBar.Controls.Add(_CancelButton);

			Controls.Add(buttonBar);
			Controls.Add(progress);
			Controls.Add(_StatusLabel);
			Controls.Add(_MessageLabel);
		}

		/// <summary>
		/// The text above the status line.
		/// </summary>
		public string Message
		{
			get { return _MessageLabel.Text; }
			set { _MessageLabel.Text = value; }
		}

		/// <summary>
		/// Shows the dialog and runs the function; returns when the function has ended.
		/// </summary>
		public DialogResult Run()
		{
			return Run(null);
		}

		/// <summary>
		/// Shows the dialog over the owner and runs the function; returns when the function has
		/// ended.
		/// </summary>
		public DialogResult Run(IWin32Window owner)
		{
			_Error = null;
			_Context = new WorkerContext(this);
			ShowDialog(owner);
			if (null != _Error)
			{
				MessageBox.Error(_Error);
			}
			return DialogResult;
		}

		internal void ShowStatus(string text)
		{
			BeginInvoke((Action)delegate { _StatusLabel.Text = text; });
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			_Running = true;
			var thread = new Thread(_Work);
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// The dialog cannot be closed while the function runs; closing asks it to cancel.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (_Running)
			{
				e.Cancel = true;
				_RequestCancel();
			}
			base.OnFormClosing(e);
		}

		private void _RequestCancel()
		{
			_Context.Cancel();
			_CancelButton.Enabled = false;
		}

		private void _Work()
		{
			DialogResult result = DialogResult.OK;
			try
			{
				if (null != Function)
				{
					Function(_Context);
				}
			}
			catch (OperationCanceledException) when (_Context.CancelRequested)
			{
				result = DialogResult.Cancel;
			}
			catch (Exception ex)
			{
				_Error = ex;
				result = DialogResult.Abort;
			}

			BeginInvoke((Action)delegate
			{
				_Running = false;
				DialogResult = result;
			});
		}
	}
}
