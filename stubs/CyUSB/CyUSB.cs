// Stand-in for the Cypress CyUSB library and the U-HID boards behind it: it holds only the members
// that U_HID's DeviceManager calls. The boards are simulated. The environment variable UHID_BOARDS
// names a folder holding one file per attached board; the file's name is the board ID 1..8 and its
// content the board's 256-byte configuration memory (an empty file reads as zeros).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace CyUSB {
  public delegate void App_PnP_Callback(IntPtr pnpEvent, IntPtr hRemovedDevice);

  public static class CyConst {
    public static readonly IntPtr DBT_DEVICEARRIVAL = new IntPtr(0x8000);
    public static readonly IntPtr DBT_DEVICEREMOVECOMPLETE = new IntPtr(0x8004);
  }

  public class USBDeviceList {
    private const int VENDOR_ID = 0xD209;
    private const int PRODUCT_ID = 0x1500;   // plus the board ID
    private string folder = Environment.GetEnvironmentVariable("UHID_BOARDS");
    private List<CyHidDevice> devices = new List<CyHidDevice>();
    private List<int> present;
    private App_PnP_Callback callback;
    private SynchronizationContext context;
    private Timer timer;

    public USBDeviceList(byte deviceMask, App_PnP_Callback callback) {
      this.callback = callback;
      Add();
      present = BoardIds();
      // Plugging in and out is seen by looking at the folder twice a second. The callback runs on
      // the thread that created the list, so without a synchronization context there is none.
      context = SynchronizationContext.Current;
      if (context != null) {
        timer = new Timer(Poll, null, 500, Timeout.Infinite);
      }
    }

    /// <summary>
    /// Adds the boards attached since the list was last refreshed.
    /// </summary>
    public void Add() {
      foreach (int id in BoardIds()) {
        if (this[VENDOR_ID, PRODUCT_ID + id] == null) {
          devices.Add(new CyHidDevice(folder, id));
        }
      }
    }

    /// <summary>
    /// Drops the board whose handle a removal event gave: here the handle is the board ID.
    /// </summary>
    public void Remove(IntPtr hDevice) {
      devices.RemoveAll(device => device.Id == (int) hDevice && !device.Attached);
    }

    public CyHidDevice this[int vendorId, int productId] {
      get {
        foreach (CyHidDevice device in devices) {
          if (vendorId == VENDOR_ID && PRODUCT_ID + device.Id == productId) {
            return device;
          }
        }
        return null;
      }
    }

    private List<int> BoardIds() {
      List<int> ids = new List<int>();
      if (folder != null && Directory.Exists(folder)) {
        foreach (string file in Directory.GetFiles(folder)) {
          int id;
          if (int.TryParse(Path.GetFileName(file), out id) && id >= 1 && id <= 8) {
            ids.Add(id);
          }
        }
      }
      return ids;
    }

    private void Poll(object state) {
      List<int> ids = BoardIds();
      foreach (int id in present) {
        if (!ids.Contains(id)) {
          context.Post(Removed, id);
        }
      }
      foreach (int id in ids) {
        if (!present.Contains(id)) {
          context.Post(Arrived, id);
        }
      }
      present = ids;
      timer.Change(500, Timeout.Infinite);
    }

    private void Removed(object id) {
      callback(CyConst.DBT_DEVICEREMOVECOMPLETE, new IntPtr((int) id));
    }

    private void Arrived(object id) {
      callback(CyConst.DBT_DEVICEARRIVAL, IntPtr.Zero);
    }
  }

  public class CyHidReport {
    private byte[] dataBuf = new byte[5];

    /// <summary>
    /// The report ID in [0], then four data bytes.
    /// </summary>
    public byte[] DataBuf {
      get { return dataBuf; }
    }
  }

  /// <summary>
  /// A simulated board. A report whose second data byte is 0xdd is a command: 0x50 starts a
  /// 256-byte configuration block of 64 reports, this one first; 0x59 has the next 64 reads give
  /// back the stored block; 0x51 to 0x58 assign board ID 1 to 8; 0xff asks for a firmware upgrade.
  /// </summary>
  public class CyHidDevice {
    private string folder;
    private byte[] block = new byte[256];
    private int received = 256;   // bytes of the block written so far
    private int sent = 256;       // bytes of the block read back so far
    private CyHidReport outputs = new CyHidReport();
    private CyHidReport inputs = new CyHidReport();

    internal CyHidDevice(string folder, int id) {
      this.folder = folder;
      Id = id;
    }

    internal int Id { get; private set; }

    internal bool Attached {
      get { return File.Exists(FileName); }
    }

    private string FileName {
      get { return Path.Combine(folder, Id.ToString()); }
    }

    public CyHidReport Outputs {
      get { return outputs; }
    }

    public CyHidReport Inputs {
      get { return inputs; }
    }

    public bool WriteOutput() {
      if (!Attached) {
        return false;
      }
      byte[] data = outputs.DataBuf;
      if (received < 256) {
        Array.Copy(data, 1, block, received, 4);
        received += 4;
        if (received == 256) {
          File.WriteAllBytes(FileName, block);
        }
      }
      else if (data[2] == 0xdd) {
        if (data[1] == 0x50) {
          Array.Copy(data, 1, block, 0, 4);
          received = 4;
        }
        else if (data[1] == 0x59) {
          byte[] memory = File.ReadAllBytes(FileName);
          block = new byte[256];
          Array.Copy(memory, block, Math.Min(memory.Length, 256));
          sent = 0;
        }
        else if (data[1] > 0x50 && data[1] < 0x59) {
          int id = data[1] - 0x50;
          if (id != Id) {
            File.Move(FileName, Path.Combine(folder, id.ToString()));
            Id = id;
          }
        }
        // 0xff, the firmware upgrade request, is accepted; the upgrade itself is not simulated.
      }
      return true;
    }

    public bool ReadInput() {
      if (sent == 256 || !Attached) {
        return false;
      }
      Array.Copy(block, sent, inputs.DataBuf, 1, 4);
      sent += 4;
      return true;
    }
  }
}
