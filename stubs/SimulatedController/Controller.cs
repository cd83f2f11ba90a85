// Stand-in for the touch-screen controller hardware: one simulated device that keeps its own RAM registers,
// EEPROM, firmware mode and bootloader flash, and answers the host protocol (55 N CMD data...) from that state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace SimulatedController
{
    public enum ControllerFamily { AR1100, AR1000 }

    public sealed class Controller
    {
        public const byte RamOffset = 0x20;
        public const ushort PidHid = 0x0C01, PidMouse = 0x0C02, PidDigitizer = 0x0C03;
        const int NumRegs = 22, TouchOptions = 13, CalInset = 14, Status = 20;
        const byte StatusEEV = 0x40, StatusCALV = 0x20;
        static readonly byte[] DefaultRegs = { 0x00, 0x04, 0xC5, 0x04, 0x04, 0x10, 0x02, 0x08, 0x04, 0x01, 0x64,
            0x80, 0xB1, 0x00, 0x40, 0xC8, 0x00, 0x00, 0x32, 0x00, 0x00, 0x00 };

        readonly object sync = new object();
        readonly byte[] ram = new byte[256];
        readonly byte[] eeprom = new byte[256];
        readonly Dictionary<int, byte> flash = new Dictionary<int, byte>();
        readonly Dictionary<int, byte> unflushed = new Dictionary<int, byte>();
        readonly List<byte> input = new List<byte>();
        readonly ushort fwWord;
        byte modeByte, writeMode;
        uint blKey;
        volatile bool touchEnabled = true;
        bool calMode, calValid, penDown, present;
        int calPoints, calTaken, xMin, xMax, yMin, yMax, generation;
        ushort homePid;
        Thread follower;

        public Controller(ControllerFamily family)
        {
            Family = family;
            fwWord = family == ControllerFamily.AR1000 ? (ushort)0x1004 : (ushort)0x1100;
            for (int i = 0; i < 256; i++)
            {
                eeprom[i] = 0xFF;
            }
            if (family == ControllerFamily.AR1000)
            {
                eeprom[0] = (byte)fwWord;
            }
            else
            {
                homePid = PidHid;
                present = true;
            }
            PowerUp();
        }

        public ControllerFamily Family { get; private set; }
        public event Action<byte[]> Output;
        public event Action<ushort, bool> UsbEnumerated;
        public bool TouchEnabled { get { return touchEnabled; } }
        public ushort UsbPid { get { return present ? homePid : (ushort)0; } }

        // Where the AR1000 keeps its register and calibration blocks (key, data, checksum; mirror at +40),
        // and where the AR1100 keeps them (key at 96, register image at 97+reg; calibration at 0x80).
        int RegKeyAddr { get { return Family == ControllerFamily.AR1000 ? 1 : 96; } }
        int RegCount { get { return Family == ControllerFamily.AR1000 ? 19 : NumRegs; } }
        int CalKeyAddr { get { return Family == ControllerFamily.AR1000 ? 0x16 : 0x80; } }
        int CalCount { get { return Family == ControllerFamily.AR1000 ? 17 : 8; } }

        public void Receive(byte[] data, int count)
        {
            lock (sync)
            {
                for (int i = 0; i < count; i++)
                {
                    input.Add(data[i]);
                }
                while (input.Count > 0)
                {
                    if (input[0] != 0x55 || (input.Count > 1 && input[1] == 0))
                    {
                        input.RemoveAt(0);
                        continue;
                    }
                    if (input.Count < 2 || input.Count < input[1] + 2)
                    {
                        break;
                    }
                    byte[] frame = input.GetRange(2, input[1]).ToArray();
                    input.RemoveRange(0, input[1] + 2);
                    Execute(frame);
                }
            }
        }

        public void SwitchUsbPid(ushort pid)
        {
            Reenumerate(pid);
        }

        public void Reset()
        {
            Reenumerate(homePid);
        }

        // The device restarts (registers from EEPROM, else defaults) and leaves the bus (UsbPid 0), then comes back
        // under the new PID on a worker thread: a change of USB mode restarts it as a reset does.
        void Reenumerate(ushort pid)
        {
            ushort old;
            int g;
            lock (sync)
            {
                old = UsbPid;
                homePid = pid;
                present = false;
                g = ++generation;
                PowerUp();
            }
            if (Family != ControllerFamily.AR1100)
            {
                return;
            }
            new Thread(() =>
            {
                Thread.Sleep(100);
                if (old != 0)
                {
                    Raise(UsbEnumerated, old, false);
                }
                Thread.Sleep(400);
                lock (sync)
                {
                    if (g != generation)
                    {
                        return;
                    }
                    present = true;
                }
                Raise(UsbEnumerated, pid, true);
            }) { IsBackground = true }.Start();
        }

        static void Raise(Action<ushort, bool> handler, ushort pid, bool arrived)
        {
            if (handler != null)
            {
                handler(pid, arrived);
            }
        }

        void PowerUp()
        {
            Array.Clear(ram, 0, ram.Length);
            Array.Copy(DefaultRegs, 0, ram, RamOffset, NumRegs);
            if (Family == ControllerFamily.AR1000)
            {
                ram[RamOffset + CalInset] = 25;
            }
            bool regsValid = BlockValid(RegKeyAddr, RegCount);
            if (regsValid)
            {
                Array.Copy(eeprom, RegKeyAddr + 1, ram, RamOffset, RegCount);
            }
            calValid = BlockValid(CalKeyAddr, CalCount);
            if (calValid)
            {
                int a = CalKeyAddr + 1;
                xMin = eeprom[a] | eeprom[a + 1] << 8;
                xMax = eeprom[a + 2] | eeprom[a + 3] << 8;
                yMin = eeprom[a + 4] | eeprom[a + 5] << 8;
                yMax = eeprom[a + 6] | eeprom[a + 7] << 8;
            }
            ram[RamOffset + Status] = (byte)((regsValid ? StatusEEV : 0) | (calValid ? StatusCALV : 0));
            touchEnabled = true;
            calMode = false;
            penDown = false;
            modeByte = writeMode;
            unflushed.Clear();
            input.Clear();
        }

        bool BlockValid(int keyAddr, int len)
        {
            if (eeprom[keyAddr] != 0x55)
            {
                return false;
            }
            return Family == ControllerFamily.AR1100 || eeprom[keyAddr + len + 1] == Checksum(keyAddr, len);
        }

        byte Checksum(int keyAddr, int len)
        {
            int sum = 0x45;
            for (int i = keyAddr; i <= keyAddr + len; i++)
            {
                sum += eeprom[i];
            }
            return (byte)sum;
        }

        // Writes a key, data and (AR1000) checksum block, with the AR1000's mirror copy 40 bytes on.
        void StoreBlock(int keyAddr, byte[] data)
        {
            eeprom[keyAddr] = 0x55;
            Array.Copy(data, 0, eeprom, keyAddr + 1, data.Length);
            if (Family == ControllerFamily.AR1000)
            {
                eeprom[keyAddr + data.Length + 1] = Checksum(keyAddr, data.Length);
                Array.Copy(eeprom, keyAddr, eeprom, keyAddr + 40, data.Length + 2);
            }
        }

        void Reply(byte cmd, byte status, params byte[] data)
        {
            byte[] r = new byte[4 + data.Length];
            r[0] = 0x55;
            r[1] = (byte)(2 + data.Length);
            r[2] = status;
            r[3] = cmd;
            data.CopyTo(r, 4);
            Send(r);
        }

        void Send(byte[] packet)
        {
            Action<byte[]> handler = Output;
            if (handler != null)
            {
                handler(packet);
            }
        }

        void Execute(byte[] f)
        {
            byte cmd = f[0];
            int addr;
            switch (cmd)
            {
                case 0x01:
                    if (Family != ControllerFamily.AR1100)
                    {
                        Reply(cmd, 0x01);
                        break;
                    }
                    Reply(cmd, 0, (byte)(fwWord >> 12), (byte)(fwWord >> 8 & 0x0F), (byte)fwWord, modeByte);
                    break;
                case 0x10:
                    Reply(cmd, 0, (byte)(fwWord >> 8), (byte)fwWord, 0);
                    break;
                case 0x12:
                    touchEnabled = true;
                    calMode = false;
                    if (follower == null)
                    {
                        follower = new Thread(FollowTouchFile) { IsBackground = true };
                        follower.Start();
                    }
                    Reply(cmd, 0);
                    break;
                case 0x13:
                    touchEnabled = false;
                    Reply(cmd, 0);
                    break;
                case 0x14:
                    byte p = f.Length > 1 ? f[1] : (byte)4;
                    calPoints = p == 1 || p == 4 || p == 0 ? 4 : p == 2 ? 9 : p == 3 ? 25 : p;
                    calTaken = 0;
                    calMode = true;
                    xMin = yMin = 4095;
                    xMax = yMax = 0;
                    if (Verbose)
                    {
                        Reply(cmd, 0, (byte)calPoints, 0, 0, 0, 0);
                    }
                    else
                    {
                        Reply(cmd, 0);
                    }
                    break;
                case 0x20:
                case 0x28:
                    if (f.Length < 4)
                    {
                        Reply(cmd, 0x02);
                        break;
                    }
                    byte[] src = cmd == 0x20 ? ram : eeprom;
                    byte[] d = new byte[f[3]];
                    for (int i = 0; i < d.Length; i++)
                    {
                        d[i] = src[(f[2] + i) & 0xFF];
                    }
                    Reply(cmd, 0, d);
                    break;
                case 0x21:
                case 0x29:
                    if (f.Length < 4 || f.Length < 4 + f[3])
                    {
                        Reply(cmd, 0x02);
                        break;
                    }
                    for (int i = 0; i < f[3]; i++)
                    {
                        int a = (f[2] + i) & 0xFF;
                        if (cmd == 0x21)
                        {
                            ram[a] = f[4 + i];
                        }
                        else if (a != 0 || Family != ControllerFamily.AR1000)
                        {
                            eeprom[a] = f[4 + i];
                        }
                    }
                    Reply(cmd, 0);
                    break;
                case 0x22:
                    Reply(cmd, 0, RamOffset);
                    break;
                case 0x23:
                    byte[] regs = new byte[RegCount];
                    Array.Copy(ram, RamOffset, regs, 0, regs.Length);
                    StoreBlock(RegKeyAddr, regs);
                    ram[RamOffset + Status] |= StatusEEV;
                    Reply(cmd, 0);
                    break;
                case 0x81:
                    // The simulated panel: fixed sheet resistance; rise time follows the rise-time default register.
                    Reply(0x8A, 0, 0x00, 0x40);
                    int rise = ram[RamOffset + 18] * 2;
                    Reply(0x8B, 0, (byte)rise, (byte)(rise >> 8));
                    break;
                case 0xF0:
                    new Thread(() => { Thread.Sleep(100); Reset(); }) { IsBackground = true }.Start();
                    break;
                case 0xF1:
                    Reply(cmd, 0);
                    break;
                case 0xF2:
                    if (modeByte == 0 || f.Length < 4)
                    {
                        Reply(cmd, 0x03);
                        break;
                    }
                    addr = f[3] << 16 | f[2] << 8 | f[1];
                    for (int i = 4; i < f.Length; i++)
                    {
                        unflushed[addr + i - 4] = f[i];
                    }
                    Reply(cmd, 0);
                    break;
                case 0xF3:
                    if (f.Length < 5)
                    {
                        Reply(cmd, 0x02);
                        break;
                    }
                    addr = f[3] << 16 | f[2] << 8 | f[1];
                    byte[] fd = new byte[f[4]];
                    for (int i = 0; i < fd.Length; i++)
                    {
                        byte b;
                        fd[i] = flash.TryGetValue(addr + i, out b) ? b : (byte)0xFF;
                    }
                    Reply(cmd, 0, fd);
                    break;
                case 0xF4:
                    foreach (KeyValuePair<int, byte> kv in unflushed)
                    {
                        flash[kv.Key] = kv.Value;
                    }
                    unflushed.Clear();
                    Reply(cmd, 0);
                    break;
                case 0xF5:
                    writeMode = f.Length > 4 ? f[4] : (byte)0;
                    Reply(cmd, writeMode > 3 ? (byte)0x02 : (byte)0);
                    break;
                case 0xF6:
                    if (f.Length > 4)
                    {
                        blKey = (uint)(f[1] << 24 | f[2] << 16 | f[3] << 8 | f[4]);
                    }
                    Reply(cmd, f.Length > 4 ? (byte)0 : (byte)0x02);
                    break;
                default:
                    Reply(cmd, 0x01);
                    break;
            }
        }

        bool Verbose { get { return (ram[RamOffset + TouchOptions] & 0x40) != 0; } }

        // Plays the touch file: lines "D x y" (pen down) and "U x y" (pen up), ~10 ms apart, while touch is enabled.
        void FollowTouchFile()
        {
            // Unlike the real controller, which takes touches from its attached panel, this stub
            // reads them from a text file: the path in AR_TOUCH_FILE, else touches.txt in the
            // current directory. It polls every 10 ms from the last read offset, starts over when
            // the file shrinks, holds an unterminated last line until its newline arrives, skips
            // malformed lines and clamps coordinates to 0..4095.
            string path = Environment.GetEnvironmentVariable("AR_TOUCH_FILE");
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(Environment.CurrentDirectory, "touches.txt");
            }
            long pos = 0;
            string partial = "";
            while (true)
            {
                Thread.Sleep(10);
                string text = "";
                try
                {
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                    {
                        if (fs.Length < pos)
                        {
                            pos = 0;
                            partial = "";
                        }
                        fs.Position = pos;
                        text = new StreamReader(fs).ReadToEnd();
                        pos = fs.Length;
                    }
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
                string[] lines = (partial + text).Split('\n');
                partial = lines[lines.Length - 1];
                for (int i = 0; i < lines.Length - 1; i++)
                {
                    string[] t = lines[i].Split(new char[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                    int x, y;
                    if (t.Length < 3 || (t[0] != "D" && t[0] != "U") || !int.TryParse(t[1], out x) || !int.TryParse(t[2], out y))
                    {
                        continue;
                    }
                    while (!touchEnabled)
                    {
                        Thread.Sleep(10);
                    }
                    bool final;
                    lock (sync)
                    {
                        final = Touch(t[0] == "D", Math.Max(0, Math.Min(4095, x)), Math.Max(0, Math.Min(4095, y)));
                    }
                    Thread.Sleep(10);
                    if (final)
                    {
                        // The final verbose calibration report comes a moment after the last point's report.
                        Thread.Sleep(200);
                        int w = xMax - xMin, h = yMax - yMin;
                        lock (sync)
                        {
                            Reply(0x14, calValid ? (byte)0 : (byte)0x04, (byte)calTaken, (byte)w, (byte)(w >> 8), (byte)h, (byte)(h >> 8));
                        }
                    }
                }
            }
        }

        // Returns true when a verbose calibration has just been completed.
        bool Touch(bool down, int x, int y)
        {
            bool wasDown = penDown;
            penDown = down;
            if (calMode)
            {
                if (down || !wasDown)
                {
                    return false;
                }
                calTaken++;
                xMin = Math.Min(xMin, x);
                xMax = Math.Max(xMax, x);
                yMin = Math.Min(yMin, y);
                yMax = Math.Max(yMax, y);
                if (Verbose)
                {
                    Reply(0x14, 0, (byte)calTaken, (byte)x, (byte)(x >> 8), (byte)y, (byte)(y >> 8));
                }
                else
                {
                    Reply(0x14, 0);
                }
                if (calTaken < calPoints)
                {
                    return false;
                }
                calMode = false;
                calValid = xMax > xMin && yMax > yMin;
                if (calValid)
                {
                    byte[] cal = new byte[CalCount];
                    new byte[] { (byte)xMin, (byte)(xMin >> 8), (byte)xMax, (byte)(xMax >> 8),
                        (byte)yMin, (byte)(yMin >> 8), (byte)yMax, (byte)(yMax >> 8) }.CopyTo(cal, 0);
                    StoreBlock(CalKeyAddr, cal);
                    ram[RamOffset + Status] |= StatusCALV;
                }
                return Verbose;
            }
            if (!touchEnabled || (Family == ControllerFamily.AR1100 && !present))
            {
                return false;
            }
            if (calValid && (ram[RamOffset + TouchOptions] & 0x01) != 0)
            {
                x = Math.Max(0, Math.Min(4095, (x - xMin) * 4095 / (xMax - xMin)));
                y = Math.Max(0, Math.Min(4095, (y - yMin) * 4095 / (yMax - yMin)));
            }
            if (UsbPid == PidDigitizer)
            {
                Send(new byte[] { (byte)(down ? 0x03 : 0x02), 0, (byte)x, (byte)(x >> 8), (byte)y, (byte)(y >> 8) });
            }
            else if (UsbPid != PidMouse)
            {
                Send(new byte[] { (byte)(down ? 0x81 : 0x80), (byte)(x & 0x7F), (byte)(x >> 7), (byte)(y & 0x7F), (byte)(y >> 7) });
            }
            else
            {
                RawInput.Touch(down, x, y);
            }
            return false;
        }
    }
}
