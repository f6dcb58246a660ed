/*
 * Runs a firmware upload to one device on a BackgroundWorker thread. The caller supplies a
 * connection and a FirmwareFile, either through the constructor or through Start. OnDoWork then
 * boots the loader, erases, sends every S3 line and boots the application. Progress goes out
 * through ReportProgress with a copy of the ReportData struct as user state, and
 * OnRunWorkerCompleted passes on the final status text and error. Stop requests cancellation,
 * which the upload loop and every Wait notice within about 100 ms by throwing; all errors are
 * caught into the report, and the connection is closed in every case.
 */
namespace Norletec.Instruments.Spid2
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary />
    [ToolboxItem(false)]
    public class FirmwareUpdate : BackgroundWorker
    {
        /// <summary />
        public struct ReportData
        {
            /// <summary />
            public string Status;
            
            /// <summary />
            public Exception LastError;
            
            /// <summary />
            public int CurrentLine;

            /// <summary />
            public int MaxLines;

            /// <summary />
            public DateTime StartTime;

            /// <summary />
            public string ProgressText;

            /// <summary />
            public int ProgressPercent;

            /// <summary />
            public void Reset()
            {
                // ProgressPercent -1 is the value the worker uses while no line count applies.
                // CurrentLine and MaxLines are left unchanged.
                Status = string.Empty;
                LastError = null;
                StartTime = DateTime.Now;
                ProgressText = string.Empty;
                ProgressPercent = -1;
            }

            /// <summary />
            public TimeSpan Runtime
            {
                get
                {
                    // Local time elapsed since the last Reset.
                    return DateTime.Now - StartTime;
                }
            }
        }

        /// <summary>
        /// A field, so that OnDoWork can change the struct in place; the Report getter returns a
        /// copy.
        /// </summary>
        private ReportData _Report;

        /// <summary />
        public FirmwareUpdate()
        {
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;
        }

        /// <summary />
        public FirmwareUpdate(string portname, string firmwarepath)
        {
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;
            // Opening the firmware here makes an unreadable file throw on the caller's thread
            // before any work starts. OnDoWork opens the connection if it is not open yet.
            Comm = new CommSerial(portname);
            Firmware = FirmwareFile.Open(firmwarepath);
        }       

        /// <summary />
        public void Start()
        {
            // RunWorkerAsync throws InvalidOperationException while an earlier run is still busy.
            // OnDoWork resets the report itself at its start.
            this.RunWorkerAsync();
            this.Report.Reset();
        }

        /// <summary />
        public void Start(string portname, string firmwarepath)
        {
            // Here the connection comes from CommBase.Create, whereas the constructor always
            // builds a CommSerial.
            Comm = CommBase.Create(portname);
            Firmware = FirmwareFile.Open(firmwarepath);
            this.RunWorkerAsync();
            this.Report.Reset();
        }

        /// <summary />
        public void Stop()
        {
            // Only sets the cancellation request; the worker stops at its next CheckAbort or Wait.
            this.CancelAsync();
        }

        /// <summary />
        public CommBase Comm { get; private set; }

        /// <summary />
        public FirmwareFile Firmware { get; private set; }

        /// <summary />
        public ReportData Report
        {
            get
            { 
                return _Report; 
            }
        }

        /// <summary />
        private void CheckAbort()
        {
            // The abort is thrown as an exception, so it unwinds through the same catch as real
            // errors. OnDoWork tells the two apart by CancellationPending.
            if (CancellationPending)
            {
                string msg = "Firmware update aborted";
                throw new NorletecException(msg);
            }
        }

        /// <summary>
        /// Wait time in milliseconds and checks for cancellation every 100 ms
        /// </summary>
        /// <param name="milliseconds"></param>
        private void Wait(int milliseconds)
        {
            // Sleeps in 100 ms steps and rounds up, so 150 sleeps twice for 200 ms. Zero or a
            // negative value returns at once without a cancellation check.
            while (milliseconds > 0)
            {
                System.Threading.Thread.Sleep(100);
                milliseconds -= 100;
                CheckAbort();
            }
        }

        /// <summary />
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            // Protocol-Sample
            // STAGE       Sender   Ack                  Error Handling
            // 1.Boot
            //             Request  boot.loader          Firmware or MCU not responding
            //    Wait5s   Request  program ?            Boot not responding
            //    Compare  Response "loader"             Hardware/Driver mismatch
            // 2.Erase
            //    Wait1s   Request  download.erase       Wrong baudrate, MCU troubles
            //    Compare  Response "ok"
            // 3.Program
            //    Wait1s   Request  download.start
            //             Request  download.program xy
            //    Compare  Response "ok"                 Communication-Failure?
            //    Update   Request  download.status ?    [Progress message]
            // 4.Reboot
            //             Request  download.stop
            //             Request  boot.application
            //    Wait5s
            bool error = false;
            
            // base.OnDoWork is not called, so handlers attached to the DoWork event do not run.
            // Exceptions are caught below, so the worker itself never ends with an error.
            _Report.Reset();
            try
            {
                // 1.BOOT
                _Report.Status = "Preparing device ... ";
                ReportProgress(_Report.ProgressPercent, _Report);
                if (!Comm.IsOpen)
                {
                    _Report.ProgressText = "Connecting device ... ";
                    ReportProgress(_Report.ProgressPercent, _Report);
                    Comm.Open();
                    // Gives the newly opened connection one second before the first command.
                    System.Threading.Thread.Sleep(1000);
                }
                CheckAbort();

                _Report.ProgressText = "Booting loader ... ";
                ReportProgress(_Report.ProgressPercent, _Report);

                CommMessage msg = new CommMessage("boot.loader");
                // The 5 s wait gives the device time to switch to the loader and polls for
                // cancellation meanwhile.
                Comm.TransmitSafe(msg);
                Wait(5000);

                msg = new CommMessage("program ?");
                Comm.TransmitSafe(msg);
                // The check reads the parameter of the message just sent, the same object handed
                // to TransmitSafe.
                if ("loader" != msg.Parameter)
                {
                    string txt = "Booting loader failed";
                    throw new NorletecException(txt);
                }

                // 2.ERASE
                _Report.ProgressText = "Erasing application ... ";
                ReportProgress(_Report.ProgressPercent, _Report);

                Wait(1000);
                // Erasing gets a 20 s read timeout. The finally restores the old value even when
                // the transmit throws.
                int tempTimeout = Comm.ReadTimeout;
                Comm.ReadTimeout = 20000;
                msg = new CommMessage("download.erase");
                try
                {
                    Comm.TransmitSafe(msg);
                }
                finally
                {
                    Comm.ReadTimeout = tempTimeout;
                }
                if ("ok" != msg.Parameter)
                {
                    string txt = "Erasing application failed on " + Comm.Connection;
                    throw new NorletecException(txt);
                }
                Wait(1000);

                // 3.PROGRAM
                _Report.ProgressText = "Start download ... ";
                ReportProgress(_Report.ProgressPercent, _Report);

                msg = new CommMessage("download.start");
                Comm.TransmitSafe(msg);

                _Report.Status = "Programming ...";
                // Lines are sent from last to first, with a cancellation check before each one.
                for (int line = Firmware.SrecLines.Count - 1; line >= 0; --line)
                { 
                    CheckAbort();

                    string txt = Firmware.SrecLines[line];
                    msg = new CommMessage("download.program", txt);
                    Comm.TransmitSafe(msg);
                    if ("ok" != msg.Parameter)
                    {
                        txt = "Programming failed - " + txt;
                        throw new NorletecException(txt);
                    }
                    if (line % 10 == 0)
                    {
                        // In 10er Schritten Status abholen
                        msg = new CommMessage("download.status ?");
                        Comm.TransmitSafe(msg);

                        int maxzeilen = Firmware.SrecLines.Count;

                        int progress = ((maxzeilen - line) * 100) / maxzeilen;
                        _Report.ProgressText = msg.Parameter;
                        _Report.ProgressPercent = progress;
                        ReportProgress(_Report.ProgressPercent, _Report);
                    }
                }

                // 4.REBOOT
                msg = new CommMessage("download.stop");
                Comm.TransmitSafe(msg);

                _Report.Status = "Finalizing device ...";

                _Report.ProgressText = "Booting application ... ";
                // Back to -1 while rebooting, since no line count applies.
                _Report.ProgressPercent = -1;
                ReportProgress(_Report.ProgressPercent, _Report);

                msg = new CommMessage("boot.application");
                Comm.TransmitSafe(msg);
                Wait(5000);

                _Report.Status = "Firmware update complete";
                _Report.ProgressText = string.Empty;
                _Report.ProgressPercent = 100;
                ReportProgress(_Report.ProgressPercent, _Report);
            }
            catch (Exception exc)
            {
                // With a cancellation pending, the report shows the message of whichever exception
                // ended the run and 0 %, and no LastError is set.
                if (CancellationPending)
                {
                    _Report.Status = exc.Message;
                    _Report.ProgressText = string.Empty;
                    _Report.ProgressPercent = 0;
                }
                else
                {
                    if (error)
                    {
                        _Report.Status = "Firmware update complete ( reboot failed )";
                    }
                    else
                    {
                        _Report.Status = "Error firmware update";
                    }
                    // The exception is kept in the report so that OnRunWorkerCompleted can pass it
                    // on as Error.
                    _Report.LastError = exc;
                }
            }
            finally
            {
                // Closes the connection after success, error and abort alike, even if it was
                // already open before the run.
                Comm.Close();
            }
        }

        /// <summary />
        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            // Status becomes the Result and LastError the Error of the args that completion
            // handlers see. As with any RunWorkerCompletedEventArgs, reading Result throws when
            // Error is set.
            RunWorkerCompletedEventArgs info = new RunWorkerCompletedEventArgs(_Report.Status, _Report.LastError, e.Cancelled);
            base.OnRunWorkerCompleted(info);
        }
    }
}
