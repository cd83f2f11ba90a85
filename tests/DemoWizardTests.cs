// Tests of part 001's demo tabs and setup wizard: a real Form1 started in USB mode (simulated controller) under Xvfb,
// driven through the program's own handlers; touches come from the simulated controller's touch file.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ARConfigurationUtility;
using Dundas.Gauges.WinControl;
using Xunit;

public class DemoWizardTests : IClassFixture<DemoFixture>
{
	readonly Form1 form;

	/// <summary>
	/// xUnit builds a new instance for every test, but the DemoFixture form is shared by all tests
	/// in the class. Static state therefore carries from one test to the next, including pen
	/// thickness, expert mode and touch enable. Communications.m_CommMode is reset to 3 here so
	/// each test starts in the same mode, whatever an earlier one left.
	/// </summary>
	public DemoWizardTests(DemoFixture fixture)
	{
		form = fixture.Form;
		Drive.Set(typeof(Form1).Assembly.GetType("ARConfigurationUtility.Communications"), "m_CommMode", 3);
	}

	/// <summary>
	/// Strips every whitespace character, so receipt checks ignore the receipt's column padding and
	/// line breaks. For example, "Wrench:   $5.29\n" becomes "Wrench:$5.29".
	/// </summary>
	static string Plain(string s)
	{
		return Regex.Replace(s, "\\s", "");
	}

	// Ribbon controls of a group that carry the given colour as their tag.
	Control ColourButton(string group, Color colour)
	{
		// Color.Equals returns false for a null or non-Color tag, so only colour-tagged controls
		// can match. First throws if no control in the group carries that colour.
		return Drive.Get<Control>(form, group).Controls.Cast<Control>().First(c => colour.Equals(c.Tag));
	}

	[Fact]
	public void ScribbleDrawsTouchesWithChosenPenAndClears()
	{
		Drive.On(form, () =>
		{
			// As Program.Main does: the ribbon's line width commands run the program's handlers.
			Assembly asm = typeof(Form1).Assembly;
			// A handler is attached only when Executed has no subscriber yet. Adding it a second
			// time would make each button click change the thickness twice and break the expected
			// value below.
			foreach (string c in new[] { "Increase", "Decrease" })
			{
				object command = Drive.Get<object>(asm.GetType("ARConfigurationUtility.ApplicationCommands"), c + "PenThickness");
				EventInfo ev = command.GetType().GetEvent("Executed");
				if (Drive.Get<Delegate>(command, "Executed") == null)
					ev.AddEventHandler(command, Delegate.CreateDelegate(ev.EventHandlerType,
						asm.GetType("ARConfigurationUtility.Program").GetMethod(c + "PenThickness_Executed", BindingFlags.Static | BindingFlags.NonPublic)));
			}

			Drive.Tab(form, "DrawDemo");
			Assert.True(Drive.Get<Control>(form, "panel_Scribble").Visible);
			Control bar = Drive.Get<Control>(form, "progressBar_Status");
			Assert.True(bar.Visible);
			Func<int> thickness = () => Drive.Get<int>(asm.GetType("ARConfigurationUtility.Program"), "PenThickness");
			int width = thickness();
			// The expected value below is two raises of 2, capped at 40, then one drop of 2. From
			// 10 it goes to 14 and then 12. From 38 it stops at 40 and ends at 38.
			Drive.Click(form, "button2");
			Drive.Click(form, "button2");
			Drive.Click(form, "button3");
			Assert.Equal(Math.Min(40, width + 4) - 2, thickness());
			// The bar shows thickness as a truncated percentage of 40: a thickness of 12 gives 12
			// / 40.0 * 100 = 30.
			Assert.Equal((int)(thickness() / 40.0 * 100), Drive.Get<int>(bar, "Value"));

			Drive.Click(ColourButton("PenColorGroup", Color.Blue));
			Drive.Click(ColourButton("DrawingGroup", Color.LightGreen));
			Assert.Equal(Color.LightGreen, Drive.Get<Control>(form, "panel_Scribble").BackColor);

			// The next stroke is stored at this index, and m_scribble_index moves past it once the
			// touch is lifted by the U line.
			int stroke = Form1.m_scribble_index;
			Drive.Touch("D 1000 2000\nD 1000 2000\nD 1400 2200\nD 1800 2400\nD 2200 2600\nU 2200 2600\n");
			Assert.True(Drive.Until(() => Form1.m_scribble_index > stroke), "the stroke did not end");
			// This list object is kept so the clear at button8 can be checked to empty this same
			// list, not just replace it.
			ArrayList points = Drive.Get<ArrayList[]>(form, "m_scribble_pointlist")[stroke];
			// Only a lower bound is checked, not one point per D line.
			Assert.True(points.Count >= 3, points.Count + " points drawn");
			Pen pen = Form1.m_scribble_pen[stroke];
			Assert.Equal(Color.Blue.ToArgb(), pen.Color.ToArgb());
			Assert.Equal(thickness(), (int)pen.Width);

			// With the controller as a USB mouse, its touches come as raw input from it and draw as well.
			Func<string, string, bool> switched = (method, found) =>
			{
				int start = Part001.Log(form).Length;
				Part001.Invoke(form, method);
				return Drive.Until(() => Part001.Log(form).Substring(start).Contains(found), 20000);
			};
			Assert.True(switched("startup_mouse", "AR1100 Mouse found and operating normally"), Part001.Log(form));
			stroke = Form1.m_scribble_index;
			Drive.Touch("D 1000 2000\nD 1000 2000\nD 1400 2200\nD 1800 2400\nD 2200 2600\nD 2200 2600\nU 2200 2600\n");
			Assert.True(Drive.Until(() => Form1.m_scribble_index > stroke), "the mouse-mode stroke did not end");
			Assert.True(Drive.Get<ArrayList[]>(form, "m_scribble_pointlist")[stroke].Count >= 3);
			// Switching back is needed for later tests: the bus accepts command writes only while
			// it is open on the HID PID.
			Assert.True(switched("startup_HID", "AR1100 - FW Ver"), Part001.Log(form));

			// button8 resets the stroke index to 0 and empties the stored point lists.
			Drive.Click(form, "button8");
			Assert.Equal(0, Form1.m_scribble_index);
			Assert.Empty(points);

			Drive.Click(form, "button_Full_Screen");
			Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
			// Full screen takes the panel out of Fill docking. Back must restore both the border
			// and the Fill dock.
			Assert.Equal(DockStyle.None, Drive.Get<Control>(form, "panel_Scribble").Dock);
			Drive.Click(form, "button_Full_Screen_Back");
			Assert.NotEqual(FormBorderStyle.None, form.FormBorderStyle);
			Assert.Equal(DockStyle.Fill, Drive.Get<Control>(form, "panel_Scribble").Dock);
		});
	}

	[Fact]
	public void EqualizerSpectrumFollowsVolumeAndSliders()
	{
		Drive.On(form, () =>
		{
			Drive.Tab(form, "EqualizerDemo");
			Assert.True(Drive.Get<Control>(form, "panel_Equalizer").Visible);
			Assert.True(Drive.Get<System.Windows.Forms.Timer>(form, "timer_Equalizer").Enabled);
			GaugeContainer low = Drive.Get<GaugeContainer>(form, "gaugeContainer_Low");
			low.LinearGauges[0].Pointers[0].Value = 100;
			// The position-change handler is called by hand after the new value is in place, with
			// a fresh argument object.
			Drive.Call(form, "gaugeContainer_Low_PointerPositionChange", low, new PointerPositionChangeArg());
			Drive.Get<GaugeContainer>(form, "gaugeContainer_Volume").LinearGauges[0].Pointers[0].Value = 20;
			// Each tick puts the bars of a band near the volume (20 +/- 7), scaled by the band's slider.
			LinearGauge[] bars = Drive.Get<GaugeContainer>(form, "gaugeContainer_Freq").LinearGauges.ToArray();
			// The first five bars belong to the low band, whose slider was just set to 100, and
			// must sit in 3 to 8. The next five must stay in the unscaled range of 13 to 26. Until
			// retries because the timer ticks on its own.
			Assert.True(Drive.Until(() => bars.Skip(5).Take(5).All(b => b.Pointers[0].Value >= 13 && b.Pointers[0].Value < 27)
				&& bars.Take(5).All(b => b.Pointers[0].Value >= 3 && b.Pointers[0].Value < 9)), "spectrum does not follow");
		});
	}

	[Fact]
	public void PointOfSaleRingsUpItemsKeypadEntriesAndTax()
	{
		Drive.On(form, () =>
		{
			Drive.Tab(form, "POSDemo");
			Assert.True(Drive.Get<Control>(form, "panel_POS").Visible);
			Control receipt = Drive.Get<Control>(form, "richTextBox_food_items");
			// button11 empties the receipt first, so text left from an earlier test cannot satisfy
			// the checks. button6 and button16 then ring up Hammer and Wrench.
			Drive.Click(form, "button11");
			Drive.Click(form, "button6");
			Drive.Click(form, "button16");
			// Subtotal 4.99 + 5.29 = 10.28. Tax is 10.28 * 0.0825 = 0.848, rounded to 0.85, giving
			// a total of 11.13.
			Assert.Contains("Wrench:$5.29Sub-Total:$10.28Tax@8.25%:$0.85Total:$11.13", Plain(receipt.Text));
			foreach (string key in new[] { "1", "2", "dec", "5", "dec" })
				Drive.Click(form, "button_Num" + key);
			// The second decimal point is ignored, so the entry reads 12.5. The unfinished entry
			// is listed above the items before Enter.
			Assert.StartsWith("Item:$12.5Hammer", Plain(receipt.Text));
			Drive.Click(form, "button_NumEnter");
			Drive.Click(form, "button_Num3");
			Drive.Click(form, "button_NumCL");
			// After Enter commits 12.50, the 3 is dropped by CL. Subtotal 12.50 + 10.28 = 22.78,
			// tax 22.78 * 0.0825 = 1.879, rounded to 1.88, total 24.66.
			Assert.Equal("Item:$12.50Hammer:$4.99Wrench:$5.29Sub-Total:$22.78Tax@8.25%:$1.88Total:$24.66", Plain(receipt.Text));
			// Clear drops an unfinished entry with its decimal point: the next entry takes a point again.
			Drive.Click(form, "button_Numdec");
			Drive.Click(form, "button11");
			Assert.Equal("", receipt.Text);
			foreach (string key in new[] { "3", "dec", "2", "5", "Enter" })
				Drive.Click(form, "button_Num" + key);
			// If the earlier point had survived, the second point would be ignored and the entry
			// would not read 3.25. Tax is 3.25 * 0.0825 = 0.268, rounded to 0.27, total 3.52.
			Assert.Equal("Item:$3.25Sub-Total:$3.25Tax@8.25%:$0.27Total:$3.52", Plain(receipt.Text));
		});
	}

	[Fact]
	public void KeyboardShortcutsReadOffsetAndSwitchTouch()
	{
		Drive.On(form, () =>
		{
			Func<Keys, string> press = keys =>
			{
				// Only the log text added by this key press is returned, so each check sees just
				// its own shortcut's output.
				int start = Part001.Log(form).Length;
				Drive.Key(form, keys);
				return Part001.Log(form).Substring(start);
			};
			string log = press(Keys.Alt | Keys.G);
			Assert.True(log.Contains("Start Address of 0x20 read."), log);
			log = press(Keys.Alt | Keys.O);
			// Alt+O must send only the disable command. The log must not also show an enable.
			Assert.True(log.Contains("Touch Disable cmd sent") && !log.Contains("Touch Enable"), log);
			Assert.Contains("Touch Enable cmd sent", press(Keys.Alt | Keys.T));
		});
	}

	[Fact]
	public void CommandPanelViewsAndExpertMode()
	{
		Drive.On(form, () =>
		{
			Drive.Tab(form, "Config");
			Control ribbon = Drive.Get<Control>(form, "ribbon1");
			// In the Diagnostic view the ribbon is expanded, button_Toggle_Power reads Toggle
			// Power, and Read Offset is shown. The Basic view minimizes the ribbon, relabels the
			// same button as Start Wizard and hides Read Offset.
			Drive.Click(form, "radioButton_Diagnostic");
			Assert.False(Drive.Get<bool>(ribbon, "Minimized"));
			Assert.Equal("Toggle &Power", Drive.Get<Control>(form, "button_Toggle_Power").Text);
			Assert.True(Drive.Get<Control>(form, "button_Read_Offset").Visible);
			Drive.Click(form, "radioButton_Basic");
			Assert.True(Drive.Get<bool>(ribbon, "Minimized"));
			Assert.Equal("Start &Wizard", Drive.Get<Control>(form, "button_Toggle_Power").Text);
			Assert.False(Drive.Get<Control>(form, "button_Read_Offset").Visible);
			Drive.Expert(form);
			// m_expert_mode is static on Form1, so expert mode stays on for the rest of the run.
			Assert.True(Drive.Get<bool>(typeof(Form1), "m_expert_mode"));
			Assert.Contains("Expert Mode set", Part001.Log(form));
		});
	}

	// From the Config tab's command panel, as the user opens it.
	Form OpenWizard()
	{
		Drive.Tab(form, "Config");
		Drive.Click(form, "button_Wizard");
		Form wizard = Drive.Get<Form>(form, "m_wizard");
		// The wizard's page title is its Text, which is what Next returns and the tests compare.
		Assert.Equal("Welcome", wizard.Text);
		return wizard;
	}

	// Presses Next (or Back) and returns the page title.
	static string Next(Form wizard, string button = "button_Next")
	{
		// The button must be enabled before the click. The current title is the failure message,
		// so a stuck page shows where it stopped.
		Assert.True(Drive.Get<Control>(wizard, button).Enabled, wizard.Text);
		Drive.Click(wizard, button);
		return wizard.Text;
	}

	static void Choose(Form wizard, params string[] choices)
	{
		// Clicks happen in the order given. For example, I2C then HID picks the interface after
		// the protocol.
		foreach (string c in choices)
			Drive.Click(wizard, c);
	}

	// Step 8 checks the link in the background; Next comes alive once the controller answered.
	static void CommunicationVerified(Form wizard)
	{
		Assert.Equal("Communication", wizard.Text);
		Assert.True(Drive.Until(() => Drive.Get<Control>(wizard, "button_Next").Enabled, 20000), Drive.Get<Control>(wizard, "label_Instructions").Text);
		// Besides Next coming alive, the page's checkBox_AR1000 must end up ticked.
		Assert.True(Drive.Get<bool>(Drive.Get<object>(wizard, "checkBox_AR1000"), "Checked"));
	}

	[Fact]
	public void WizardStepsForCustomDeviceLinkAndWires()
	{
		Drive.On(form, () =>
		{
			int start = Part001.Log(form).Length;
			Form wizard = OpenWizard();
			Assert.Equal("Dev Kit or Custom Configuration", Next(wizard));
			Choose(wizard, "radioButton_Custom");
			Assert.Equal("Touch Sensor Type", Next(wizard));
			Choose(wizard, "radioButton_8_Wire");
			// The wire count is stored as a setting as soon as the choice is clicked, before Next.
			// Going Back and choosing 5 overwrites the 8.
			Assert.Equal(8, Drive.Setting<int>("NumWires"));
			Assert.Equal("Device Type", Next(wizard));
			Assert.Equal("Touch Sensor Type", Next(wizard, "button_Back"));
			Choose(wizard, "radioButton_5_Wire");
			Assert.Equal(5, Drive.Setting<int>("NumWires"));
			Assert.Equal("Device Type", Next(wizard));
			Choose(wizard, "radioButton_AR1100");
			Assert.Equal("Communications Protocol", Next(wizard));
			// On this page the radioButton_I2C control is labelled USB.
			Assert.Equal("USB", Drive.Get<Control>(wizard, "radioButton_I2C").Text);
			Choose(wizard, "radioButton_I2C");
			// Choosing the protocol alone leaves Next disabled until an interface such as HID is
			// chosen.
			Assert.False(Drive.Get<Control>(wizard, "button_Next").Enabled);
			Choose(wizard, "radioButton_HID");
			Assert.Equal("Installation", Next(wizard));
			Assert.Equal("Communication", Next(wizard));
			CommunicationVerified(wizard);
			Assert.Equal("Communication Verified", Next(wizard));
			// Template calibration is not offered on this custom-configuration path.
			Assert.False(Drive.Get<Control>(wizard, "checkBox_TemplateCalibrate").Visible);
			Assert.Equal("Configuration Complete", Next(wizard));
			// The last Next closes the wizard and clears m_wizard_is_displayed. The log since the
			// start must show no abort.
			Drive.Click(wizard, "button_Next");
			Assert.True(wizard.IsDisposed || !wizard.Visible);
			Assert.False(Drive.Get<bool>(typeof(Form1), "m_wizard_is_displayed"));
			Assert.DoesNotContain("Wizard aborted", Part001.Log(form).Substring(start));
		});
	}

	[Fact]
	public void WizardCalibratesWithTemplateThenFullScreenOverUsb()
	{
		Drive.On(form, () =>
		{
			Part001.Setting("NumCalPoints", 9);    // as a 9-point setup from the begin screen leaves it
			Form wizard = OpenWizard();
			Next(wizard);
			Choose(wizard, "radioButton_DevKit1100");
			// The dev kit choice skips the sensor and device pages, and adds a Jumper Selection
			// page after the protocol.
			Assert.Equal("Communications Protocol", Next(wizard));
			Choose(wizard, "radioButton_I2C", "radioButton_HID");
			Assert.Equal("Jumper Selection", Next(wizard));
			Assert.Equal("Installation", Next(wizard));
			Next(wizard);
			CommunicationVerified(wizard);
			Assert.Equal("Communication Verified", Next(wizard));
			Choose(wizard, "checkBox_TemplateCalibrate");
			Assert.Equal("Calibration", Next(wizard));
			Next(wizard);
			Control text = Drive.Get<Control>(wizard, "label_Instructions");
			Assert.Equal("Press the first calibration mark.", text.Text);
			// Four touch-and-lift pairs near the corners complete template calibration, even with
			// NumCalPoints at 9.
			Drive.Touch("D 300 300\nU 300 300\nD 3800 300\nU 3800 300\nD 3800 3800\nU 3800 3800\nD 300 3800\nU 300 3800\n");
			Assert.True(Drive.Until(() => Drive.Get<Control>(wizard, "button_Next").Enabled), text.Text);
			Assert.StartsWith("Calibration complete.", text.Text);
			Assert.Contains("Calibration touch 4 received.", Part001.Log(form));
			// The wait for calibration mode to end comes before moving on, because the full-screen
			// run below enters it again.
			Assert.True(Drive.Until(() => !(bool)Part001.Field("Communications", "m_we_are_in_cal_mode")), "calibration mode did not end");

			Assert.Equal("Configuration Complete", Next(wizard));
			Assert.Equal("Communication Verified", Next(wizard, "button_Back"));
			Choose(wizard, "checkBox_FullScreenCalibrate");
			// With full screen ticked, Next runs calibration on the main form, whose border is
			// removed until it ends.
			Assert.Equal("Configuration Complete", Next(wizard));
			Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
			// The targets are drawn on the picture panel, in front of everything while calibration is full screen.
			Control pics = Drive.Get<Control>(form, "panel_Pics");
			Assert.True(pics.Visible && form.Controls.GetChildIndex(pics) == 0, "the calibration targets are not shown");
			Drive.Touch("D 200 200\nU 200 200\nD 3900 200\nU 3900 200\nD 3900 3900\nU 3900 3900\nD 200 3900\nU 200 3900\n");
			Assert.True(Drive.Until(() => form.FormBorderStyle != FormBorderStyle.None), "full screen calibration did not end");
			Assert.False(pics.Visible);
			// Only the log after the last entry into calibration mode is searched, so the template
			// run's touch 4 message cannot satisfy this check.
			Assert.Contains("Calibration touch 4 received.", Part001.Log(form).Substring(Part001.Log(form).LastIndexOf("Calibration Mode Successfully Entered")));
			Drive.Click(wizard, "button_Next");
			Assert.True(wizard.IsDisposed || !wizard.Visible);
		});
	}

	[Fact]
	public void WizardWritesChosenProfileToBridgeDevKitEeprom()
	{
		// Each profile is 256 comma-separated hex bytes: byte i is i XOR 0xA0 in A and i XOR 0xA1
		// in B. For example, byte 5 of B is 0xA4.
		string[] files = { Path.Combine(Application.StartupPath, "Test-Profile-A.csv"), Path.Combine(Application.StartupPath, "Test-Profile-B.csv") };
		for (int f = 0; f < 2; f++)
			File.WriteAllText(files[f], string.Join(", ", Enumerable.Range(0, 256).Select(i => (i ^ (0xA0 + f)).ToString("X2"))));
		try
		{
			Drive.On(form, () =>
			{
				Form wizard = OpenWizard();
				Next(wizard);
				Choose(wizard, "radioButton_Dev_Kit");
				Assert.Equal("Communications Protocol", Next(wizard));
				Choose(wizard, "radioButton_I2C");
				Assert.Equal("Jumper Selection", Next(wizard));
				Next(wizard);
				Next(wizard);
				CommunicationVerified(wizard);
				// On this dev kit path, a profile page follows Communication Verified.
				Assert.Equal("Default Configuration Register Profile", Next(wizard));
				Control combo = Drive.Get<Control>(wizard, "comboBox_csv");
				Assert.True(combo.Visible);
				IList names = Drive.Get<IList>(combo, "Items").Cast<object>().Select(o => o.ToString()).ToList();
				// Until one is chosen, the first profile listed is the one to write.
				Assert.Equal(names[0], Wizard.m_profile_to_be_loaded);
				// SelectedIndex is set through reflection because the combo is held only as a
				// Control.
				combo.GetType().GetProperty("SelectedIndex").SetValue(combo, names.IndexOf("Test-Profile-B.csv"));
				// Next writes the chosen profile and returns to the Communication Verified page.
				Assert.Equal("Communication Verified", Next(wizard));
				Assert.Contains("Loaded profile Test-Profile-B.csv", Part001.Log(form));
				// The local copy is zeroed so the values checked must come from the read.
				Array.Clear(Form1.m_EEPROM_ARRAY, 0, 256);
				Assert.True(Part001.Comm("ReadEEPROM"));
				// Byte 0 is not compared. Byte 1, for example, must read 1 XOR 0xA1 = 0xA0.
				for (int i = 1; i < 256; i++)
					Assert.Equal(i ^ 0xA1, Form1.m_EEPROM_ARRAY[i]);
				Drive.Click(wizard, "button_Cancel");
				// The bridge's controller follows the same touch file: touch off there, so later tests see only the USB one.
				Drive.Key(form, Keys.Alt | Keys.O);
			});
		}
		finally
		{
			// The profile files are deleted even when an assertion fails.
			foreach (string f in files)
				File.Delete(f);
		}
	}
}
