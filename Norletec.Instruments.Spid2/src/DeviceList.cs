/*
 * Groups Spid2 devices so that one call reaches every member: most methods loop over the list in
 * order and forward the same call to each Device. An exception from any device ends the loop, and
 * later devices are not reached. FindDevices probes every active serial connection and returns the
 * matching devices already disconnected, so ConnectAll is needed before they can be driven;
 * DisconnectAll closes them again.
 */
namespace Norletec.Instruments.Spid2
{
    using System.Collections.Generic;
    using System.IO.Ports;
    using System.Windows.Forms;
    
    /// <summary />
    public class DeviceList : List<Device>
    {
        /// <summary />
        public void SetCurrentLoop(float current)
        {
            foreach (Device device in this)
            {
                device.SetCurrentLoop(current);
            }
        }

        /// <summary />
        public void SetRelay(int index, bool close)
        {
            foreach (Device device in this)
            {
                device.SetRelay(index, close);
            }
        }

        /// <summary />
        public void SetRelays(bool close0, bool close1, bool close2)
        {
            foreach (Device device in this)
            {
                device.SetRelays(close0, close1, close2);
            }
        }

        /// <summary />
        public void EnableFlashProtection()
        {
            foreach (Device device in this)
            {
                device.EnableFlashProtection();
            }
        }
        
        /// <summary />
        public void SwitchValveToAir()
        {
            foreach (Device device in this)
            {
                device.SwitchValveToAir();
            }
        }

        /// <summary />
        public void SwitchValveToGas()
        {
            foreach (Device device in this)
            {
                device.SwitchValveToGas();
            }
        }

        /// <summary />
        public void SetRs485Termination(bool enable)
        {
            foreach (Device device in this)
            {
                device.SetRs485Termination(enable);
            }
        }

        /// <summary />
        public void RestartTask(string taskname)
        {
            foreach (Device device in this)
            {
                // Each device gets the same task name through the RestartTask of its base class.
                device.RestartTask(taskname);
            }
        }

        /// <summary />
        public new void Add(Device device)
        {
            // This Add hides List.Add with 'new' rather than overriding it, so the duplicate check
            // applies only when called through a DeviceList reference. Contains compares with the
            // device's Equals.
            if (Contains(device))
            {
                string msg = "Device {0} ({1}) allready in list";
                msg = string.Format(msg, device.DeviceIdent, device.Connection);
                throw new NorletecException(msg);
            }
            base.Add(device);
        }

        /// <summary />
        public static DeviceList FindDevices()
        {
            DeviceList list = new DeviceList();

            // Each active port gets a fresh Device. Any failure to connect or to read the
            // identity, including a duplicate Add, is swallowed, and the search moves on to the
            // next port.
            List<string> ports = CommSerial.GetActiveConnections();

            foreach (string port in ports)
            {
                Device dev = null;
                try
                {
                    dev = new Device();
                    dev.Connect(port);
                    // Only devices that report the identity 'spid2.device' are kept; all others
                    // are probed and dropped.
                    if (dev.DeviceIdent == "spid2.device")
                    {
                        list.Add(dev);
                    }
                }
                catch
                {
                }
                finally
                {
                    // Runs for kept and dropped devices alike, so every returned device is
                    // disconnected. dev is null only if the Device constructor threw.
                    if (dev != null)
                    {
                        dev.Disconnect();
                    }
                }
            }
            return list;
        }

        /// <summary />
        public void ConnectAll()
        {
            foreach (Device dev in this)
            {
                dev.Connect();
            }
        }

        /// <summary />
        public void DisconnectAll()
        {
            foreach (Device dev in this)
            {
                dev.Disconnect();
            }
        }

        /// <summary />
        public List<string> Serials
        {
            get
            {
                // Serial numbers come in list order, one per device, with duplicates kept.
                List<string> list = new List<string>();
                foreach (Device dev in this)
                {
                    list.Add(dev.Serialnumber);
                }
                return list;
            }
        }

        /// <summary />
        public void ReadMeasData()
        {
            foreach (Device dev in this)
            {
                dev.ReadMeasData();
            }
        }
    }
}
