// Tests of part 001's Communications class over USB: the program's Form1 (message loop on its own thread, under
// Xvfb) finds the simulated controller through Tub at start, then each test runs the program's own commands.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using ARConfigurationUtility;
using Xunit;

public class UsbCommunicationsTests : IClassFixture<DemoFixture>
{
	readonly Form1 form;
	readonly byte value = (byte)(DateTime.Now.Ticks % 200 + 20);

	public UsbCommunicationsTests(DemoFixture fixture)
	{
		form = fixture.Form;
	}

	[Fact]
	public void StartFindsControllerReadsRegistersAndFirmwareVersion()
	{
		string log = Part001.Log(form);
		Assert.Contains("AR1100 responding and ready for operation", log);
		Assert.Contains("AR1100 - FW Ver: 1.1.0.0", log);
		object[] register = { (byte)8, (byte)0 };
		Assert.True(Part001.Comm("ReadRegister", register));
		Assert.Equal(register[1], Form1.m_RAM_Registers.speedthreshold);
		Func<object> shown = () => ((Elegant.Ui.NumericUpDown)typeof(Form1).GetField("numericUpDown_SpeedThreshold", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Value;
		Assert.True(SpinWait.SpinUntil(() => Convert.ToDecimal(register[1]).Equals(form.Invoke(shown)), 5000));
		object[] args = { "", (byte)9 };
		Assert.True(Part001.Boot("Read_AR1100_FW_Version", args));
		Assert.Equal("1.1.0.0", args[0]);
		Assert.Equal((byte)0, args[1]);
	}

	[Fact]
	public void RegisterWriteIsReadBack()
	{
		byte before = Form1.m_RAM_Registers.sleepdelay;
		Part001.Field("Communications", "m_RAMOffset_Read", false);
		Assert.True(Part001.Comm("WriteRegister", (byte)10, value));
		Assert.True(Part001.Comm("ReadRamRegisters"));
		Assert.Equal(value, Form1.m_RAM_Registers.sleepdelay);
		object[] args = { (byte)10, (byte)0 };
		Assert.True(Part001.Comm("ReadRegister", args));
		Assert.Equal(value, args[1]);
		Assert.True(Part001.Comm("WriteRegister", (byte)10, before));
	}

	[Fact]
	public void SaveToEepromAndEepromWriteAreReadBack()
	{
		byte[] bytes = Enumerable.Range(value, 8).Select(i => (byte)i).ToArray();
		byte before = Form1.m_RAM_Registers.penupdelay;
		Assert.True(Part001.Comm("WriteRegister", (byte)11, value));
		Assert.True(Part001.Comm("WriteRegToEEPROM"));
		Assert.True(Part001.Comm("EnableDisableTouch", false));
		Assert.True(Part001.Comm("WriteEEPROM", (byte)0x20, (byte)8, bytes));
		Assert.True(Part001.Comm("EnableDisableTouch", true));
		Array.Clear(Form1.m_EEPROM_ARRAY, 0, 256);
		Assert.True(Part001.Comm("ReadEEPROM"));
		Assert.Equal(0x55, Form1.m_EEPROM_ARRAY[96]);
		Assert.Equal(value, Form1.m_EEPROM_ARRAY[97 + 11]);
		Assert.Equal(bytes, Form1.m_EEPROM_ARRAY.Skip(0x20).Take(8));
		Assert.True(Part001.Comm("WriteRegister", (byte)11, before) && Part001.Comm("WriteRegToEEPROM"));
	}

	// Over USB the erased controller is switched to HID-generic, and comes back with its default registers.
	[Fact]
	public void RestoreDefaultsBringsBackDefaultRegisters()
	{
		Assert.True(Part001.Comm("WriteRegister", (byte)2, (byte)199));
		Assert.True(Part001.Comm("WriteRegToEEPROM"));
		int start = Part001.Log(form).Length;
		form.Invoke(new Action(() => Part001.Invoke(form, "button_Restore_Defaults_Click", form, new EventArgs())));
		Assert.True(SpinWait.SpinUntil(() => Part001.Log(form).Substring(start).Contains("Default values restored."), 20000), Part001.Log(form));
		Assert.Equal(0xC5, Form1.m_RAM_Registers.touchthreshold);
	}

	[Fact]
	public void TouchDisableEnableAndCalibrationMode()
	{
		Assert.True(Part001.Comm("EnableDisableTouch", false));
		Assert.True(Part001.Comm("EnableDisableTouch", true));
		Assert.True(Part001.Comm("EnterCalibrationMode", (byte)4));
		Assert.True((bool)Part001.Field("Communications", "m_we_are_in_cal_mode"));
		Assert.True(Part001.Comm("ExitCalibrationMode"));
		Assert.False((bool)Part001.Field("Communications", "m_we_are_in_cal_mode"));
	}

	[Fact]
	public void TouchCheckReadsResistanceAndRiseTime()
	{
		object[] args = { false, 0, false, 0 };
		// As the Diagnostics window asks: touch disabled first, else the form's touch listener takes the replies.
		Assert.True(Part001.Comm("EnableDisableTouch", false));
		Assert.True((bool)Part001.Call("Communications+AR1100", "TouchCheck", args));
		Assert.True(Part001.Comm("EnableDisableTouch", true));
		Assert.Equal(new object[] { true, 6666, true, 2 * Form1.m_RAM_Registers.risetimedefault }, args);
	}

	[Fact]
	public void BootloaderWritesReadsAndVerifiesFlash()
	{
		byte[] data = Enumerable.Range(value, 16).Select(i => (byte)i).ToArray();
		byte[] read = new byte[16];
		Form1.m_AR1100_FW_Update_In_Progress = true;
		Bootloader(() =>
		{
			Assert.True(Part001.Boot("Init"));
			Assert.False(Part001.Boot("Write", (short)0x1000, (byte)16, data));
			Assert.True(Part001.Boot("Write_Mode", (byte)1));
			Reset();
			Assert.True(Part001.Boot("BL_Cmd_Key", 0x11223344u));
			Assert.True(Part001.Boot("Write", (short)0x1000, (byte)16, data));
			Assert.True(Part001.Boot("Flush"));
			Assert.True(Part001.Boot("Read", (short)0x1000, (byte)16, read));
			Assert.Equal(data, read);
			Assert.True(Part001.Boot("Write_Mode", (byte)0));
			Reset();
		});
		Form1.m_AR1100_FW_Update_In_Progress = false;
		Assert.Contains("Response: [55][02][03][F2]", Part001.Log(form));
	}

	// A device whose replies arrive with one byte wrong: the bootloader's checks of sync, status and echo reject them.
	[Fact]
	public void BootloaderRejectsCorruptedReplies()
	{
		int index = -1;
		byte bad = 0;
		Type bus = typeof(Tub.Device).Assembly.GetType("Tub.Bus");
		object device = bus.GetField("Controller", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		EventInfo output = device.GetType().GetEvent("Output");
		Action<byte[]> deviceSends = (Action<byte[]>)Delegate.CreateDelegate(typeof(Action<byte[]>), bus.GetMethod("OnOutput", BindingFlags.Static | BindingFlags.NonPublic));
		// The Init reply is spoiled on its way from the device to the bus, so no other report that comes in is taken for it.
		Action<byte[]> corrupt = reply =>
		{
			if (index >= 0 && reply.Length == 4 && reply[3] == 0xF1)
			{
				reply[index] = bad;
				index = -1;
			}
			deviceSends(reply);
		};
		output.RemoveEventHandler(device, deviceSends);
		output.AddEventHandler(device, corrupt);
		try
		{
			Bootloader(() =>
			{
				foreach (int[] c in new[] { new[] { 0, 0x54 }, new[] { 2, 0x01 }, new[] { 3, 0xF4 } })
				{
					index = c[0];
					bad = (byte)c[1];
					Assert.False(Part001.Boot("Init"));
				}
				Assert.True(Part001.Boot("Init"));
			});
		}
		finally
		{
			output.RemoveEventHandler(device, corrupt);
			output.AddEventHandler(device, deviceSends);
		}
		string log = Part001.Log(form);
		Assert.Contains("Response: [54][02][00][F1]", log);
		Assert.Contains("Response: [55][02][01][F1]", log);
		Assert.Contains("Response: [55][02][00][F4]", log);
	}

	// Runs bootloader steps as Firmware does: on the UI thread, with the form's listening off and the USB data
	// events handed to the bootloader.
	void Bootloader(Action steps)
	{
		form.Invoke(new Action(() =>
		{
			Form1.m_listen_for_event_driven_data = false;
			Part001.Call("Communications+Bootloader", "reassign_commport_event");
			try
			{
				steps();
			}
			finally
			{
				Part001.Call("Communications+Bootloader", "return_commport_event_to_form1");
				Form1.m_listen_for_event_driven_data = true;
			}
		}));
	}

	// As Firmware does: reset, wait until the form has found the device back on USB, and start the bootloader.
	static void Reset()
	{
		Form1.PKS_was_just_attached.Reset();
		Assert.True(Part001.Boot("Reset"));
		Assert.True(Form1.PKS_was_just_attached.WaitOne(12000));
		Assert.True(Part001.Boot("Init"));
	}
}
