/*
 * Tracks HID boards in a CyUSB device list and moves configuration bytes to and from them in
 * four-byte reports. Initialize builds the list with PnP_Event_Handler as its callback, which
 * keeps the list current and raises OnDeviceAdded or OnDeviceRemoved. Each board is found by
 * VENDOR_ID and product ID 0x1500 plus its device index. GetRawData packs a Board into 256 bytes
 * for WriteToDevice, and ReadConfiguration sends a request and fills the shared InputReportBuffer
 * through ReadFromDevice.
 */
using System;
using System.Collections.Generic;
using CyUSB;

namespace U_HID {
  class DeviceManager {
    public delegate void DeviceEventDelegate();
    public event DeviceEventDelegate OnDeviceAdded;
    public event DeviceEventDelegate OnDeviceRemoved;

    private const ushort VENDOR_ID = 0xD209;
    private CyUSB.USBDeviceList m_usbDevices;
    /// <summary>
    /// Reused by every ReadFromDevice call and exposed through InputReportBuffer, so each read
    /// overwrites what the last one stored.
    /// </summary>
    private byte[] m_inputReportBuffer;

    public DeviceManager() {
      m_inputReportBuffer = new byte[256];
    }

    /// <summary>
    /// Must run before any method that looks up a board, since m_usbDevices stays null until here.
    /// </summary>
    public void Initialize() {
      CyUSB.App_PnP_Callback PnP = new CyUSB.App_PnP_Callback(PnP_Event_Handler);
      m_usbDevices = new CyUSB.USBDeviceList(4, PnP);
    }

    public void PnP_Event_Handler(IntPtr pnpEvent, IntPtr hRemovedDevice)  {
      if (pnpEvent.Equals(CyUSB.CyConst.DBT_DEVICEARRIVAL)) {
        m_usbDevices.Add();
        // We rise the Event
        if (OnDeviceAdded != null)
          OnDeviceAdded();
      }
      // The removed board leaves the list before the event is raised, so handlers no longer find it.
      if (pnpEvent.Equals(CyUSB.CyConst.DBT_DEVICEREMOVECOMPLETE)) {
        m_usbDevices.Remove(hRemovedDevice);
        // We rise the Event
        if (OnDeviceRemoved != null)
          OnDeviceRemoved();
      }
    }

    /// <summary>
    /// Byte 2 stays 0. Only pins 3 to 10 of plugs 1 to 7 with a nonzero OutputOrder are kept,
    /// sorted by OutputOrder; SortedList throws on a duplicate order. The three bytes of each
    /// programingData go 50 apart: with orders 3, 1 and 7 set, the order-1 pin fills bytes 4, 54
    /// and 104, and the order-3 pin fills 5, 55 and 105.
    /// </summary>
    public void GetRawData(int device, Board[] boards, out byte[] outputArray) {
      outputArray = new byte[256];

      // We save the pin functions
      SortedList<int, byte[]> pinFunctions = new SortedList<int, byte[]>();
      for (int j = 1; j < 8; j++) {
        for (int i = 3; i < 11; i++) {
          if (boards[device].Plug(j).Pin(i).OutputOrder != 0) {
            pinFunctions.Add(boards[device].Plug(j).Pin(i).OutputOrder, boards[device].Plug(j).Pin(i).programingData);
          }
        }
      }
      // Config values
      outputArray[0] = 0x50;
      outputArray[1] = 0xdd;
      outputArray[3] = (byte) boards[device].QuadButtonDelay;
      
      int count = 4;
      foreach (byte[] pinFunction in pinFunctions.Values) {
        outputArray[count] = pinFunction[0];
        outputArray[count + 50] = pinFunction[1];
        outputArray[count + 100] = pinFunction[2];
        count++;
      }
      // FileData bytes 0 to 15 land at 154 to 169; byte 16 is skipped, and bytes from 17 on
      // continue at 170.
      count = 154;
      byte[] temp = boards[device].FileData;
      for (int i = 0; i < 16; i++) {
        outputArray[count++] = temp[i];
      }
      for (int i = 17; i < temp.Length; i++) {
        outputArray[count++] = temp[i];
      }
    }

    public bool ReadConfiguration(int device) {
      bool ret = false;
      byte[] request = new byte[] {0x59, 0xdd, 0x0, 0x0};
      if (WriteToDevice(device, request)) {
        ret = ReadFromDevice(device);
      }

      return ret;
    }

    public bool WriteToDevice(int device, byte[] data) {
      bool ret = false;
      // The board index picks the product ID: device 2 is looked up as 0x1502.
      CyHidDevice myHid = m_usbDevices[VENDOR_ID, 0x1500 + device] as CyHidDevice;
      try {
        if (myHid != null) {
          // Only whole groups of four bytes are sent, one report each with report ID byte 0, so
          // 256 bytes become 64 reports. The first failed write returns false at once.
          int sendSize = data.Length / 4;
          myHid.Outputs.DataBuf[0] = 0x00;
          for (int i = 0; i < sendSize; i = i + 1) {
            myHid.Outputs.DataBuf[1] = data[4*i];
            myHid.Outputs.DataBuf[2] = data[4*i + 1];
            myHid.Outputs.DataBuf[3] = data[4*i + 2];
            myHid.Outputs.DataBuf[4] = data[4*i + 3];
            if (!myHid.WriteOutput()) return false;
          }
          ret = true;
        }
      }
      catch {
        ret = false;
      }
      return ret;
    }

    public bool ReadFromDevice(int device) {
      bool ret = false;
      try {
        CyHidDevice myHid = m_usbDevices[VENDOR_ID, 0x1500 + device] as CyHidDevice;
        if (myHid != null) {
          int count = 0;
          // 64 reports of 4 bytes fill the 256-byte buffer. A failed read is skipped, so later
          // data shifts forward and the tail keeps old bytes; the method then returns false.
          for (int j = 0; j < 64; j++) {
            if (myHid.ReadInput()) {
              m_inputReportBuffer[count++] = myHid.Inputs.DataBuf[1];
              m_inputReportBuffer[count++] = myHid.Inputs.DataBuf[2];
              m_inputReportBuffer[count++] = myHid.Inputs.DataBuf[3];
              m_inputReportBuffer[count++] = myHid.Inputs.DataBuf[4];
            }
          }
          ret = count == 256;
        }
      }
      catch {
        ret = false;
      }
      return ret;
    }
    
    public bool FindTheHid(int device) {
      CyHidDevice MyHidDevice = m_usbDevices[VENDOR_ID, 0x1500 + device] as CyHidDevice;
      return !(MyHidDevice == null);
    }

    public byte[] InputReportBuffer {
      get { return m_inputReportBuffer; }
    }
  }
}
