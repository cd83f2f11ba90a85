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
        const int WM_DEVICECHANGE = 0x219, DBT_DEVICEARRIVAL = 0x8000, DBT_DEVICEREMOVECOMPLETE = 0x8004;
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

        // Each reply or report is its own 64-byte input report, zero padded.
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
                    byte[] packet = new byte[64];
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
            IntPtr[] windows = new IntPtr[16];
            int count;
            try
            {
                count = StubGetNotificationWindows(windows, windows.Length);
            }
            catch (DllNotFoundException)
            {
                return;
            }
            catch (EntryPointNotFoundException)
            {
                return;
            }
            string path = string.Format("\\\\?\\HID#VID_{0:X4}&PID_{1:X4}#7&1A2B3C4D&0&0000#{{4d1e55b2-f16f-11cf-88cb-001111000030}}", Vid, pid);
            for (int i = 0; i < count; i++)
            {
                Control window = Control.FromHandle(windows[i]);
                if (window != null)
                {
                    Send(window, arrived ? DBT_DEVICEARRIVAL : DBT_DEVICEREMOVECOMPLETE, path);
                }
            }
        }

        [DllImport("user32stub")]
        static extern int StubGetNotificationWindows([Out] IntPtr[] windows, int max);

        static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic,
            null, new Type[] { typeof(Message).MakeByRefType() }, null);
        static readonly FieldInfo creatorThread = typeof(Control).GetField("creator_thread", BindingFlags.Instance | BindingFlags.NonPublic);

        // Sends WM_DEVICECHANGE with a DEV_BROADCAST_DEVICEINTERFACE (size, type 5, reserved, class GUID, path) as Windows
        // does. The size counts the path in UTF-16 as Windows does, but the path is stored one byte a character, because
        // Mono marshals a ByValArray of char into the program's structure one byte a character. The message runs once:
        // on the window's thread, or, while that thread is blocked in a wait (Windows runs a sent message there during
        // the wait), on this thread standing in for it.
        static void Send(Control window, int eventType, string path)
        {
            IntPtr lParam = Marshal.AllocHGlobal(1024);
            byte[] buffer = new byte[1024];
            BitConverter.GetBytes(28 + 2 * (path.Length + 1)).CopyTo(buffer, 0);
            BitConverter.GetBytes(5).CopyTo(buffer, 4);
            new Guid("4d1e55b2-f16f-11cf-88cb-001111000030").ToByteArray().CopyTo(buffer, 12);
            System.Text.Encoding.ASCII.GetBytes(path).CopyTo(buffer, 28);
            Marshal.Copy(buffer, 0, lParam, buffer.Length);
            Message m = Message.Create(window.Handle, WM_DEVICECHANGE, (IntPtr)eventType, lParam);

            int claimed = 0;
            ManualResetEvent done = new ManualResetEvent(false);
            Action<bool> run = standIn =>
            {
                if (Interlocked.CompareExchange(ref claimed, 1, 0) != 0)
                {
                    return;
                }
                object owner = creatorThread != null ? creatorThread.GetValue(window) : null;
                try
                {
                    if (standIn && owner != null)
                    {
                        creatorThread.SetValue(window, Thread.CurrentThread);
                    }
                    wndProc.Invoke(window, new object[] { m });
                }
                catch (TargetInvocationException)
                {
                }
                finally
                {
                    if (standIn && owner != null)
                    {
                        creatorThread.SetValue(window, owner);
                    }
                    Marshal.FreeHGlobal(lParam);
                    done.Set();
                }
            };
            try
            {
                window.BeginInvoke(run, false);
            }
            catch (InvalidOperationException)
            {
                run(true);
            }
            Thread ui = creatorThread != null ? creatorThread.GetValue(window) as Thread : null;
            for (int waited = 0; !done.WaitOne(50) && waited < 10000; waited += 50)
            {
                if (waited >= 300 && ui != null && (ui.ThreadState & ThreadState.WaitSleepJoin) != 0)
                {
                    run(true);
                }
            }
        }
    }
}
