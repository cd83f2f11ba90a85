// Part of the simulated controller hardware: tells the program's windows that a simulated USB device arrived or
// left, as Windows does with WM_DEVICECHANGE to the windows that called RegisterDeviceNotification.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace SimulatedController
{
    public static class DeviceNotifications
    {
        const int WM_DEVICECHANGE = 0x0219;
        const int DBT_DEVICEARRIVAL = 0x8000;
        const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        // Arrival or removal of a device on the simulated USB bus, sent to every window registered for device notifications.
        public static void Send(ushort vid, ushort pid, bool arrived)
        {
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
            RawInput.Enumerated(vid, pid, arrived);
            string path = string.Format("\\\\?\\HID#VID_{0:X4}&PID_{1:X4}#7&1A2B3C4D&0&0000#{{4d1e55b2-f16f-11cf-88cb-001111000030}}", vid, pid);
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

        internal static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic,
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
