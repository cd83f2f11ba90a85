// Tests of part 001's windows Transactions, Options, Scripts and Splash, each opened and used through the program's
// own handlers on a real Form1 in USB mode (simulated controller) under Xvfb.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ARConfigurationUtility;
using Xunit;

public class WindowsTests : IClassFixture<DemoFixture>
{
	readonly Form1 form;

	/// <summary>
	/// The fixture's form is shared by every test in this class. Resetting m_CommMode to 3 before
	/// each test keeps one test's mode from leaking into the next.
	/// </summary>
	public WindowsTests(DemoFixture fixture)
	{
		form = fixture.Form;
		Drive.Set(typeof(Form1).Assembly.GetType("ARConfigurationUtility.Communications"), "m_CommMode", 3);
	}

	[Fact]
	public void TransactionsLogsInColoursRetiresOldWindowAndShowsPenReports()
	{
		Drive.On(form, () =>
		{
			Form old = Drive.Get<Form>(form, "m_trans_form");
			Drive.Click(form, "button_Transactions");
			Form trans = Drive.Get<Form>(form, "m_trans_form");
			// Opening Transactions again creates a new window and marks the old one "(not
			// active)". Later lines must reach only the new one.
			Assert.NotSame(old, trans);
			Assert.EndsWith("(not active)", old.Text);
			Assert.StartsWith("Transactions - ", trans.Text);

			Part001.Call("Communications", "display_status_string", false, Color.Blue, "A status line");
			Part001.Call("Communications", "display_error_string", "An error line");
			RichTextBox box = Drive.Get<RichTextBox>(trans, "richTextBox_Trans");
			foreach (string line in new[] { "A status line", "An error line" })
			{
				box.Select(box.Text.IndexOf(line), line.Length);
				// Status lines take the colour they are given, and error lines show in red.
				Assert.Equal(line.StartsWith("A ") ? Color.Blue : Color.Red, box.SelectionColor);
			}
			Assert.DoesNotContain("A status line", Drive.Get<RichTextBox>(old, "richTextBox_Trans").Text);

			Label pen = Drive.Get<Label>(trans, "label_Pen");
			Drive.Touch("D 2000 1000\nD 2000 1000\nD 2100 1100\nU 2100 1100\n");
			Assert.True(Drive.Until(() => pen.Text == "Pen: UP"), pen.Text);
			// The reports themselves are listed too (Config tab), in maroon.
			Assert.True(Drive.Until(() => box.Text.Contains("[80][34][10][4C][08] x: 2100, y: 1100")), box.Text);
			// Only the first five characters of the report text are selected for the colour check.
			box.Select(box.Text.IndexOf("x: 2100, y: 1100"), 5);
			Assert.Equal(Color.Maroon, box.SelectionColor);
		});
	}

	[Fact]
	public void OptionsChangesWiresAndCommandPanelSide()
	{
		Drive.On(form, () =>
		{
			// The setting is made before Options opens, so the combo shows 5.
			Part001.Setting("NumWires", 5);
			Drive.Click(form, "button_Options");
			Form options = Drive.Get<Form>(form, "m_options");
			ComboBox wires = Drive.Get<ComboBox>(options, "comboBox_NumWires");
			Assert.Equal("5", wires.SelectedItem);
			foreach (string n in new[] { "8", "4" })
			{
				wires.SelectedItem = n;
				Assert.Equal(int.Parse(n), Drive.Setting<int>("NumWires"));
				Assert.True(Part001.Comm("ReadRamRegisters"));
				// Selecting an item stores it and updates the controller at once. Bit 0x02 of
				// touchoptions is set for 8 wires and clear for 4.
				Assert.Equal(n == "8", (Drive.Get<byte>(Drive.Get<object>(typeof(Form1), "m_RAM_Registers"), "touchoptions") & 0x02) != 0);
			}

			Control panel = Drive.Get<Control>(form, "panel_Commands");
			foreach (string side in new[] { "Right", "Left" })
			{
				Drive.Get<RadioButton>(options, "radioButton_Cmd" + side).PerformClick();
				Assert.True(Drive.Until(() => panel.Dock.ToString() == side), panel.Dock.ToString());
				// Left docking stores 0 and Right stores 1 in CmdDockStyle. Until allows for the
				// dock changing after the click.
				Assert.Equal(side == "Left" ? 0 : 1, Drive.Setting<int>("CmdDockStyle"));
			}
			options.Close();
			// Closing the window clears the form's m_options_is_displayed flag.
			Assert.False(Drive.Get<bool>(typeof(Form1), "m_options_is_displayed"));
		});
	}

	[Fact]
	public void ScriptRunsOnceAndLoopStopsOnError()
	{
		string home = Environment.CurrentDirectory;
		string dir = Path.Combine(Path.GetTempPath(), "scripts-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		// The program's scripts, and one the controller refuses (unknown command 0x77).
		File.WriteAllText(Path.Combine(dir, "CommScripts.txt"), File.ReadAllText(Path.Combine(home, "CommScripts.txt")) + "Unknown Command: 55 01 77\n");
		try
		{
			// The scripts window is opened with the temporary directory current, so it reads the
			// extended CommScripts.txt.
			Environment.CurrentDirectory = dir;
			Drive.On(form, () =>
			{
				Drive.Click(form, "button_Scripts");
				Form scripts = Drive.Get<Form>(form, "m_scripts");
				ListBox list = Drive.Get<ListBox>(scripts, "listBox_Scripts");
				Button run = Drive.Get<Button>(scripts, "button_Run");
				Func<string, string> runScript = name =>
				{
					int start = Part001.Log(form).Length;
					// The script is picked by name. An unknown name gives index -1.
					list.SelectedIndex = list.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf(name);
					run.PerformClick();
					// A run is over once Run is enabled again and Stop is not.
					Assert.True(Drive.Until(() => run.Enabled && !Drive.Get<Button>(scripts, "button_Stop").Enabled));
					return Part001.Log(form).Substring(start);
				};
				string log = runScript("Read RAM Start Offset");
				Assert.Contains("Received: [55][03][00][22][20]", log);
				Assert.Contains("Script \"Read RAM Start Offset\" done, 1 pass(es).", log);

				Drive.Expert(form);
				CheckBox loop = Drive.Get<CheckBox>(scripts, "checkBox_Loop");
				// The Loop box appears only after expert mode is on.
				Assert.True(Drive.Until(() => loop.Visible));
				loop.Checked = true;
				Assert.Contains("Script \"Unknown Command\" stopped on an error after 1 pass(es).", runScript("Unknown Command"));
				scripts.Close();
				// As the program tells the user: packet monitoring resumes with Enable Touch.
				Drive.Click(form, "button_Enable");
			});
		}
		finally
		{
			// The working directory is restored and the temporary files removed even when an
			// assertion fails.
			Environment.CurrentDirectory = home;
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void SplashShowsSignalsAndClosesOnRequest()
	{
		Type splash = typeof(Form1).Assembly.GetType("ARConfigurationUtility.Splash");
		Type program = typeof(Form1).Assembly.GetType("ARConfigurationUtility.Program");
		AutoResetEvent displayed = Drive.Get<AutoResetEvent>(program, "m_splashscreen_displayed");
		AutoResetEvent done = Drive.Get<AutoResetEvent>(program, "m_splashscreen_done");
		// One splash a run: the main window's start has already asked the last one to close.
		Drive.Set(splash, "m_close_requested", false);
		// These events are static on Program. Resetting them keeps signals left from startup from
		// satisfying the waits below.
		displayed.Reset();
		done.Reset();
		splash.GetMethod("ShowSplashScreen").Invoke(null, null);
		Assert.True(displayed.WaitOne(10000), "splash not shown");
		Form shown = Drive.Get<Form>(splash, "m_splash");
		// Visible is read through Invoke, on the thread that owns the splash form.
		Assert.True((bool)shown.Invoke(new Func<bool>(() => shown.Visible)));
		// Without CloseForm, the done signal must not come within 500 ms.
		Assert.False(done.WaitOne(500), "splash closed by itself");
		splash.GetMethod("CloseForm").Invoke(null, null);
		Assert.True(done.WaitOne(10000), "splash not closed");
	}
}
