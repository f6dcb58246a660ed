/*
 * Static routines that drive a Device through a fixed sequence of file reads or writes. They
 * report progress through a WorkerContext's Status, with short Wait pauses between steps.
 * ConnectAndReadAll connects to a named port and loads each instrument file. The two save routines
 * connect the given device without a port name, write files back and disconnect in finally.
 * CreateFileSnapshot runs its own WorkerDialog, opens a fresh device and dumps the device's files
 * as text into a new file in the given folder.
 */
namespace Spid2.Gui
{
  using System;
  using System.IO;
  using Norletec;
  using Norletec.Gui;
  using Spid2.Device;

  using Norletec.Instruments;
  using Device = Spid2.Device.Device;

  public static class DeviceWorker
  {
    /// <summary>
    /// FileDevice loads first and FileResponse last; the device is left connected for the caller,
    /// as there is no Disconnect here.
    /// </summary>
    public static void ConnectAndReadAll(Device device, WorkerContext context, string portname)
    {
      context.Status = "Connecting ...";
      context.Wait(0.5);
      device.Connect(portname);
      context.Status = "Read instrument information";
      context.Wait(0.5);
      device.FileDevice.Load(device);
      context.Wait(0.5);
      device.FileFactory.Load(device);
      context.Wait(0.5);
      device.FileModuleIcu.Load(device);
      context.Status = "Read instrument settings";
      context.Wait(0.5);
      device.FileSettings.Load(device);
      context.Status = "Read runtime information";
      context.Wait(0.5);
      device.FileRuntime.Load(device);
      context.Status = "Read user information";
      context.Wait(0.5);
      device.FileUser.Load(device);
      context.Status = "Read response information";
      context.Wait(0.5);
      device.FileResponse.Load(device);
    }

    public static void ConnectAndSaveAll(Device device, WorkerContext context)
    {
      // Fallback that the finally restores if Connect throws before the device's own timeout is
      // captured.
      var timeout = 1000;
      try
      {
        context.Status = "Connecting ...";
        device.Connect();
        timeout = device.Comm.ReadTimeout;
        // Saves run with a 10000 read timeout; the finally puts back the earlier value before
        // disconnecting.
        device.Comm.ReadTimeout = 10000;
        // FileDevice is written only when its content changed, and AlarmLevel2 is set to a clone
        // of AlarmLevel2Default just before that save.
        if (device.FileDevice.ContentChanged)
        {
          context.Status = "Update instrument configuration";
          context.Wait(0.5);
          device.AlarmLevel2 = (Norletec.Meas.MeasValue)device.AlarmLevel2Default.Clone();
          device.FileDevice.Save(device);
        }
        context.Status = "Save instrument settings";
        context.Wait(0.5);
        device.FileSettings.Save(device);
        context.Status = "Save runtime information";
        context.Wait(0.5);
        device.FileRuntime.Save(device);
        context.Status = "Save user information";
        context.Wait(0.5);
        device.FileUser.Save(device);
        context.Status = "Save response information";
        context.Wait(0.5);
        device.FileResponse.Save(device);
        context.Status = "Settings saved";
        context.Wait(1.0);
      }
      finally
      {
        device.Comm.ReadTimeout = timeout;
        device.Disconnect();
      }
    }

    /// <summary>
    /// Writes user file only, with serialnumber.
    /// </summary>
    public static void ConnectAndWriteSerialnumber(Device device, WorkerContext context)
    {
      // Disconnect runs in finally, so the device is released even if connecting or saving throws.
      try
      {
        context.Status = "Connecting ...";
        device.Connect();
        context.Wait(0.5);
        context.Status = "Save serialnumber information";
        device.FileUser.Save(device);
        context.Status = "Settings saved";
        context.Wait(1.0);
      }
      finally
      {
        device.Disconnect();
      }
    }

    public static string CreateFileSnapshot(string connection, string folder)
    {
      var line = "--------------------------------------------------------------------------------";
      // Set inside the worker function; stays empty if that function fails before the file name is
      // built.
      var outputpath = string.Empty;
      var dlg = new WorkerDialog();
      dlg.Message = "Create instrument snapshot";
      dlg.Function += context =>
        {
          context.Status = "Preparing instrument ...";
          context.Wait(1.0);
          using (var device = new Device())
          {
            device.Connect(connection);
            var fileid = DateTimeExtensions.FormatToFilenamePart(DateTime.Now);
            // Example: serial 1234 gives "<fileid> #1234 filecontent.txt" in the given folder.
            var filename = fileid + " #" + device.Serialnumber + " filecontent.txt";
            outputpath = Path.Combine(folder, filename);
            using var writer = File.CreateText(outputpath);
            writer.WriteLine(line);
            writer.WriteLine("Instrument   : " + device.DeviceName);
            writer.WriteLine("Serialnumber : #" + device.Serialnumber);
            writer.WriteLine("Software     : " + device.Software);
            writer.WriteLine("Hardware     : " + device.Hardware);
            writer.WriteLine("Read date    : " + fileid);
            writer.WriteLine(line);
            writer.WriteLine();
            context.Status = "Read filenames ...";
            context.Wait(1.0);
            var files = device.GetFileList();
            foreach (var file in files)
            {
              // These two entries are left out of the dump; each other file is read as text and
              // written under a "--- File :" header.
              if ("dev.store" == file || "script" == file)
              {
                continue;
              }
              context.Status = "Read file '" + file + "'";
              context.Wait(0.5);
              var txtfile = DeviceTxtFile.OpenAndRead(device, file);
              writer.WriteLine("--- File : " + file);
              writer.WriteLine(txtfile.Text);
              writer.WriteLine();
            }
            writer.WriteLine(line);
            writer.WriteLine("end of file");
            writer.WriteLine(line);
            context.Wait(1.0);
            context.Status = "Store output file";
            writer.Flush();
            writer.Close();
            context.Wait(1.0);
          }
        };
      // The returned path is whatever the worker function stored in outputpath.
      dlg.Run();
      return outputpath;
    }
  }
}
