// Tests of part 001's EEPROM window, Diagnostics window and AR1100 firmware update: each test starts the program's
// Form1 under Xvfb against the simulated controller and works its windows through their own handlers.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using ARConfigurationUtility;
using Xunit;

public class EepromFirmwareTests : IDisposable
{
	readonly string dir = Path.Combine(Path.GetTempPath(), "eefw-" + Guid.NewGuid().ToString("N"));
	Form1 form;

	public EepromFirmwareTests()
	{
		Directory.CreateDirectory(dir);
	}

	public void Dispose()
	{
		if (form != null && !form.IsDisposed)
			Part001.Stop(form);
		Directory.Delete(dir, true);
	}

	// Starts the program in a link mode (3 USB, 1 I2C), waits until it has found the controller, then runs the test's
	// steps on its UI thread.
	void Run(int mode, string found, Action steps)
	{
		Run(Part001.Start(mode), found, steps);
	}

	void Run(Form1 started, string found, Action steps)
	{
		form = started;
		ExceptionDispatchInfo error = null;
		Drive.On(form, () =>
		{
			try
			{
				Assert.True(Drive.Until(() => Part001.Log(form).Contains(found)), Part001.Log(form));
				steps();
			}
			catch (Exception e)
			{
				error = ExceptionDispatchInfo.Capture(e);
			}
		});
		if (error != null)
			error.Throw();
	}

	T Window<T>(string button, string field) where T : Form
	{
		Drive.Call(form, button, form, new EventArgs());
		return Drive.Get<T>(form, field);
	}

	static DataGridView Grid(EEPROM ee)
	{
		return Drive.Get<DataGridView>(ee, "dataGridView_Data");
	}

	static DataGridViewCell Cell(EEPROM ee, int i)
	{
		return Grid(ee)[i % 16, i / 16];
	}

	static string Text(EEPROM ee, int i)
	{
		return (string)Cell(ee, i).Value;
	}

	// Types a value into a cell as the user does: select it, edit, leave the cell.
	static void Edit(EEPROM ee, int i, string value)
	{
		DataGridView grid = Grid(ee);
		grid.CurrentCell = Cell(ee, i);
		Assert.True(grid.BeginEdit(true));
		grid.EditingControl.Text = value;
		grid.EndEdit();
		Application.DoEvents();
	}

	static byte Register(byte offset)
	{
		object[] args = { offset, (byte)0 };
		Assert.True((bool)Part001.Call("Communications", "ReadRegister", args));
		return (byte)args[1];
	}

	// Runs a handler that opens a file dialog, answered with the given file name.
	static void WithFile(object target, string handler, string path)
	{
		TestSupport.AnswerDialogs(() => Drive.Call(target, handler, target, new EventArgs()), new System.Collections.Generic.List<string>(), path);
		Application.DoEvents();
	}

	[Fact]
	public void EepromWindowReadsEditsSavesUpdatesRegistersAndErasesOverUsb()
	{
		Run(3, "AR1100 - FW Ver", () =>
		{
			byte threshold = Register(2);
			Drive.Call(form, "button_Save_To_EE_Click", form, new EventArgs());
			EEPROM ee = Window<EEPROM>("button_EEPROM_Click", "m_EEPROM");
			Assert.False(Drive.Get<CheckBox>(ee, "checkBox1").Visible);
			Drive.Click(ee, "button_Read");
			Assert.Equal("55", Text(ee, 96));
			Assert.Equal(threshold.ToString("X2"), Text(ee, 99));

			Edit(ee, 5, "a5");
			Assert.Equal("A5", Text(ee, 5));
			string old = Text(ee, 6);
			Edit(ee, 6, "1G");
			Assert.Equal(old, Text(ee, 6));
			string seven = Text(ee, 7);
			Edit(ee, 7, "100");
			Assert.Equal(seven, Text(ee, 7));
			Assert.Contains("Invalid data value used.  Reverting data to previous value.", Part001.Log(form));
			Edit(ee, 99, "7B");
			Drive.Click(ee, "button_Save");

			Drive.Call(ee, "toolStripButton_Clear_Click", ee, new EventArgs());
			Assert.Equal("-", Text(ee, 5));
			Assert.False(Drive.Get<Control>(ee, "button_Save").Enabled);
			Drive.Click(ee, "button_Read");
			Assert.Equal("A5", Text(ee, 5));
			Assert.Equal(old, Text(ee, 6));
			Assert.Equal("7B", Text(ee, 99));

			Drive.Click(ee, "button_Write_Registers");
			Assert.Equal(0x7B, Register(2));
			Assert.True(Part001.Comm("WriteRegister", (byte)2, threshold));

			Drive.Call(ee, "toolStripButton_Clear_Click", ee, new EventArgs());
			Drive.Click(ee, "button_Erase");
			Drive.Call(ee, "toolStripButton_Clear_Click", ee, new EventArgs());
			Drive.Click(ee, "button_Read");
			Assert.True(Enumerable.Range(0, 254).All(i => Text(ee, i) == "FF"));
			Assert.Contains("EE cleared, except for last two control bytes.", Part001.Log(form));
		});
	}

	[Fact]
	public void EepromProfilesSaveAndOpenAsCsvAndTxt()
	{
		Run(3, "AR1100 - FW Ver", () =>
		{
			EEPROM ee = Window<EEPROM>("button_EEPROM_Click", "m_EEPROM");
			Drive.Click(ee, "button_Read");
			Edit(ee, 0, "3C");
			string[] cells = Enumerable.Range(0, 256).Select(i => Text(ee, i)).ToArray();

			WithFile(ee, "saveToolStripMenuItem_Click", Path.Combine(dir, "p.csv"));
			WithFile(ee, "saveToolStripMenuItem_Click", Path.Combine(dir, "p.txt"));
			string[] csv = File.ReadAllLines(Path.Combine(dir, "p.csv"));
			Assert.Equal(16, csv.Length);
			Assert.Equal(string.Join(", ", cells.Take(16)) + ", ", csv[0]);
			Assert.Equal(string.Join(" ", cells.Skip(240)) + " ", File.ReadAllLines(Path.Combine(dir, "p.txt"))[15]);

			foreach (string name in new[] { "p.csv", "p.txt" })
			{
				Drive.Call(ee, "toolStripButton_Clear_Click", ee, new EventArgs());
				WithFile(ee, "openToolStripMenuItem_Click", Path.Combine(dir, name));
				Assert.Equal(cells, Enumerable.Range(0, 256).Select(i => Text(ee, i)).ToArray());
				Assert.True(Drive.Get<Control>(ee, "button_Save").Enabled);
			}

			// Tokens split on space, comma and tab fill the cells in order; a token that is no byte keeps its place.
			File.WriteAllText(Path.Combine(dir, "q.txt"), "1,2\t0A  zz\nff\n");
			WithFile(ee, "openToolStripMenuItem_Click", Path.Combine(dir, "q.txt"));
			Assert.Equal(new[] { "01", "02", "0A", "zz", "FF", "-" }, Enumerable.Range(0, 6).Select(i => Text(ee, i)).ToArray());

			// Save then writes nothing to the device and leaves the light off.
			Assert.True(Part001.Comm("ReadEEPROM"));
			byte[] device = (byte[])Form1.m_EEPROM_ARRAY.Clone();
			Drive.Click(ee, "button_Save");
			Assert.True(Part001.Comm("ReadEEPROM"));
			Assert.Equal(device, Form1.m_EEPROM_ARRAY);
			Assert.Equal(25, Drive.Get<Dundas.Gauges.WinControl.GaugeContainer>(ee, "gaugeContainer_Status").StateIndicators[0].Value);
		});
	}

	// Over the bridge (I2C, SPI or, here, USART) with firmware 4100 or later the window keeps the AR1000's register
	// block, its checksum and its mirror in step.
	[Fact]
	public void EepromProtectionKeepsMirrorAndChecksumOverBridgeUsart()
	{
		Part001.Setting("Last_PKSA_Comm_Mode", 0);
		Run(0, "AR1000 Series Controller Firmware Version: 1004", () =>
		{
			Drive.Call(form, "button_Save_To_EE_Click", form, new EventArgs());
			EEPROM ee = Window<EEPROM>("button_EEPROM_Click", "m_EEPROM");
			CheckBox protect = Drive.Get<CheckBox>(ee, "checkBox1");
			Assert.True(protect.Visible && protect.Checked);
			Drive.Click(ee, "button_Read");
			Assert.Equal("55", Text(ee, 1));
			Assert.True(new[] { 0, 0x15, 0x28, 0x50, 0x7F }.All(i => Cell(ee, i).ReadOnly));
			Func<int, int> hex = i => Convert.ToInt32(Text(ee, i), 16);
			Func<string> sum = () => ((0x45 + Enumerable.Range(1, 20).Sum(hex)) & 0xFF).ToString("X2");
			Assert.Equal(sum(), Text(ee, 0x15));

			Edit(ee, 2, "9A");
			Assert.Equal("9A", Text(ee, 42));
			Assert.Equal(sum(), Text(ee, 0x15));
			Assert.Equal(sum(), Text(ee, 0x3D));

			Drive.Click(protect);
			Assert.False(protect.Checked);
			Assert.False(Cell(ee, 0x15).ReadOnly);
			Edit(ee, 3, "21");
			Assert.NotEqual("21", Text(ee, 43));
			Drive.Click(protect);
			Assert.Equal("21", Text(ee, 43));
			Assert.Equal(sum(), Text(ee, 0x15));
			Assert.Contains("Mirror Mismatch.", Part001.Log(form));
		});
	}

	[Fact]
	public void DiagnosticsTouchCheckShowsResistanceAndRiseTimeOverUsb()
	{
		Run(3, "AR1100 - FW Ver", TouchCheck);
	}

	// The simulated panel reports a raw resistance of 0x4000 (20000 * r / (65536 - r) = 6666 ohms) and a rise time of
	// twice the rise-time default register.
	void TouchCheck()
	{
		byte rise = Register(18);
		Assert.True(Part001.Comm("WriteRegister", (byte)18, (byte)0x40));
		AR1100Diagnostic diag = Window<AR1100Diagnostic>("button_PKSA_Click", "m_ar1100");
		// As the window's instructions say: touch disabled first (else the program's touch listener takes the replies).
		Drive.Click(diag, "button_Disable");
		Drive.Click(diag, "button_Touch_Check");
		Drive.Click(diag, "button_Enable");
		Assert.Equal("6666", Drive.Get<Control>(diag, "label_Resistance").Text);
		Assert.Equal("128", Drive.Get<Control>(diag, "label_Risetime").Text);
		Assert.True(Part001.Comm("WriteRegister", (byte)18, rise));
	}

	static string Record(int type, int address, params byte[] data)
	{
		StringBuilder s = new StringBuilder(string.Format(":{0:X2}{1:X4}{2:X2}", data.Length, address, type));
		int sum = data.Length + (address >> 8) + address + type;
		foreach (byte b in data)
		{
			s.AppendFormat("{0:X2}", b);
			sum += b;
		}
		return s.AppendFormat("{0:X2}", -sum & 0xFF).ToString();
	}

	// One image: the bootloader key record (type 0x4B), an extended address, 64 data lines (and a line that is no
	// record), end of file.
	string Image(string name, byte n)
	{
		string path = Path.Combine(dir, name);
		File.WriteAllLines(path, new[] { Record(0x4B, 0, 0x12, 0x34, 0x56, n), Record(4, 0, 0, n), "; not a record" }
			.Concat(Enumerable.Range(0, 64).Select(k => Record(0, 16 * k, Enumerable.Range(k, 16).Select(i => (byte)(n * i)).ToArray())))
			.Concat(new[] { Record(1, 0) }));
		return path;
	}

	void Update(string file)
	{
		WithFile(form, "button_Download_FW_Click", file);
	}

	void UpdatesFirmware()
	{
		string boot = Image("fwBOOT.HEX", 1);
		Update(boot);
		Assert.Contains("sister file ending in 'A.hex' does not exist, firmware update aborted.", Part001.Log(form));
		// A refused update leaves the next HID arrival to the normal enumeration.
		Assert.False(Form1.m_AR1100_FW_Update_In_Progress);
		Image("fwA.HEX", 2);
		Update(boot);
		Assert.Contains("sister file ending in 'B.hex' does not exist, firmware update aborted.", Part001.Log(form));
		Image("fwB.HEX", 3);
		Update(Path.Combine(dir, "fwA.HEX"));
		Assert.Contains("Error: file name must end in 'boot.hex', firmware update aborted.", Part001.Log(form));

		Update(boot);
		string log = Part001.Log(form);
		Assert.Contains("Firmware update: Step two of three completed.", log);
		Assert.Contains("AR1100 correctly updated with firmware files " + Path.Combine(dir, "fw") + "xxx.hex", log);
		Assert.DoesNotContain("Verification Error", log);
		Assert.False(Form1.m_AR1100_FW_Update_In_Progress);
		object[] args = { "", (byte)9 };
		Assert.True((bool)Part001.Call("Communications+Bootloader", "Read_AR1100_FW_Version", args));
		Assert.Equal((byte)0, args[1]);
	}

	[Fact]
	public void FirmwareUpdateWritesVerifiesAndRestartsOverUsb()
	{
		Run(3, "AR1100 - FW Ver", UpdatesFirmware);
	}

	[Fact]
	public void DiagnosticsAndFirmwareUpdateOverRs232()
	{
		using (SerialFixture serial = new SerialFixture())
			Run(serial.Form, "AR1100 - FW Ver", () =>
			{
				TouchCheck();
				UpdatesFirmware();
			});
	}
}
