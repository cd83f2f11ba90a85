// Tests of part 001 over the bridge (I2C, SPI, USART): the program's Form1 (message loop on its own thread, under
// Xvfb) joins the simulated bridge and AR1000 controller through setup_PKS, then each test acts as the user does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ARConfigurationUtility;
using Xunit;

public sealed class PksaFixture : IDisposable
{
	public readonly Form1 Form;

	public PksaFixture()
	{
		Part001.Setting("Last_PKSA_Comm_Mode", 1);
		Form = Part001.Start(1);
	}

	public void Dispose()
	{
		Part001.Stop(Form);
	}
}

public class PksaCommunicationsTests : IClassFixture<PksaFixture>
{
	const BindingFlags Any = BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
	readonly Form1 form;

	public PksaCommunicationsTests(PksaFixture fixture)
	{
		form = fixture.Form;
	}

	static object Get(object o, string name)
	{
		Type t = o as Type ?? o.GetType();
		FieldInfo f = t.GetField(name, Any);
		return f != null ? f.GetValue(o is Type ? null : o) : t.GetProperty(name, Any).GetValue(o is Type ? null : o);
	}

	static void Set(object o, string name, object value)
	{
		FieldInfo f = o.GetType().GetField(name, Any);
		if (f != null)
			f.SetValue(o, value);
		else
			o.GetType().GetProperty(name, Any).SetValue(o, value);
	}

	object Ui(Func<object> f)
	{
		return form.Invoke(f);
	}

	// A handler run as the user's click runs it (EventArgs.Empty would skip the device).
	void Click(object window, string handler)
	{
		Ui(() => window.GetType().GetMethod(handler, Any).Invoke(window, new object[] { window, new EventArgs() }));
	}

	string Log()
	{
		return Part001.Log(form);
	}

	static bool Until(Func<bool> done, int ms)
	{
		for (int i = 0; i < ms / 100 && !done(); i++)
			Thread.Sleep(100);
		return done();
	}

	bool LogShows(string text, int ms, int from = 0)
	{
		return Until(() => Log().Substring(from).Contains(text), ms);
	}

	byte Register(string name)
	{
		return (byte)Get(Get(typeof(Form1), "m_RAM_Registers"), name);
	}

	// The link as setup_PKS takes it from the comm mode: bridge found, configured, controller registers read.
	void Connect(string mode)
	{
		Type comm = typeof(Form1).Assembly.GetType("ARConfigurationUtility.Communications");
		Ui(() =>
		{
			comm.GetField("m_CommMode").SetValue(null, Enum.Parse(comm.GetField("m_CommMode").FieldType, mode));
			return typeof(Form1).GetMethod("setup_PKS", Any).Invoke(form, null);
		});
	}

	[Theory]
	[InlineData("I2C", "AR1021", 1)]
	[InlineData("SPI", "AR1021", 2)]
	[InlineData("USART", "AR1000", 3)]
	public void ControllerAnswersOverEachLink(string mode, string part, int n)
	{
		int start = Log().Length;
		Connect(mode);
		string log = Log().Substring(start);
		Assert.Contains("Found PICkit Serial Analyzer - FW Ver: 0x0306", log);
		Assert.Contains("PICkit Serial correctly configured for " + mode + " operation", log);
		Assert.Contains("AR1000 Series Controller Firmware Version: 1004 read.", log);
		Assert.Equal(part, ((Control)Get(form, "label_PKSA")).Text);
		Assert.Equal(25, Register("calibrationinset"));

		// A register written from its control reads back; saved to EEPROM it outlives a power cycle, unsaved it does not.
		object threshold = Get(form, "numericUpDown_TouchThreshold");
		Ui(() => { Set(threshold, "Value", (decimal)(100 + n)); return null; });
		Click(form, "button_Save_To_EE_Click");
		Assert.True(LogShows("Registers written to EEPROM", 5000));
		Ui(() => { Set(threshold, "Value", (decimal)(150 + n)); return null; });
		Click(form, "button_Read_Config_Click");
		Assert.Equal(150 + n, Register("touchthreshold"));
		Connect(mode);
		Assert.Equal(100 + n, Register("touchthreshold"));

		start = Log().Length;
		Click(form, "button_Veriify_Comm_Click");
		Assert.Contains("Communication with AR1000 series controller verified.", Log().Substring(start));

		// With the program listening, a touch reaches its data handler, which maps it to the screen, only while touch is
		// enabled. Points differ from run to run: the touch file may hold earlier ones.
		Func<string, int> get = name => (int)Get(form, name);
		Func<int, bool> touched = x => Until(() => get("m_last_X") == (int)(x / 4096.0 * get("m_screen_width") + get("m_monitor_x_offset"))
			&& get("m_last_Y") == (int)((4095 - x) / 4096.0 * get("m_screen_height") + get("m_monitor_y_offset")), 2000);
		Func<int, int> touch = x => { File.AppendAllText(Environment.GetEnvironmentVariable("AR_TOUCH_FILE"), string.Format("D {0} {1}\nU {0} {1}\n", x, 4095 - x)); return x; };
		int point = new Random().Next(100, 1900) + n;
		Click(form, "button_Disable_Click");
		Ui(() => Part001.Call("Communications", "turn_on_read_report_script_macro"));
		Assert.False(touched(touch(point)));
		Click(form, "button_Enable_Click");
		Assert.True(touched(touch(point + 2000)));

		// Restore Defaults erases the saved register block: the controller comes back with its default threshold.
		Click(form, "button_Restore_Defaults_Click");
		Assert.Equal(0xC5, Register("touchthreshold"));
	}

	[Fact]
	public void PksaWindowShowsAndChangesTheBridgeSettings()
	{
		Connect("I2C");
		Click(form, "button_PKSA_Click");
		Form pksa = (Form)Get(form, "m_pksa");
		Func<string, string> text = name => (string)Ui(() => ((Control)Get(pksa, name)).Text);
		Assert.Equal(" FW Ver: 0306", text("label_FW_Ver"));
		Assert.Equal(" Mode: I2C", text("label_Mode"));
		Assert.Equal(" Actual BitRate: 100.0 kHz", text("label_Baud"));

		// Item 24 is 5000 / 25 kHz: written in the control block, read back as the rate in use.
		Ui(() => { Set(Get(pksa, "comboBox_I2C_Bit_Rate"), "SelectedIndex", 24); return null; });
		Assert.Equal(" Actual BitRate: 200.0 kHz", text("label_Baud"));
		byte[] status = new byte[65];
		Assert.True(PICkitS.Basic.Get_Status_Packet(ref status));
		Assert.Equal(24, status[30]);

		// Flash LED: the bridge reports its LED flashing while the window waits.
		bool flashed = false;
		Thread watch = new Thread(() =>
		{
			for (int i = 0; i < 30 && !flashed; i++, Thread.Sleep(100))
				flashed = PICkitS.Basic.Get_Status_Packet(ref status) && status[42] != 0;
		});
		watch.Start();
		Click(pksa, "button1_Click");
		watch.Join();
		Assert.True(flashed);

		// The Connections window outlives the bridge window that opened it; the next bridge window brings it to the front.
		Click(pksa, "button_Connections_Click");
		Ui(() => { pksa.Close(); return null; });
		Click(form, "button_PKSA_Click");
		pksa = (Form)Get(form, "m_pksa");
		Click(pksa, "button_Connections_Click");
		Ui(() => { Application.OpenForms.OfType<Connections>().Single().Close(); pksa.Close(); return null; });
	}

	static string Record(int address, int type, params byte[] data)
	{
		int sum = data.Length + (address >> 8) + address + type + data.Sum(b => b);
		return string.Format(":{0:X2}{1:X4}{2:X2}{3}{4:X2}\n", data.Length, address, type, string.Concat(data.Select(b => b.ToString("X2"))), (byte)-sum);
	}

	[Fact]
	public void BridgeFirmwareUpdateWritesAndVerifiesItsFlash()
	{
		Connect("I2C");
		byte[] code = Enumerable.Range(0, 32).Select(i => (byte)(i * 7 + 1)).ToArray();
		string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pksa-" + Guid.NewGuid().ToString("N"))).FullName;
		string hex = Path.Combine(dir, "PKS-0307-WITHBOOT.hex");
		File.WriteAllText(hex, Record(0, 4, 0, 0) + Record(0x2000, 0, code.Take(16).ToArray()) + Record(0x2010, 0, code.Skip(16).ToArray())
			+ Record(0, 4, 0, 0x30) + Record(0, 0, 0x20, 0x0E, 0x3F) + Record(0, 1));
		int start = Log().Length;
		List<string> messages = new List<string>();
		Ui(() =>
		{
			// The real bridge needs 30 ms between flash packets, the simulated one none: the pause is cut once the window is open.
			using (System.Windows.Forms.Timer quick = new System.Windows.Forms.Timer { Interval = 50, Enabled = true })
			{
				quick.Tick += delegate { if (Get(form, "m_firmware") != null) Set(Get(form, "m_firmware"), "m_bootloader_delay", 0); };
				TestSupport.AnswerDialogs(() => Click(form, "button_Download_FW_Click"), messages, hex);
			}
			return null;
		});
		string done = "PICkit Serial firmware written and verified using hex file " + hex;
		Assert.Contains(done, Log().Substring(start));
		Assert.Empty(messages);
		// The program's read-back of the bridge flash holds the code from the file, and the rest erased.
		byte[] read = (byte[])Get(Get(form, "m_firmware"), "m_flash_data_array");
		Assert.Equal(code, read.Take(32));
		Assert.All(read.Skip(32), b => Assert.Equal(0xFF, b));
		// Reset from its bootloader, the bridge comes back and the program takes it up again.
		Assert.True(LogShows("Found PICkit Serial Analyzer - FW Ver", 10000, Log().IndexOf(done, start)));
		Assert.False((bool)Get(typeof(Form1), "m_pksa_in_bl_mode"));
		Directory.Delete(dir, true);
	}
}
