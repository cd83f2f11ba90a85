// Stand-in for what Windows does around the program's raw input, SendInput and SendMessage calls: the managed half of
// the native user32 stand-in (libuser32stub.so), which calls Register, SendInput and SendMessage here through Mono's
// embedding API. Raw input names the real mouse and, while the simulated AR1100 is a USB mouse, the controller.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SimulatedController
{
    static class RawInput
    {
        const int WM_INPUT = 0x00FF, WM_MOUSEMOVE = 0x0200, WM_MBUTTONDBLCLK = 0x0209, WM_VSCROLL = 0x0115, SB_BOTTOM = 7;
        const int RawSize = 40, MOUSE_MOVE_ABSOLUTE = 1, LEFTDOWN = 0x0002, LEFTUP = 0x0004;
        const string MouseId = "HID#VID_1234&PID_0001#1&2A3B4C5D&0&0000", ControllerId = "HID#VID_04D8&PID_0C02#7&1A2B3C4D&0&0000";
        static readonly IntPtr mouse = (IntPtr)0x10001, controller = (IntPtr)0x10002;
        static readonly ushort[] buttonFlags = { 0, 0x01, 0x02, 0x01, 0x04, 0x08, 0x04, 0x10, 0x20, 0x10 };
        static Control window;
        static Filter filter;
        static Point last, injected = new Point(-1, -1);
        static bool penDown;
        static IntPtr display;

        // RegisterRawInputDevices: the window named for the mouse (usage page 1, usage 2) gets WM_INPUT from now on. The
        // devices' registry keys (HKLM\System\CurrentControlSet\Enum\...) are written here, before the program reads them.
        static int Register(IntPtr list, int count, int size)
        {
            for (int i = 0; i < count; i++)
            {
                if (Marshal.ReadInt16(list, i * size) == 1 && Marshal.ReadInt16(list, i * size + 2) == 2)
                {
                    window = Control.FromHandle(Marshal.ReadIntPtr(list, i * size + 8));
                }
            }
            foreach (string id in new string[] { MouseId, ControllerId })
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey("System\\CurrentControlSet\\Enum\\" + id.Replace('#', '\\')))
                {
                    key.SetValue("DeviceDesc", "HID-compliant mouse");
                    key.SetValue("Class", "Mouse");
                }
            }
            List(0, mouse, MouseId, true);
            if (filter == null)
            {
                filter = new Filter();
                Application.AddMessageFilter(filter);
            }
            return 1;
        }

        static void List(int slot, IntPtr handle, string id, bool listed)
        {
            StubSetRawInputDevice(slot, handle, 0, listed ? "\\??\\" + id + "#{378de44c-56ef-11d1-bc8c-00a0c91405dd}" : null);
        }

        // A device arrived or left the USB bus: the controller's mouse interface is listed while it is there.
        internal static void Enumerated(ushort vid, ushort pid, bool arrived)
        {
            if (vid == 0x04D8 && pid == Controller.PidMouse)
            {
                List(1, controller, ControllerId, arrived);
            }
        }

        // A touch of the controller in mouse mode (called under the controller's lock, so it is only posted): Windows
        // reports it as raw input from the controller, with the button bit of each report's pen state (as the device's
        // other modes report it), moves the pointer there and presses or releases the button.
        internal static void Touch(bool down, int x, int y)
        {
            Control target = window;
            if (target == null || target.IsDisposed)
            {
                return;
            }
            target.BeginInvoke((MethodInvoker)delegate
            {
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                injected = new Point(screen.X + x * screen.Width / 4096, screen.Y + y * screen.Height / 4096);
                Cursor.Position = injected;
                Deliver(controller, down ? 0x01 : 0x02, x * 65535 / 4095, y * 65535 / 4095, MOUSE_MOVE_ABSOLUTE);
                if (down != penDown)
                {
                    Button(down);
                }
                penDown = down;
            });
        }

        // SendInput with the program's INPUT (type, then MOUSEINPUT dx, dy, mouseData, dwFlags ...): injected input is raw
        // input with no device; the program has already put the pointer where the button goes down or up.
        static int SendInput(int count, IntPtr inputs, int size)
        {
            for (int i = 0; i < count; i++)
            {
                int flags = Marshal.ReadInt32(inputs, i * size + 16);
                injected = Cursor.Position;
                Deliver(IntPtr.Zero, (flags & LEFTDOWN) != 0 ? 0x01 : (flags & LEFTUP) != 0 ? 0x02 : 0, 0, 0, 0);
                if ((flags & (LEFTDOWN | LEFTUP)) != 0)
                {
                    Button((flags & LEFTDOWN) != 0);
                }
            }
            return count;
        }

        // SendMessage: the one message the program sends, WM_VSCROLL SB_BOTTOM, scrolls a text box to its end.
        static int SendMessage(IntPtr hwnd, int msg, int wParam, int lParam)
        {
            TextBoxBase box = Control.FromHandle(hwnd) as TextBoxBase;
            if (box != null && msg == WM_VSCROLL && wParam == SB_BOTTOM)
            {
                box.SelectionStart = box.TextLength;
                box.ScrollToCaret();
            }
            return 0;
        }

        // WM_INPUT with a RAWINPUT laid out as the program's structure reads it: type, size and the device handle, then
        // RAWMOUSE at offset 16 (usFlags, usButtonFlags at 20, lLastX at 28, lLastY at 32). GetRawInputData copies it.
        static void Deliver(IntPtr device, int flags, int x, int y, int moveFlags)
        {
            Control target = window;
            if (target == null || target.IsDisposed)
            {
                return;
            }
            IntPtr raw = Marshal.AllocHGlobal(RawSize);
            Marshal.Copy(new byte[RawSize], 0, raw, RawSize);
            Marshal.WriteInt32(raw, 4, RawSize);
            Marshal.WriteIntPtr(raw, 8, device);
            Marshal.WriteInt16(raw, 16, (short)moveFlags);
            Marshal.WriteInt16(raw, 20, (short)flags);
            Marshal.WriteInt32(raw, 28, x);
            Marshal.WriteInt32(raw, 32, y);
            try
            {
                DeviceNotifications.wndProc.Invoke(target, new object[] { Message.Create(target.Handle, WM_INPUT, IntPtr.Zero, raw) });
            }
            finally
            {
                Marshal.FreeHGlobal(raw);
            }
        }

        // The button as the X server sees it, through its test extension.
        static void Button(bool down)
        {
            if (display == IntPtr.Zero)
            {
                display = XOpenDisplay(IntPtr.Zero);
            }
            XTestFakeButtonEvent(display, 1, down, UIntPtr.Zero);
            XFlush(display);
        }

        // Mouse messages of the real mouse reach the registered window first as raw input naming the real mouse; those
        // at the point where injected input or the controller put the pointer are not the real mouse's.
        sealed class Filter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                Control source = Control.FromHandle(m.HWnd);
                if (m.Msg < WM_MOUSEMOVE || m.Msg > WM_MBUTTONDBLCLK || source == null || window == null || window.InvokeRequired)
                {
                    return false;
                }
                int xy = m.LParam.ToInt32();
                Point p = source.PointToScreen(new Point((short)xy, (short)(xy >> 16)));
                if (p != injected)
                {
                    Deliver(mouse, buttonFlags[m.Msg - WM_MOUSEMOVE], p.X - last.X, p.Y - last.Y, 0);
                    last = p;
                }
                return false;
            }
        }

        [DllImport("user32stub")]
        static extern void StubSetRawInputDevice(int slot, IntPtr handle, int type, string name);

        [DllImport("libX11.so.6")]
        static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11.so.6")]
        static extern int XFlush(IntPtr display);

        [DllImport("libXtst.so.6")]
        static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool press, UIntPtr delay);
    }
}
