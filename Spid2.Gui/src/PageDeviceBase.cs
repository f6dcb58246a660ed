using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Spid2.Gui
{
	/// <summary>
	/// Base of the device pages. All pages share one instrument: setting Device on any page
	/// raises DeviceChanged on every page that is alive.
	/// </summary>
	public class PageDeviceBase : Norletec.Gui.PageBase
	{
		private static Spid2.Device.Device _Device;
		private static readonly List<PageDeviceBase> _Pages = new List<PageDeviceBase>();

		public PageDeviceBase()
			: base()
		{
			_Pages.Add(this);
		}

		/// <summary>
		/// Raised on every page after the shared device has been set or cleared.
		/// </summary>
		public event Action DeviceChanged;

		/// <summary>
		/// The instrument shown by all device pages; null when none is loaded.
		/// </summary>
		public Spid2.Device.Device Device
		{
			get
			{
				return _Device;
			}
			set
			{
				_SetDevice(value);
			}
		}

		/// <summary>
		/// Drops the shared device and tells every page.
		/// </summary>
		public static void ClearDevice()
		{
			_SetDevice(null);
		}

		/// <summary>
		/// The user folder of the program, created on demand.
		/// </summary>
		public static string ProgramUserFolder
		{
			get
			{
				return Norletec.Program.UserFolder;
			}
		}

		/// <summary>
		/// The folder for data written by the program (instrument snapshots), created on demand.
		/// </summary>
		public static string ProgramUserDataFolder
		{
			get
			{
				string folder = Path.Combine(Norletec.Program.UserFolder, "Data");
				Directory.CreateDirectory(folder);
				return folder;
			}
		}

		/// <summary>
		/// True if the instrument of the shared device answers on its connection; otherwise a
		/// warning is shown and false returned.
		/// </summary>
		public bool CheckConnectionInstrument()
		{
			if (null != Device && null != Spid2.Device.Device.Identify(Device.Connection))
			{
				return true;
			}
			Norletec.Gui.MessageBox.Warning("No instrument found.\r\nSwitch on your instrument and run SERVICE MODE in its menu, then try again.");
			return false;
		}

		/// <summary>
		/// Connects to the instrument chosen in ConnectDialog, reads all its files and hands it to
		/// every device page.
		/// </summary>
		public static void ConnectInstrument(IWin32Window owner)
		{
			using (var dlg = new ConnectDialog())
			{
				if (DialogResult.OK != dlg.ShowDialog(owner))
				{
					return;
				}
				var device = new Spid2.Device.Device();
				var worker = new Norletec.Gui.WorkerDialog();
				worker.Message = "Connect instrument";
				worker.Function += context => DeviceWorker.ConnectAndReadAll(device, context, dlg.PortName);
				DialogResult result = worker.Run(owner);
				device.Disconnect();
				if (DialogResult.OK == result)
				{
					_SetDevice(device);
				}
			}
		}

		/// <summary>
		/// Writes the files of the shared device back to the instrument.
		/// </summary>
		public static void SaveInstrument(IWin32Window owner)
		{
			if (null == _Device)
			{
				return;
			}
			var worker = new Norletec.Gui.WorkerDialog();
			worker.Message = "Write to instrument";
			worker.Function += context => DeviceWorker.ConnectAndSaveAll(_Device, context);
			worker.Run(owner);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_Pages.Remove(this);
			}
			base.Dispose(disposing);
		}

		private static void _SetDevice(Spid2.Device.Device device)
		{
			_Device = device;
			foreach (PageDeviceBase page in _Pages.ToArray())
			{
				// A worker dialog may set the device off the UI thread; the handlers touch controls.
				if (page.InvokeRequired)
				{
					page.Invoke(new MethodInvoker(page._RaiseDeviceChanged));
				}
				else
				{
					page._RaiseDeviceChanged();
				}
			}
		}

		private void _RaiseDeviceChanged()
		{
			if (null != DeviceChanged)
			{
				DeviceChanged();
			}
		}
	}
}
