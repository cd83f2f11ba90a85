// Stand-in for the third-party Tub USB HID library: only the members this project calls.
// The one device on its bus is the simulated AR1100 controller (VID 04D8, PID 0C01/0C02/0C03).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using SimulatedController;

namespace Tub
{
    public static class Device
    {
        public static bool Initialize_TUB(ushort vendor_id, ushort product_id, ref ushort endpoint_status)
        {
            bool opened = Bus.Open(vendor_id, product_id);
            endpoint_status = opened ? (ushort)1 : (ushort)0;
            return opened;
        }

        public static bool Check_For_USB_Device(ushort vendor_id, ushort product_id)
        {
            return vendor_id == Bus.Vid && Bus.Controller.UsbPid == product_id;
        }

        public static void Terminate_Comm_Threads()
        {
            Bus.Close();
        }
    }

    public static class USBRead
    {
        public delegate void ReadFIFOUpdated(uint byte_count);
        public static event ReadFIFOUpdated FIFOHasBeenUpdated;
        static readonly List<byte> fifo = new List<byte>();

        public static uint Retrieve_Read_FIFO_Byte_Count()
        {
            lock (fifo)
            {
                return (uint)fifo.Count;
            }
        }

        public static bool Retrieve_FIFO_Data(ref byte[] buffer, uint byte_count)
        {
            lock (fifo)
            {
                if (buffer == null || byte_count > fifo.Count || byte_count > buffer.Length)
                {
                    return false;
                }
                fifo.CopyTo(0, buffer, 0, (int)byte_count);
                fifo.RemoveRange(0, (int)byte_count);
                return true;
            }
        }

        public static void Clear_Read_FIFO()
        {
            lock (fifo)
            {
                fifo.Clear();
            }
        }

        internal static void Append(byte[] packet)
        {
            uint count;
            lock (fifo)
            {
                fifo.AddRange(packet);
                count = (uint)fifo.Count;
            }
            ReadFIFOUpdated handler = FIFOHasBeenUpdated;
            if (handler != null)
            {
                handler(count);
            }
        }
    }

    public static class USBWrite
    {
        public static bool write_N_bytes_to_device(ref byte[] data, uint byte_count)
        {
            return Bus.Write(data, byte_count);
        }

        public static bool switch_ar1100_to_HID()
        {
            return Bus.Switch(Controller.PidHid);
        }

        public static bool switch_ar1100_to_Mouse()
        {
            return Bus.Switch(Controller.PidMouse);
        }

        public static bool switch_ar1100_to_Digitizer()
        {
            return Bus.Switch(Controller.PidDigitizer);
        }
    }

    // The USB bus: the open connection with its read thread, and the device-change messages Windows would send.
    static class Bus
    {
        internal const ushort Vid = 0x04D8;
        internal static readonly Controller Controller = new Controller(ControllerFamily.AR1100);
        static readonly object sync = new object();
        static ushort openPid;
        static BlockingCollection<byte[]> packets;

        static Bus()
        {
            Controller.Output += OnOutput;
            Controller.UsbEnumerated += OnEnumerated;
        }

        internal static bool Open(ushort vid, ushort pid)
        {
            lock (sync)
            {
                if (vid != Vid || Controller.UsbPid != pid)
                {
                    return false;
                }
                Close();
                openPid = pid;
                BlockingCollection<byte[]> queue = packets = new BlockingCollection<byte[]>();
                new Thread(() =>
                {
                    foreach (byte[] packet in queue.GetConsumingEnumerable())
                    {
                        USBRead.Append(packet);
                    }
                }) { IsBackground = true, Name = "Tub read" }.Start();
                return true;
            }
        }

        internal static void Close()
        {
            lock (sync)
            {
                if (packets != null)
                {
                    packets.CompleteAdding();
                }
                packets = null;
                openPid = 0;
            }
        }

        static bool Connected
        {
            get { return packets != null && Controller.UsbPid == openPid; }
        }

        // Command packets go only through the HID-generic interface.
        internal static bool Write(byte[] data, uint count)
        {
            lock (sync)
            {
                if (!Connected || openPid != Controller.PidHid || data == null || count > data.Length)
                {
                    return false;
                }
            }
            Controller.Receive(data, (int)count);
            return true;
        }

        internal static bool Switch(ushort pid)
        {
            lock (sync)
            {
                if (!Connected)
                {
                    return false;
                }
            }
            Controller.SwitchUsbPid(pid);
            return true;
        }

        // Each reply or report is its own input report of at most 64 bytes. The FIFO gets the bytes the device sent,
        // not the report's zero padding: the program's bootloader receive handler counts every byte it is given.
        static void OnOutput(byte[] data)
        {
            lock (sync)
            {
                if (!Connected)
                {
                    return;
                }
                for (int i = 0; i < data.Length; i += 64)
                {
                    byte[] packet = new byte[Math.Min(64, data.Length - i)];
                    Array.Copy(data, i, packet, 0, Math.Min(64, data.Length - i));
                    packets.Add(packet);
                }
            }
        }

        static void OnEnumerated(ushort pid, bool arrived)
        {
            if (!arrived && pid == openPid)
            {
                Close();
            }
            DeviceNotifications.Send(Vid, pid, arrived);
        }
    }
}
