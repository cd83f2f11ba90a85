// Tests of part 002 (ISO Maker): Form1's own handlers on a real Form1 (under Xvfb), in a fresh working directory.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ISO_Maker;
using Xunit;

/// <summary>
/// xUnit makes a new instance per test, so each test gets its own temporary directory, Form1 and
/// message list, and Dispose runs after each one.
/// </summary>
public class IsoMakerTests : IDisposable
{
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
	readonly string home = Environment.CurrentDirectory;
	readonly string dir = Path.Combine(Path.GetTempPath(), "isomaker-" + Guid.NewGuid().ToString("N"));
	readonly List<string> messages = new List<string>();
	Form1 form;

	public IsoMakerTests()
	{
		Directory.CreateDirectory(Path.Combine(dir, "src"));
		File.WriteAllText(Path.Combine(dir, "src", "one.txt"), "one");
		File.WriteAllText(Path.Combine(dir, "src", "two.txt"), "two");
		File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cdimg.exe"), Path.Combine(dir, "cdimg.exe"));
		// The working directory becomes the temporary one, so files the form uses by relative
		// name, such as Theme.acstyle and isoburn.log, land there.
		Environment.CurrentDirectory = dir;
		try
		{
			form = Open();
		}
		catch
		{
			// When a constructor throws, xUnit does not call Dispose. Cleanup is done here before
			// rethrowing.
			Dispose();
			throw;
		}
	}

	public void Dispose()
	{
		if (form != null)
			form.Dispose();
		// The previous working directory is restored before its replacement is deleted.
		Environment.CurrentDirectory = home;
		Directory.Delete(dir, true);
	}

	static Form1 Open()
	{
		Form1 f = new Form1();
		f.Show();
		return f;
	}

	T Get<T>(string name)
	{
		// Designer members are read as properties by name, public or not. An unknown name makes
		// GetProperty return null and the call fail.
		return (T)typeof(Form1).GetProperty(name, Any).GetValue(form);
	}

	// Runs a handler of Form1; message boxes it shows are recorded and closed, save dialogs are answered with Save
	// (under the given file names, one a dialog).
	void Click(string handler, params string[] fileNames)
	{
		// The handler is invoked as if clicked, with the form as sender and EventArgs.Empty.
		TestSupport.AnswerDialogs(() => typeof(Form1).GetMethod(handler, Any).Invoke(form, new object[] { form, EventArgs.Empty }), messages, fileNames);
	}

	static string Run(string program, string args)
	{
		ProcessStartInfo info = new ProcessStartInfo(program, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
		using (Process p = Process.Start(info))
		{
			// Output is read to the end before WaitForExit, so a full output pipe cannot stall the
			// child while the test waits for it.
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return output;
		}
	}

	static bool WaitFor(Func<bool> done)
	{
		// Polls up to 300 times, 200 ms apart, about 60 seconds. done is evaluated once more after
		// the loop, so success during the last sleep still counts.
		for (int i = 0; i < 300 && !done(); i++)
			Thread.Sleep(200);
		return done();
	}

	// Create runs cdimg without waiting: the ISO is complete once its last file reads back. A non-bootable image asks
	// for its file twice, and the second answer is where it goes.
	string Create(string label)
	{
		string iso = Path.Combine(dir, "out.iso");
		Get<Elegant.Ui.TextBox>("TextBox1").Text = Path.Combine(dir, "src");
		Get<Elegant.Ui.TextBox>("TextBox3").Text = label;
		Get<SaveFileDialog>("sfd").FileName = iso;
		// A bootable image answers its single dialog with iso. A non-bootable one answers
		// first.iso, then iso.
		if (Get<Elegant.Ui.CheckBox>("CheckBox1").Checked)
			Click("Button9_Click", iso);
		else
			Click("Button9_Click", Path.Combine(dir, "first.iso"), iso);
		Assert.Empty(messages);
		Assert.Equal(iso, Get<Elegant.Ui.TextBox>("TextBox5").Text);
		// isoinfo -x writes /TWO.TXT;1 to standard output. Reading back "two" shows the last file
		// was written.
		Assert.True(WaitFor(() => File.Exists(iso) && Run("isoinfo", "-i " + iso + " -x /TWO.TXT;1") == "two"));
		return iso;
	}

	[Fact]
	public void CreateWritesIsoWithTheFilesUnderTheLabel()
	{
		string iso = Create("My\"Disc\\ 1");
		byte[] pvd = new byte[2048];
		using (FileStream s = File.OpenRead(iso))
		{
			// In ISO 9660 the primary volume descriptor is at sector 16 of 2048-byte sectors, and
			// its volume identifier is the 32 space-padded bytes at offset 40.
			s.Seek(16 * 2048, SeekOrigin.Begin);
			s.Read(pvd, 0, pvd.Length);
		}
		// The quote and backslash in the label are dropped, leaving "MyDisc 1".
		Assert.Equal("MyDisc 1", System.Text.Encoding.ASCII.GetString(pvd, 40, 32).TrimEnd());
		Assert.Equal("one", Run("isoinfo", "-i " + iso + " -x /ONE.TXT;1"));
	}

	[Fact]
	public void CreateBootableWritesElToritoImage()
	{
		File.WriteAllBytes(Path.Combine(dir, "boot.img"), new byte[2048]);
		Get<Elegant.Ui.CheckBox>("CheckBox1").Checked = true;
		Get<Elegant.Ui.TextBox>("TextBox4").Text = Path.Combine(dir, "boot.img");
		string iso = Create("Boot");
		string info = Run("isoinfo", "-d -i " + iso);
		Assert.Contains("El Torito", info);
		Assert.Contains("No Emulation", info);
		// The listing must contain no name with BOOT in it.
		Assert.DoesNotContain("BOOT", Run("isoinfo", "-l -i " + iso));
	}

	[Fact]
	public void CreateBootableFromBundledBootSector()
	{
		File.WriteAllBytes(Path.Combine(dir, "xpboot.img"), new byte[2048]);
		File.WriteAllBytes(Path.Combine(dir, "vistaboot.img"), new byte[2048]);
		form.Dispose();
		// The form is reopened only after both bundled boot images exist in the working directory.
		form = Open();
		Get<Elegant.Ui.CheckBox>("CheckBox1").Checked = true;
		Get<Elegant.Ui.CheckBox>("xp").Checked = true;
		// Ticking the other bundled boot sector takes its place.
		Get<Elegant.Ui.CheckBox>("vista").Checked = true;
		Assert.False(Get<Elegant.Ui.CheckBox>("xp").Checked);
		Assert.Contains("El Torito", Run("isoinfo", "-d -i " + Create("Vista")));
	}

	[Fact]
	public void CreateChecksItsFieldsFirst()
	{
		Get<Elegant.Ui.TextBox>("TextBox1").Text = Path.Combine(dir, "missing");
		Click("Button9_Click");
		Get<Elegant.Ui.TextBox>("TextBox1").Text = Path.Combine(dir, "src");
		Click("Button9_Click");
		Get<Elegant.Ui.TextBox>("TextBox3").Text = "Label";
		Get<Elegant.Ui.CheckBox>("CheckBox1").Checked = true;
		Click("Button9_Click");
		Get<Elegant.Ui.TextBox>("TextBox4").Text = Path.Combine(dir, "none.img");
		Click("Button9_Click");
		// Each click stops at the first field in turn: a missing source, an empty label, a
		// bootable image with no path, then a path that does not exist. Nothing reaches TextBox5.
		Assert.Equal(new[] { "Source directory does not exist.", "Please enter a label.", "Please enter specific bootable image file path.", "Invalid image file path, please enter correct path." }, messages);
		Assert.Equal("", Get<Elegant.Ui.TextBox>("TextBox5").Text);
	}

	[Fact]
	public void ThemeSurvivesRestart()
	{
		Get<TrackBar>("TrackBar1").Value = 2;
		Click("TrackBar1_Scroll");
		// The chosen theme is saved as its number in the working directory, and a new form
		// restores both the slider and the colour.
		Assert.Equal("2", File.ReadAllText("Theme.acstyle"));
		form.Dispose();
		form = Open();
		Assert.Equal(2, Get<TrackBar>("TrackBar1").Value);
		Assert.Equal(Color.Gainsboro, form.BackColor);
	}

	[Fact]
	public void BurnHandsTheIsoToTheBurner()
	{
		string iso = Path.Combine(dir, "burn.iso");
		Click("Button11_Click_1");
		File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "isoburn.exe"), "C:\\Windows\\SYSTEM32\\isoburn.exe");
		Get<Elegant.Ui.TextBox>("TextBox5").Text = iso;
		Click("Button11_Click_1");
		// The first click, before the burner exists, gives the Windows 7 message. The second, with
		// no ISO file yet, gives the not-found message.
		Assert.Equal(new[] { "Burn ISO feature supports only in Windows 7", "Destination ISO file not found." }, messages);
		File.WriteAllText(iso, "");
		Click("Button11_Click_1");
		// The burner is not waited for, so its log is polled.
		Assert.True(WaitFor(() => File.Exists("isoburn.log")));
		Assert.Equal(iso + Environment.NewLine, File.ReadAllText("isoburn.log"));
	}
}
