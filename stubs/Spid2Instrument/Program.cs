// Stand-in for the SPID2 instrument (a device), written for this project; it is not the instrument's firmware.
// It plays the instrument on the far end of a serial line: socat joins its stdin/stdout to a pseudo-terminal
// (see ../spid2-instrument.sh). It reads one request line ("<command>[ <parameter>]") at a time and answers with
// one line from its own state: "<command>[ <answer>]" on success, "error <text>" otherwise.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace Spid2Instrument
{
	/// <summary>The instrument: files, outputs and boot loader, all held in memory.</summary>
	public class Instrument
	{
		const string Ident = "spid2.device", SoftwareVersion = "1.03.026", HardwareVersion = "2.1";
		const int DisplayWidth = 128, DisplayHeight = 64;
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		/// <summary>Seed of the instrument files: name, largest size in bytes, content.</summary>
		static readonly string[][] Seed =
		{
			new[] { "device", "1024", "<root><devicetype>standard</devicetype></root>" },
			new[] { "settings", "4096", "<root><alarm><level0>20.00000</level0><level1>50.00000</level1><level2>120.00000</level2></alarm>"
				+ "<curloop><output>output0420</output><signal>signal00100</signal></curloop>"
				+ "<pid><autopurge><enable>false</enable><purgetime>60</purgetime><meastime>3600</meastime></autopurge><response>isobutene</response></pid>"
				+ "<modbus><slaveaddress>1</slaveaddress><mode>rtu</mode><baudrate>19200</baudrate><termination>off</termination></modbus></root>" },
			new[] { "runtime", "2048", "<root><operatinghours>1250</operatinghours><lamphours>830</lamphours></root>" },
			new[] { "user", "1024", "<root><title>Gas monitoring</title><devicename>SPID2</devicename><department>Lab</department>"
				+ "<location>Hall 2</location><password>1234</password><serial>20417</serial></root>" },
			new[] { "pid.response", "2048", "<root><response>"
				+ "<item><ident>isobutene</ident><description>Isobutene (calibration gas)</description><display>IBE</display><factor>1.00</factor></item>"
				+ "<item><ident>benzene</ident><description>Benzene</description><display>BEN</display><factor>0.53</factor></item>"
				+ "<item><ident>toluene</ident><description>Toluene</description><display>TOL</display><factor>0.51</factor></item>"
				+ "<item><ident>acetone</ident><description>Acetone</description><display>ACE</display><factor>1.17</factor></item></response></root>" },
			new[] { "module.icu", "1024", "<root><curloop>true</curloop><curloop.calib>4.00000;4.01200;20.00000;19.98700</curloop.calib></root>" },
			new[] { "factory", "1024", "<root><mcu>M-0815-77</mcu></root>" },
			new[] { "dev.store", "4096", "<root><events>0</events></root>" },
			new[] { "script", "4096", "" },
		};
		static readonly string[] LoaderCommands = { "device.info", "program", "boot.loader", "boot.application", "download.erase", "download.start", "download.program", "download.status", "download.stop" };

		readonly List<string> names = new List<string>();
		readonly Dictionary<string, int> maxSize = new Dictionary<string, int>();
		readonly Dictionary<string, string> files = new Dictionary<string, string>();
		readonly bool[] relays = new bool[3];
		readonly int[] duty = new int[16];
		bool valveOpen, termination, flashProtection, loader, erased, downloading;
		double curloop = 4.0;
		string task = "meas.main";
		int programmed;

		public Instrument()
		{
			foreach (string[] f in Seed)
			{
				names.Add(f[0]);
				maxSize[f[0]] = int.Parse(f[1], Inv);
				files[f[0]] = f[2];
			}
			termination = Key("settings", "modbus/termination") == "on";
		}

		/// <summary>Answers one request line.</summary>
		public string Answer(string line)
		{
			int sp = line.IndexOf(' ');
			string cmd = sp < 0 ? line : line.Substring(0, sp);
			string par = sp < 0 ? string.Empty : line.Substring(sp + 1);
			try
			{
				if (loader && Array.IndexOf(LoaderCommands, cmd) < 0)
					throw Fail("command " + cmd + " not available in boot loader");
				string answer = Execute(cmd, par);
				return answer.Length == 0 ? cmd : cmd + " " + answer;
			}
			catch (Exception e)
			{
				return "error " + e.Message;
			}
		}

		string Execute(string cmd, string par)
		{
			string[] p = par.Split(';');
			switch (cmd)
			{
				case "device.info":
					Query(par);
					string name = Key("user", "devicename");
					return string.Join(";", Ident, Key("user", "serial"), SoftwareVersion, HardwareVersion, string.IsNullOrEmpty(name) ? "SPID2" : name);
				case "program":
					Query(par);
					return loader ? "loader" : "application";
				case "target":
					Query(par);
					return Ident;
				case "file.list":
					Query(par);
					return string.Join(";", names);
				case "file.read":
					return maxSize[FileName(par)].ToString(Inv) + ";" + ToHex(Encoding.UTF8.GetBytes(files[par]));
				case "file.write":
					return WriteFile(par);
				case "task.restart":
					if (par.Length == 0 || par == "?")
						throw Fail("task name missing");
					task = par;
					return "ok";
				case "meas.data":
					Query(par);
					return (valveOpen ? 100.0 * ActiveFactor() : 0.0).ToString("F2", Inv) + ";ppm";
				case "curloop.value":
					if (Key("module.icu", "curloop") != "true")
						throw Fail("no current loop fitted");
					if (par != "?")
						curloop = Number(par, 0, 24);
					return curloop.ToString("F3", Inv);
				case "relay.state":
					Fields(p, 2);
					relays[Index(p[0], relays.Length)] = State(p[1]);
					return par;
				case "relay.states":
					Fields(p, relays.Length);
					bool[] all = p.Select(State).ToArray();
					all.CopyTo(relays, 0);
					return par;
				case "relay.feedback":
					Fields(p, 2);
					int r = Index(p[0], relays.Length);
					Query(p[1]);
					return p[0] + ";" + StateText(relays[r]);
				case "relay.feedbacks":
					Query(par);
					return string.Join(";", relays.Select(StateText));
				case "valve.state":
					if (par != "?")
						valveOpen = !State(par);
					return StateText(!valveOpen);
				case "rs485.termination":
					if (par == "on" || par == "off")
						termination = par == "on";
					else
						Query(par);
					return termination ? "on" : "off";
				case "system.flashprotection":
					if (par == "enable")
						flashProtection = true;
					else
						Query(par);
					return flashProtection ? "enable" : "disable";
				case "leds.setalloff":
					if (par.Length != 0)
						throw Fail("no parameter expected");
					Array.Clear(duty, 0, duty.Length);
					return "ok";
				case "leds.duty":
					Fields(p, 2);
					int ch = Index(p[0], duty.Length);
					if (p[1] != "?")
						duty[ch] = (int)Number(p[1], 0, 100);
					return p[0] + ";" + duty[ch].ToString(Inv);
				case "leds.channelstotest":
					if (par.Length == 0 || par == "?")
						throw Fail("distributor missing");
					return string.Join(";", Enumerable.Range(0, duty.Length));
				case "pid.iscalibvalid":
					Fields(p, 4);
					double[] c = p.Select(s => Number(s, -1000, 1000)).ToArray();
					bool valid = c[0] < c[2] && Math.Abs(c[1] - c[0]) <= 1.0 && Math.Abs(c[3] - c[2]) <= 1.0;
					return valid ? "true" : "false";
				case "norletec.display.dimensions":
					Query(par);
					return DisplayWidth.ToString(Inv) + ";" + DisplayHeight.ToString(Inv);
				case "norletec.display.line":
					Fields(p, 2);
					int row = Index(p[0], DisplayHeight);
					Query(p[1]);
					return DisplayLine(row);
				case "boot.loader":
					loader = true;
					erased = downloading = false;
					return "ok";
				case "boot.application":
					if (downloading)
						throw Fail("download not stopped");
					loader = false;
					return "ok";
				case "download.erase":
					erased = true;
					downloading = false;
					programmed = 0;
					return "ok";
				case "download.start":
					if (!erased)
						throw Fail("application not erased");
					downloading = true;
					return "ok";
				case "download.program":
					if (!downloading)
						throw Fail("download not started");
					CheckS3(par);
					programmed++;
					return "ok";
				case "download.status":
					Query(par);
					return programmed.ToString(Inv) + " lines programmed";
				case "download.stop":
					downloading = false;
					erased = false;
					return "ok";
			}
			throw Fail("unknown command " + cmd);
		}

		string WriteFile(string par)
		{
			int semi = par.IndexOf(';');
			if (semi < 0)
				throw Fail("file.write needs <name>;<hex>");
			string name = FileName(par.Substring(0, semi));
			byte[] data = FromHex(par.Substring(semi + 1));
			if (data.Length > maxSize[name])
				throw Fail("file " + name + " too large (" + data.Length + " > " + maxSize[name] + " bytes)");
			string text = Encoding.UTF8.GetString(data);
			if (names.IndexOf(name) < 7)
			{
				try
				{
					new XmlDocument().LoadXml(text);
				}
				catch (XmlException e)
				{
					throw Fail("file " + name + " is no XML: " + e.Message);
				}
			}
			files[name] = text;
			return "ok";
		}

		string Key(string file, string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(files[file]);
			XmlNode node = doc.SelectSingleNode("root/" + path);
			return node == null ? string.Empty : node.InnerText.Trim();
		}

		double ActiveFactor()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(files["pid.response"]);
			XmlNode item = doc.SelectSingleNode("root/response/item[ident='" + Key("settings", "pid/response").Replace("'", "") + "']/factor");
			double f;
			return item != null && double.TryParse(item.InnerText, NumberStyles.Float, Inv, out f) ? f : 1.0;
		}

		/// <summary>One display row as RGBA hex: a frame, the three relays as boxes and the current-loop value as a bar.</summary>
		string DisplayLine(int j)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < DisplayWidth; i++)
			{
				bool on = i == 0 || j == 0 || i == DisplayWidth - 1 || j == DisplayHeight - 1
					|| (j >= 4 && j < 12 && i >= 4 && i < 40 && (i - 4) % 12 < 10 && relays[(i - 4) / 12])
					|| (j >= 50 && j < 56 && i >= 4 && i < 4 + (int)((DisplayWidth - 8) * curloop / 24.0));
				sb.Append(on ? "FFFFFFFF" : "000000FF");
			}
			return sb.ToString();
		}

		static void CheckS3(string rec)
		{
			if (!rec.StartsWith("S3") || rec.Length < 14 || rec.Length % 2 != 0)
				throw Fail("no S3 record: " + rec);
			byte[] b = FromHex(rec.Substring(2));
			if (b[0] != b.Length - 1)
				throw Fail("S3 byte count wrong: " + rec);
			int sum = 0;
			for (int k = 0; k < b.Length - 1; k++)
				sum += b[k];
			if ((byte)~sum != b[b.Length - 1])
				throw Fail("S3 checksum wrong: " + rec);
		}

		string FileName(string name)
		{
			if (!files.ContainsKey(name))
				throw Fail("unknown file " + name);
			return name;
		}

		static void Query(string par)
		{
			if (par != "?")
				throw Fail("'?' expected, got '" + par + "'");
		}

		static void Fields(string[] p, int n)
		{
			if (p.Length != n)
				throw Fail(n + " fields expected");
		}

		static int Index(string s, int count)
		{
			return (int)Number(s, 0, count - 1);
		}

		static double Number(string s, double min, double max)
		{
			double v;
			if (!double.TryParse(s, NumberStyles.Float, Inv, out v) || v < min || v > max)
				throw Fail("number " + min.ToString(Inv) + ".." + max.ToString(Inv) + " expected, got '" + s + "'");
			return v;
		}

		static bool State(string s)
		{
			if (s != "close" && s != "open")
				throw Fail("close or open expected, got '" + s + "'");
			return s == "close";
		}

		static string StateText(bool close)
		{
			return close ? "close" : "open";
		}

		static string ToHex(byte[] data)
		{
			return BitConverter.ToString(data).Replace("-", string.Empty);
		}

		static byte[] FromHex(string hex)
		{
			if (hex.Length % 2 != 0)
				throw Fail("odd number of hex digits");
			byte[] data = new byte[hex.Length / 2];
			for (int k = 0; k < data.Length; k++)
			{
				if (!byte.TryParse(hex.Substring(2 * k, 2), NumberStyles.AllowHexSpecifier, Inv, out data[k]))
					throw Fail("bad hex digits at " + 2 * k);
			}
			return data;
		}

		static Exception Fail(string text)
		{
			return new InvalidOperationException(text);
		}
	}

	static class Program
	{
		/// <summary>Answers request lines from stdin on stdout until stdin ends.</summary>
		static int Main()
		{
			UTF8Encoding utf8 = new UTF8Encoding(false);
			StreamReader input = new StreamReader(Console.OpenStandardInput(), utf8);
			StreamWriter output = new StreamWriter(Console.OpenStandardOutput(), utf8) { NewLine = "\r\n", AutoFlush = true };
			Instrument instrument = new Instrument();
			string line;
			while ((line = input.ReadLine()) != null)
			{
				line = line.Trim('\0', ' ', '\t');
				if (line.Length != 0)
					output.WriteLine(instrument.Answer(line));
			}
			return 0;
		}
	}
}
