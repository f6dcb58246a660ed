/*
 * Drives one instrument over its message protocol. Each public method builds a CommMessage from a
 * command name and a parameter string and sends it through TransmitSafe from the base device
 * class; query methods then turn the reply parameter into a bool, a list or a bitmap. Values that
 * belong together are joined with ';', and a query sends '?' as the value or as its last field.
 * The constructors create seven DeviceXmlFile objects: ConfigChanged combines their change flags,
 * and TypeChanged checks the device file. ReadScreen fetches the display one row per request and
 * enlarges it.
 */
namespace Norletec.Instruments.Spid2
{
    using System;
    using System.Collections.Generic;
    using System.IO.Ports;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Xml;
    using System.Drawing;

    /// <summary />
    public class Device : Instruments.Device
    {
        /// <summary />
        public void SetCurrentLoop (float current)
        {
            CommMessage msg = new CommMessage();
            msg.Command = "curloop.value";
            msg.ParameterAsFloat = current;
            TransmitSafe(msg);
        }

        /// <summary />
        public void SetRelay (int index, bool close)
        {
            CommMessage msg = new CommMessage();
            msg.Command = "relay.state";
            // The parameter is built as 'index;state', so index 2 with close true sends '2;close'.
            msg.Parameter = index.ToString("D");
            msg.Parameter += ";";
            msg.Parameter += close ? "close" : "open";
            TransmitSafe(msg);
        }
        
        /// <summary />
        public void SetRelays (bool close0, bool close1, bool close2)
        {
            CommMessage msg = new CommMessage();
            msg.Command = "relay.states";
            // All three relays go in one message in the fixed order 0, 1, 2, so true, false, true
            // sends 'close;open;close'.
            msg.Parameter = close0 ? "close" : "open";
            msg.Parameter += ";";
            msg.Parameter += close1 ? "close" : "open";
            msg.Parameter += ";";
            msg.Parameter += close2 ? "close" : "open";
            TransmitSafe(msg);
        }

        /// <summary />
        public void GetRelayFeedback
        (
            int index,
            ref bool close
        )
        {
            CommMessage msg = new CommMessage();
            msg.Command = "relay.feedback";
            msg.Parameter = index.ToString("D");
            // Sends, for example, '1;?'. Only the second field of the reply is read. Any value
            // other than exactly 'close' gives false, and a reply with fewer than two fields
            // throws IndexOutOfRangeException.
            msg.Parameter += ";?";
            CommMessage reply = TransmitSafe(msg);
            string[] fields = reply.ParameterAsStringArray;
            close = "close" == fields[1];
        }

        /// <summary />
        public void GetRelayFeedbacks
        (
            ref bool close0,
            ref bool close1,
            ref bool close2
        )
        {
            // The whole query is passed as one string to the constructor. The first three reply
            // fields map to relays 0 to 2, and each is compared case-sensitively against 'close'.
            CommMessage msg = new CommMessage("relay.feedbacks ?");
            CommMessage reply = TransmitSafe(msg);
            string[] fields = reply.ParameterAsStringArray;
            close0 = ("close" == fields[0]);
            close1 = ("close" == fields[1]);
            close2 = ("close" == fields[2]);
        }

        /// <summary />
        public void EnableFlashProtection()
        {
            CommMessage msg = new CommMessage("system.flashprotection", "enable");
            TransmitSafe(msg);
        }

        /// <summary />
        public bool IsFlashProtectionEnabled()
        {
            CommMessage msg = new CommMessage("system.flashprotection", "?");
            CommMessage reply = TransmitSafe(msg);
            // Only an exact 'enable' counts as enabled; any other reply gives false.
            return ("enable" == reply.Parameter);
        }

        /// <summary />
        public void SwitchValveToAir()
        {
            // Air maps to the valve state 'close', and gas (below) maps to 'open'.
            CommMessage msg = new CommMessage("valve.state close");
            TransmitSafe(msg);
        }

        /// <summary />
        public void SwitchValveToGas()
        {
            CommMessage msg = new CommMessage("valve.state open");
            TransmitSafe(msg);
        }

        /// <summary />
        public void SetRs485Termination(bool enable)
        {
            CommMessage msg = new CommMessage();
            msg.Command = "rs485.termination";
            msg.Parameter = enable ? "on" : "off";
            TransmitSafe(msg);
        }

        /// <summary />
        public bool IsRs485TerminationEnabled()
        {
            CommMessage msg = new CommMessage("rs485.termination ?");
            CommMessage reply = TransmitSafe(msg);
            // Only an exact 'on' counts as enabled.
            return ("on" == reply.Parameter);
        }

        /// <summary />
        public void SetLedsAllOff()
        {
            CommMessage msg = new CommMessage();
            msg.Command = "leds.setalloff";
            // Any exception from this single command, not only a rejected command, sends the code
            // into the per-channel loop.
            try 
            { 
                TransmitSafe(msg); 
            }
            catch 
            {
                // Channels 0 to 15 are each switched off through SetLedEnable, so sixteen messages
                // replace the one. An exception thrown inside this loop escapes to the caller.
                for (int i = 0; i < 16; ++i)
                {
                    // Fallback auf alte Firmware-Version vor 0023
                    SetLedEnable(i, false);
                }
            }
        }

        /// <summary />
        public void SetLedEnable(int channel, bool enable)
        {
            CommMessage msg = new CommMessage();
            msg.Command = "leds.duty";
            msg.Parameter = channel.ToString("D") + ";";
            // Enable maps to duty 100 and disable to 0; channel 3 switched on sends '3;100'.
            msg.Parameter += enable ? "100" : "0";
            TransmitSafe(msg);
        }

        /// <summary />
        public List<int> GetLedTestChannels(string distributor)
        {
            CommMessage msg = new CommMessage();
            msg.Command = "leds.channelstotest";
            // The name is lowercased before sending, so 'ABC' and 'abc' ask the same question. A
            // null distributor throws here.
            msg.Parameter = distributor.ToLower();
            CommMessage reply = TransmitSafe(msg);
            // The integer fields of the reply are copied into a new list in reply order.
            List<int> channels = new List<int>(reply.ParameterAsIntArray);
            return channels;
        }

        /// <summary />
        public bool IsCalibValid(CalibParams calib)
        {
            CommMessage msg = new CommMessage();
            msg.Command = "pid.iscalibvalid";
            msg.Parameter = calib.FormatDevice();
            CommMessage reply = TransmitSafe(msg);
            // Only a reply of exactly 'true' counts as valid.
            return reply.Parameter == "true";
        }

        /// <summary />
        public Device()
        {
            // Both constructors create the same seven files, each named by the key passed in.
            // ConfigChanged reads all seven, so a new file must be added in both constructors and
            // in ConfigChanged.
            FileDevice = new DeviceXmlFile("device");
            FileSettings = new DeviceXmlFile("settings");
            FileRuntime = new DeviceXmlFile("runtime");
            FileUser = new DeviceXmlFile("user");
            FileResponse = new DeviceXmlFile("pid.response");
            FileModuleIcu = new DeviceXmlFile("module.icu");
            FileFactory = new DeviceXmlFile("factory");
        }

        /// <summary />
        public Device(IContainer container)
            : base(container)
        {
            FileDevice = new DeviceXmlFile("device");
            FileSettings = new DeviceXmlFile("settings");
            FileRuntime = new DeviceXmlFile("runtime");
            FileUser = new DeviceXmlFile("user");
            FileResponse = new DeviceXmlFile("pid.response");
            FileModuleIcu = new DeviceXmlFile("module.icu");
            FileFactory = new DeviceXmlFile("factory");
        }

        /// <summary />
        public DeviceXmlFile FileDevice { get; private set; }

        /// <summary />
        public DeviceXmlFile FileSettings { get; private set; }

        /// <summary />
        public DeviceXmlFile FileRuntime { get; private set; }
        
        /// <summary />
        public DeviceXmlFile FileUser { get; private set; }

        /// <summary />
        public DeviceXmlFile FileResponse { get; private set; }

        /// <summary />
        public DeviceXmlFile FileModuleIcu { get; private set; }

        /// <summary />
        public DeviceXmlFile FileFactory { get; private set; }

        /// <summary />
        public bool ConfigChanged
        {
            get 
            {
                // The checks run in this order and stop at the first changed file. The result is
                // false only when none of the seven reports a change.
                if (FileDevice.ContentChanged) return true;
                if (FileSettings.ContentChanged) return true;
                if (FileRuntime.ContentChanged) return true;
                if (FileUser.ContentChanged) return true;
                if (FileResponse.ContentChanged) return true;
                if (FileModuleIcu.ContentChanged) return true;
                if (FileFactory.ContentChanged) return true;
                return false;
            }
        }

        /// <summary />
        public bool TypeChanged
        {
            get
            {
                // Compares the device type in the original text of the file with the value read
                // now, which tells whether the type was edited since loading. The text must parse
                // as XML with an element 'root' that holds 'devicetype'. Otherwise LoadXml throws,
                // or a null node causes a NullReferenceException.
                string content = FileDevice.TextOriginal;

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(content);
                XmlNode node = doc.SelectSingleNode("root");

                string devicetype = node.SelectSingleNode("devicetype").InnerText;
                if (devicetype != FileDevice.ReadString("devicetype"))
                {
                    return true;
                }
                return false;
            }
        }

        public string ProgTarget { get; private set; }

        /// <summary />
        public override void ReadInformation()
        {
            base.ReadInformation();
            // Set before the query so that a device which does not answer 'target ?' leaves
            // 'unknown' rather than an old value. The empty catch swallows every failure of the
            // query.
            ProgTarget = "unknown";
            try
            {
                ProgTarget = TransmitSafe("target ?").Parameter;
            }
            catch
            {
            }
        }

        /// <summary />
        public override Image ReadScreen(int scale, bool addframe)
        {
            CommMessage msg = new CommMessage("norletec.display.dimensions ?");
            // Width and height are read as the first two integers of msg itself, the same object
            // handed to TransmitSafe.
            TransmitSafe(msg);
            int[] dimensions = msg.ParameterAsIntArray;
            int w = dimensions[0];
            int h = dimensions[1];

            // Each display pixel becomes a scale-by-scale block, so a 128x64 display at scale 2
            // gives a 256x128 bitmap.
            System.Drawing.Bitmap bmp = new Bitmap(w * scale, h * scale);
            for (int j = 0; j < h; j++)
            {
                msg = new CommMessage("norletec.display.line");
                // Rows are requested one at a time as 'row;?', for example '5;?'.
                msg.Parameter = j.ToString() + ";?";
                TransmitSafe(msg);

                byte[] line = msg.ParameterAsMemoryUInt8;
                int i = 0;
                // Each pixel takes four bytes: the first three are red, green and blue, and the
                // fourth is skipped. i counts pixels within the row, so byte offset 8 is pixel 2.
                for (int l = 0; l < line.Length; l += 4)
                {
                    byte r = line[l + 0];
                    byte g = line[l + 1];
                    byte b = line[l + 2];
                    // FromArgb with three values gives a fully opaque color.
                    Color color = Color.FromArgb(r, g, b);
                    for (int sy = 0; sy < scale; sy++)
                    {
                        for (int sx = 0; sx < scale; sx++)
                        {
                            // Pixel i of row j fills x from i*scale to i*scale+scale-1, and y the
                            // same way. With scale 2, pixel 3 of row 1 covers x 6 to 7 and y 2 to
                            // 3.
                            bmp.SetPixel(i * scale + sx, j * scale + sy, color);
                        }
                    }
                    i++;
                }
            }
            return bmp;
        }
    }
}
