namespace Spid2.Tests
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Threading;

	/// <summary>
	/// A fresh instrument stand-in (stubs/spid2-instrument.sh) on its own serial line /dev/ttyUSB2x..,
	/// stopped again on Dispose. The test process must run with LD_PRELOAD naming stubs/libptyioctl.so.
	/// </summary>
	public class InstrumentFixture : IDisposable
	{
		private static int _NextLink = 19;
		private string _SilentPort;

		/// <summary />
		public InstrumentFixture()
		{
			string preload = Environment.GetEnvironmentVariable("LD_PRELOAD");
			if (string.IsNullOrEmpty(preload) || !preload.Contains("libptyioctl"))
			{
				throw new InvalidOperationException("LD_PRELOAD is not set: Mono cannot open the stand-in's serial line (a pseudo-terminal) "
					+ "without it. Run the tests with LD_PRELOAD=" + Path.Combine(StubsFolder, "libptyioctl.so")
					+ " (built by stubs/spid2-instrument.sh lib).");
			}
			Port = Start("start");
		}

		/// <summary>Port name of the instrument stand-in.</summary>
		public string Port { get; private set; }

		/// <summary>Port name of a serial line with nothing answering on its far end (started on first use).</summary>
		public string SilentPort
		{
			get { return _SilentPort ?? (_SilentPort = Start("silent")); }
		}

		/// <summary />
		public void Dispose()
		{
			Run("stop " + Port);
			if (_SilentPort != null)
			{
				Run("stop " + _SilentPort);
			}
		}

		private static string StubsFolder
		{
			get
			{
				// CodeBase: the test runner may run a shadow copy of the assembly.
				string dir = Path.GetDirectoryName(new Uri(typeof(InstrumentFixture).Assembly.CodeBase).LocalPath);
				while (dir != null && !File.Exists(Path.Combine(dir, "stubs", "spid2-instrument.sh")))
				{
					dir = Path.GetDirectoryName(dir);
				}
				if (dir == null)
				{
					throw new InvalidOperationException("stubs/spid2-instrument.sh not found above " + typeof(InstrumentFixture).Assembly.CodeBase);
				}
				return Path.Combine(dir, "stubs");
			}
		}

		/// <summary>Starts a line on the next free link; the script exits with 3 when a link is in use.</summary>
		private static string Start(string mode)
		{
			for (int tries = 0; tries < 80; tries++)
			{
				string link = "/dev/ttyUSB" + (20 + (Interlocked.Increment(ref _NextLink) - 20) % 80);
				string output;
				int rc = Run(mode + " " + link, out output);
				if (rc == 0)
				{
					return link;
				}
				if (rc != 3)
				{
					throw new InvalidOperationException("spid2-instrument.sh " + mode + " " + link + " failed (" + rc + "): " + output);
				}
			}
			throw new InvalidOperationException("No free /dev/ttyUSB20..99 link for the instrument stand-in");
		}

		private static void Run(string arguments)
		{
			string output;
			Run(arguments, out output);
		}

		private static int Run(string arguments, out string output)
		{
			ProcessStartInfo info = new ProcessStartInfo("bash", Path.Combine(StubsFolder, "spid2-instrument.sh") + " " + arguments);
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			using (Process p = Process.Start(info))
			{
				string stderr = p.StandardError.ReadToEnd();
				output = p.StandardOutput.ReadToEnd() + stderr;
				p.WaitForExit();
				return p.ExitCode;
			}
		}
	}
}
