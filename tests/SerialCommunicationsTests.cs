// Tests of part 001's Communications class over RS232: the simulated controller behind a pseudo-terminal port
// (stubs/SerialController/start-serial.sh), found by the program's own port search at start.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ARConfigurationUtility;
using Xunit;

public class SerialCommunicationsTests : IClassFixture<SerialFixture>
{
	readonly SerialFixture fixture;
	readonly Form1 form;

	public SerialCommunicationsTests(SerialFixture fixture)
	{
		this.fixture = fixture;
		form = fixture.Form;
	}

	[Fact]
	public void StartFindsControllerOnSavedPort()
	{
		string log = Part001.Log(form);
		Assert.Contains("Serial Comm port " + SerialFixture.Port + " correctly operating at 9600 baud", log);
		Assert.Contains("AR1100 responding and ready for operation", log);
		Assert.Contains("AR1100 - FW Ver: 1.1.0.0", log);
		Assert.Equal(SerialFixture.Port, Form1.m_serialPort.PortName);
		Assert.Equal(4, Form1.m_RAM_Registers.speedthreshold);
	}

	[Fact]
	public void RegisterChangeIsReadBackAndSavedToEeprom()
	{
		byte value = (byte)(DateTime.Now.Ticks % 200 + 20);
		Assert.True(Part001.Comm("WriteRegister", (byte)10, value));
		Assert.True(Part001.Comm("ReadRamRegisters"));
		Assert.Equal(value, Form1.m_RAM_Registers.sleepdelay);
		Assert.True(Part001.Comm("WriteRegToEEPROM"));
		Assert.True(Part001.Comm("ReadEEPROM"));
		Assert.Equal(value, Form1.m_EEPROM_ARRAY[97 + 10]);
	}

	// The port search over every port when none has a controller: ttyS9 is then a pseudo-terminal with nothing behind.
	[Fact]
	public void SearchReportsPortWithoutController()
	{
		fixture.StopController();
		string peer = Path.GetTempFileName();
		Process empty = Process.Start("socat", "pty,link=" + SerialFixture.Port + ",raw,echo=0 pty,link=" + peer + ",raw,echo=0");
		try
		{
			Assert.True(SpinWait.SpinUntil(() => File.Exists(SerialFixture.Port), 5000));
			Part001.Setting("UseLastComPort", false);
			Assert.False(Search());
			Assert.Contains("Did not find AR1100 on Comm port " + SerialFixture.Port + ".", Part001.Log(form));
		}
		finally
		{
			SerialFixture.Unplug(empty.Id);
			fixture.StartController();
			Part001.Setting("UseLastComPort", true);
			Part001.Setting("COMMPort", SerialFixture.Port);
		}
		Assert.True(Search());
	}

	// A saved port that cannot be opened, and one listed before the controller's port whether the system lists ports
	// by name, oldest or newest first: the search goes on to the controller's port.
	[Fact]
	public void SearchGoesPastPortsThatCannotBeOpened()
	{
		string[] broken = { "/dev/ttyS6", "/dev/ttyS7" };
		try
		{
			Link(broken[0]);
			fixture.StopController();
			fixture.StartController();
			Link(broken[1]);
			Part001.Setting("COMMPort", broken[1]);
			Assert.True(Search());
			Assert.Equal(SerialFixture.Port, Form1.m_serialPort.PortName);
		}
		finally
		{
			Array.ForEach(broken, File.Delete);
			Part001.Setting("COMMPort", SerialFixture.Port);
		}
	}

	static void Link(string port)
	{
		Process.Start("ln", "-sf /nonexistent-port " + port).WaitForExit();
	}

	// Form1's port search (setup_comPort), run on the form's thread as the begin screen runs it.
	bool Search()
	{
		object[] found = { false };
		form.Invoke(new Action(() => Part001.Invoke(form, "setup_comPort", found)));
		return (bool)found[0];
	}
}
