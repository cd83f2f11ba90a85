// Stand-in for the third-party PICkitS library: the simulated bridge behind its calls, with an AR1000-series controller attached.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using SimulatedController;

namespace PICkitS
{
	// Status block (65 bytes): [3..4] firmware version; control block [7..31]: [16] bit 4 pull-ups, bit 5 bridge supplies
	// power, bits 0/1 USART receive/transmit inverted; [19] source PWM, [20] PWM / 4; [23] mode; [24] SPI options;
	// [28] Aux1/Aux2 state (bits 0/1) and direction, 1 = input (bits 2/3); [29..30] rate setting;
	// [40] comm errors; [42] LED flashing; [50..51] rate in use.
	internal static class Bridge
	{
		internal const byte MODE_I2C = 1, MODE_SPI = 2, MODE_USART = 3;
		internal const byte ERR_NACK = 1, ERR_FRAMING = 2, ERR_SCRIPT_TIMEOUT = 4;
		internal const int FLASH_START = 0x2000, FLASH_END = 0x8000;
		internal const ushort BL_VERSION = 0x0102;
		internal const byte CMD_WRITE_CONTROL = 0x02, CMD_ENTER_BOOTLOADER = 0x42;
		internal static readonly object L = new object();
		internal static byte[] Block = PowerUpBlock();
		internal static readonly byte[] Flash = Erased(FLASH_END - FLASH_START);
		internal static readonly byte[] Config = Erased(14);
		internal static bool Attached = true, InBootloader, Open, SpiSelected;
		internal static byte MacroMode, MacroCount;
		internal static bool FlushOnCount = true, FlushOnTime, ScriptTimeout;
		internal static int FlushCount = 1;
		internal static double FlushTime;
		internal static readonly List<byte> Data = new List<byte>();
		internal static readonly List<byte> Raw = new List<byte>();
		static readonly Queue<byte> pending = new Queue<byte>();                        // controller output behind its data-ready line
		static readonly Queue<KeyValuePair<double, byte[]>> wire = new Queue<KeyValuePair<double, byte[]>>();   // USART bytes by arrival time
		static Controller target;
		static bool powered;
		static int generation;
		static double rawSince, macroSince, wireFree;
		static Timer ledTimer;
		static readonly Stopwatch clock = Stopwatch.StartNew();

		static double Now { get { return clock.Elapsed.TotalMilliseconds; } }
		internal static byte Mode { get { return Block[23]; } }
		internal static bool Ready(byte mode) { return Open && !InBootloader && Block[23] == mode; }
		internal static bool Running { get { return Open && !InBootloader; } }
		internal static bool Powered { get { return powered; } }

		static byte[] Erased(int n)
		{
			byte[] a = new byte[n];
			for (int i = 0; i < n; i++)
				a[i] = 0xFF;
			return a;
		}

		static byte[] PowerUpBlock()
		{
			byte[] b = new byte[65];
			b[3] = 0x06;
			b[4] = 0x03;
			b[28] = 0x0C;
			return b;
		}

		internal static bool Initialize()
		{
			lock (L)
			{
				if (!Attached)
					return false;
				if (target == null)
				{
					target = new Controller(ControllerFamily.AR1000);
					target.Output += OnOutput;
				}
				Open = true;
				int gen = ++generation;
				Thread t = new Thread(() => CommThread(gen));
				t.IsBackground = true;
				t.Start();
			}
			return true;
		}

		internal static void Terminate()
		{
			lock (L)
			{
				generation++;
				Open = false;
			}
		}

		// Runs a change of the bridge state; a target that gets power again sees a power-up reset.
		internal static void Change(Action change)
		{
			bool up;
			lock (L)
			{
				change();
				bool on = Attached && !InBootloader && (Block[16] & 0x20) != 0 && SourceMilliVolts() >= 2500;
				up = on && !powered;
				if (!on)
				{
					pending.Clear();
					wire.Clear();
				}
				powered = on;
			}
			if (up && target != null)
				target.Reset();
		}

		internal static int SourceMilliVolts()
		{
			return Math.Max(0, Math.Min(5000, (int)(21.191 * Block[19] - 43.53)));
		}

		internal static void SetSource(double volts)
		{
			int pwm = (int)Math.Round((volts * 1000 + 43.53) / 21.191);
			Block[19] = (byte)(volts <= 0 ? 0 : Math.Max(0, Math.Min(255, pwm)));
			Block[20] = (byte)(Block[19] / 4);
			Block[16] = (byte)(volts <= 0 ? Block[16] & ~0x20 : Block[16] | 0x20);
		}

		internal static void SetAux(bool aux1_state, bool aux2_state, bool aux1_input, bool aux2_input)
		{
			Block[28] = (byte)((aux1_state ? 1 : 0) | (aux2_state ? 2 : 0) | (aux1_input ? 4 : 0) | (aux2_input ? 8 : 0));
		}

		// Copies the rate setting into the rate in use as the mode reads it.
		internal static void ApplyRate()
		{
			switch (Block[23])
			{
				case MODE_I2C: Block[50] = 0; Block[51] = Block[30]; break;
				case MODE_SPI: Block[50] = Block[30]; Block[51] = Block[29]; break;
				case MODE_USART: Block[50] = Block[29]; Block[51] = Block[30]; break;
			}
		}

		internal static void Configure(byte mode)
		{
			Block[23] = mode;
			MacroMode = 0;
			SpiSelected = false;
			Block[40] = 0;
			Data.Clear();
			Raw.Clear();
			pending.Clear();
			wire.Clear();
		}

		static double Baud { get { return 20000000.0 / (4.0 * (Block[50] + (Block[51] << 8) + 1)); } }

		// The controller's UART runs at 9600 baud; a bridge more than 3 % off sees framing errors only.
		static bool BaudMatches { get { return Math.Abs(Baud - 9600) <= 9600 * 0.03; } }

		static void OnOutput(byte[] reply)
		{
			lock (L)
			{
				if (!powered)
					return;
				if (Block[23] != MODE_USART)
				{
					foreach (byte b in reply)
						pending.Enqueue(b);
					return;
				}
				if (!BaudMatches)
				{
					Block[40] |= ERR_FRAMING;
					return;
				}
				byte[] bytes = (byte[])reply.Clone();
				if ((Block[16] & 0x01) != 0)
					for (int i = 0; i < bytes.Length; i++)
						bytes[i] ^= 0xFF;
				wireFree = Math.Max(Now, wireFree) + bytes.Length * 10000.0 / Baud;
				wire.Enqueue(new KeyValuePair<double, byte[]>(wireFree, bytes));
			}
		}

		// Sends bytes to the controller: I2C and SPI frames, or USART bytes at the baud rate in use.
		internal static void ToTarget(byte[] bytes)
		{
			bool deliver;
			double ms = 0;
			lock (L)
			{
				deliver = powered;
				pending.Clear();
				if (Block[23] == MODE_USART)
				{
					ms = bytes.Length * 10000.0 / Baud;
					if ((Block[16] & 0x02) != 0)
						for (int i = 0; i < bytes.Length; i++)
							bytes[i] ^= 0xFF;
					if (!BaudMatches)
						deliver = false;
				}
			}
			if (ms > 0)
				Thread.Sleep((int)Math.Ceiling(ms));
			if (deliver)
				target.Receive(bytes, bytes.Length);
		}

		// The controller's data-ready line as the bridge senses it: I2C on Aux2, SPI on Aux1, each when it is an input.
		internal static bool DataReady
		{
			get { return powered && pending.Count > 0 && (Block[28] & (Block[23] == MODE_I2C ? 0x08 : 0x04)) != 0; }
		}

		// Clocks bytes out of the controller; the bus reads 0xFF where it has nothing to send.
		internal static int ReadTarget(byte[] data, int count)
		{
			int n = 0;
			for (int i = 0; i < count && i < data.Length; i++)
			{
				data[i] = 0xFF;
				if (powered && pending.Count > 0)
				{
					data[i] = pending.Dequeue();
					n++;
				}
			}
			return n;
		}

		internal static void ArmMacro(byte mode, byte count)
		{
			MacroMode = mode;
			MacroCount = count;
			macroSince = Now;
		}

		internal static void ClearBuffers()
		{
			MacroMode = 0;
			Block[40] = 0;
			Data.Clear();
			Raw.Clear();
			wire.Clear();
		}

		static void CommThread(int gen)
		{
			while (true)
			{
				bool raise = false;
				lock (L)
				{
					if (gen != generation)
						return;
					double now = Now;
					while (wire.Count > 0 && wire.Peek().Key <= now)
						AddRaw(wire.Dequeue().Value, now);
					if (MacroMode != 0 && MacroMode == Block[23] && DataReady)
					{
						List<byte> got = new List<byte>();
						while (got.Count < MacroCount && pending.Count > 0)
							got.Add(pending.Dequeue());
						AddRaw(got.ToArray(), now);
						macroSince = now;
					}
					else if (MacroMode != 0 && ScriptTimeout && now - macroSince > 1000)
					{
						MacroMode = 0;
						Block[40] |= ERR_SCRIPT_TIMEOUT;
					}
					if (Raw.Count > 0 && ((FlushOnCount && Raw.Count >= FlushCount) || (FlushOnTime && now - rawSince >= FlushTime) || (!FlushOnCount && !FlushOnTime)))
					{
						Data.AddRange(Raw);
						Raw.Clear();
						raise = true;
					}
				}
				if (raise)
					USBRead.RaiseDataAvailable();
				Thread.Sleep(5);
			}
		}

		static void AddRaw(byte[] bytes, double now)
		{
			if (Raw.Count == 0)
				rawSince = now;
			Raw.AddRange(bytes);
		}

		internal static void FlashLed()
		{
			Block[42] = 1;
			if (ledTimer != null)
				ledTimer.Dispose();
			ledTimer = new Timer(s => { lock (L) Block[42] = 0; }, null, 2000, Timeout.Infinite);
		}

		// The bridge resets into its bootloader or its application: it leaves the bus and comes back.
		internal static void Reenumerate(bool bootloader)
		{
			Change(() =>
			{
				generation++;
				Open = false;
				Attached = false;
			});
			Thread t = new Thread(() =>
			{
				Thread.Sleep(300);
				Announce(false);
				Thread.Sleep(1000);
				Change(() =>
				{
					Attached = true;
					InBootloader = bootloader;
					Block = PowerUpBlock();
					ClearBuffers();
					pending.Clear();
				});
				Announce(true);
			});
			t.IsBackground = true;
			t.Start();
		}

		// Arrival and removal of VID 04D8 PID 0036 go to the windows registered for device notifications.
		static void Announce(bool arrived)
		{
			DeviceNotifications.Send(0x04D8, 0x0036, arrived);
		}

		internal static string Hex(byte[] data, int count)
		{
			StringBuilder s = new StringBuilder();
			for (int i = 0; i < count && i < data.Length; i++)
				s.AppendFormat("{0:X2} ", data[i]);
			return s.ToString().TrimEnd();
		}
	}
}
