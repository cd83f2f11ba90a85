// Helpers shared by the test classes: the program's start folder and touch file, answering the dialogs a handler
// opens, reaching part 001's members (Part001, Drive), and the Form1 fixtures over USB and RS232.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ARConfigurationUtility;
using Xunit;

static class TestSupport
{
	// The simulated controllers in this process play touches from this run's own file (Drive.Touch writes there). A
	// controller fixes the path when its touch is first enabled: it is set once, before any Form1 starts.
	public static readonly string TouchFile = Path.GetTempFileName();

	static TestSupport()
	{
		Environment.SetEnvironmentVariable("AR_TOUCH_FILE", TouchFile);
	}

	[DllImport("__Internal")]
	static extern int mono_runtime_set_main_args(int argc, string[] argv);

	// Part 001 looks for its DLLs and files beside its executable (Application.StartupPath, taken from the command
	// line): the test host is made to look as if it ran ARConfigurationUtility.exe from the test output folder, with
	// the program's argument "salesdemo" only when asked for.
	public static void RunFromOutputFolder(bool salesDemo = false)
	{
		string[] args = Environment.GetCommandLineArgs().Where(a => a != "salesdemo").Concat(salesDemo ? new[] { "salesdemo" } : new string[0]).ToArray();
		args[0] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ARConfigurationUtility.exe");
		mono_runtime_set_main_args(args.Length, args);
	}

	// Runs an action on the UI thread while a timer answers the modal windows it opens: message boxes are recorded
	// and closed, file dialogs get the next of fileNames (the last one again once they run out, none if none is given)
	// and are accepted with Save or Open, any other is closed.
	public static void AnswerDialogs(Action action, List<string> messages, params string[] fileNames)
	{
		int named = 0;
		using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
		{
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					if (text != null)
						messages.Add((string)text.GetValue(open));
					ComboBox name = open.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
					Button accept = open.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
					if (name != null && fileNames.Length > 0)
						name.Text = fileNames[Math.Min(named++, fileNames.Length - 1)];
					if (accept != null)
						accept.PerformClick();
					else
						open.Close();
				}
			};
			timer.Start();
			action();
		}
	}
}

// Reaches part 001's internal classes (Communications, Settings, Program) and Form1's private members.
static class Part001
{
	const BindingFlags Any = BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
	static readonly Assembly asm = typeof(Form1).Assembly;

	public static object Call(string type, string method, params object[] args)
	{
		MethodInfo m = asm.GetType("ARConfigurationUtility." + type).GetMethods(Any).First(x => x.Name == method && x.GetParameters().Length == args.Length);
		return m.Invoke(null, args);
	}

	public static bool Comm(string method, params object[] args)
	{
		return (bool)Call("Communications", method, args);
	}

	public static bool Boot(string method, params object[] args)
	{
		return (bool)Call("Communications+Bootloader", method, args);
	}

	// Reads a static field, or sets it when a value is given.
	public static object Field(string type, string name, object value = null)
	{
		FieldInfo f = asm.GetType("ARConfigurationUtility." + type).GetField(name, Any);
		if (value != null)
			f.SetValue(null, value);
		return f.GetValue(null);
	}

	public static object Invoke(Form1 form, string method, params object[] args)
	{
		return typeof(Form1).GetMethod(method, Any).Invoke(form, args);
	}

	public static void Setting(string name, object value)
	{
		object settings = asm.GetType("ARConfigurationUtility.Properties.Settings").GetProperty("Default").GetValue(null);
		settings.GetType().GetProperty(name).SetValue(settings, value);
	}

	// Starts Form1 as Program.Main does, with the given saved comm mode and no begin screen: its Load looks for the device.
	// The sales demo starts with the begin screen setting on, as on a first start.
	public static Form1 Start(int commMode, bool salesDemo = false)
	{
		TestSupport.RunFromOutputFolder(salesDemo);
		Setting("ShowBeginScreen", salesDemo);
		Setting("Comm_Mode", commMode);
		((AutoResetEvent)asm.GetType("ARConfigurationUtility.Program").GetField("m_splashscreen_done").GetValue(null)).Set();
		// A run of the program has one Form1: the count of Transactions windows left by an earlier one is dropped.
		Form1.m_num_trans_forms = 0;
		Form1 form = null;
		Exception error = null;
		ManualResetEvent shown = new ManualResetEvent(false);
		Thread ui = new Thread(() =>
		{
			try
			{
				form = new Form1();
				form.Shown += delegate { shown.Set(); };
				Application.ThreadException += (o, e) => error = e.Exception;
				Application.Run(form);
			}
			catch (Exception e)
			{
				error = e;
				shown.Set();
			}
		});
		ui.SetApartmentState(ApartmentState.STA);
		ui.IsBackground = true;
		ui.Start();
		Assert.True(shown.WaitOne(60000), "Form1 was not shown");
		Assert.Null(error);
		return form;
	}

	// Closes Form1 and, as the program's exit would, lets the USB link go: the controller's touches reach no later form.
	public static void Stop(Form1 form)
	{
		form.Invoke(new Action(form.Close));
		Tub.Device.Terminate_Comm_Threads();
	}

	// The text of the active Transactions window, where the program writes its messages.
	public static string Log(Form1 form)
	{
		return (string)form.Invoke(new Func<string>(() =>
		{
			object trans = typeof(Form1).GetField("m_trans_form", Any).GetValue(form);
			return ((Control)trans.GetType().GetField("richTextBox_Trans", Any).GetValue(trans)).Text;
		}));
	}
}

// Reaches controls and fields by name and acts as the user would on them.
static class Drive
{
	const BindingFlags Any = BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

	static MemberInfo Member(Type t, string name)
	{
		for (; t != null; t = t.BaseType)
		{
			MemberInfo m = (MemberInfo)t.GetField(name, Any | BindingFlags.DeclaredOnly) ?? t.GetProperty(name, Any | BindingFlags.DeclaredOnly);
			if (m != null)
				return m;
		}
		throw new MissingMemberException(name);
	}

	// A field or property of an object, or a static one when o is a Type.
	public static T Get<T>(object o, string name)
	{
		Type t = o as Type ?? o.GetType();
		object target = o is Type ? null : o;
		MemberInfo m = Member(t, name);
		return (T)(m is FieldInfo ? ((FieldInfo)m).GetValue(target) : ((PropertyInfo)m).GetValue(target));
	}

	public static void Set(object o, string name, object value)
	{
		Type t = o as Type ?? o.GetType();
		FieldInfo f = (FieldInfo)Member(t, name);
		f.SetValue(o is Type ? null : o, f.FieldType.IsEnum ? Enum.ToObject(f.FieldType, value) : value);
	}

	public static object Call(object o, string method, params object[] args)
	{
		return o.GetType().GetMethod(method, Any).Invoke(o, args);
	}

	// A click as the control gets it from the mouse (handlers that ignore EventArgs.Empty still run).
	public static void Click(Control c)
	{
		typeof(Control).GetMethod("OnClick", Any).Invoke(c, new object[] { new EventArgs() });
		Application.DoEvents();
	}

	public static void Click(object form, string control)
	{
		Click(Get<Control>(form, control));
	}

	// Pumps the UI until the condition holds or the time is up.
	public static bool Until(Func<bool> condition, int ms = 10000)
	{
		DateTime end = DateTime.Now.AddMilliseconds(ms);
		while (!condition() && DateTime.Now < end)
		{
			Application.DoEvents();
			Thread.Sleep(20);
		}
		return condition();
	}

	// Touches for the simulated controller ("D x y" pen down, "U x y" pen up, 0..4095), read from its touch file.
	public static void Touch(string lines)
	{
		File.AppendAllText(TestSupport.TouchFile, lines);
	}

	// Mouse down on a ribbon tab's header, as the user clicks it.
	public static void Tab(Form1 form, string page)
	{
		object ribbon = Get<object>(form, "ribbon1");
		Control header = Get<Control>(Get<object>(form, page), "Header");
		ribbon.GetType().GetMethod("HeaderMouseDown", Any).Invoke(ribbon, new object[] { new Point(header.Left + 5, header.Top + 5), Get<object>(form, page) });
		Application.DoEvents();
	}

	// Runs a test's steps on the form's UI thread; waits in them pump that thread.
	public static void On(Form form, Action steps)
	{
		form.Invoke(steps);
	}

	// Ctrl held down while the command panel's title is right-clicked.
	public static void Expert(Form1 form)
	{
		typeof(Control).GetMethod("OnKeyDown", Any, null, new[] { typeof(KeyEventArgs) }, null).Invoke(form, new object[] { new KeyEventArgs(Keys.ControlKey | Keys.Control) });
		typeof(Control).GetMethod("OnMouseDown", Any).Invoke(Get<Control>(form, "label_Commands"), new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
		typeof(Control).GetMethod("OnKeyUp", Any, null, new[] { typeof(KeyEventArgs) }, null).Invoke(form, new object[] { new KeyEventArgs(Keys.ControlKey) });
	}

	public static T Setting<T>(string name)
	{
		object settings = typeof(Form1).Assembly.GetType("ARConfigurationUtility.Properties.Settings").GetProperty("Default").GetValue(null);
		return (T)settings.GetType().GetProperty(name).GetValue(settings);
	}

	public static void Key(Form1 form, Keys keys)
	{
		typeof(Form1).GetMethod("ProcessCmdKey", Any).Invoke(form, new object[] { Message.Create(form.Handle, 0x104, IntPtr.Zero, IntPtr.Zero), keys });
		Application.DoEvents();
	}
}

// Form1 in USB mode, found by the simulated controller through Tub, for a test class.
public sealed class DemoFixture : IDisposable
{
	public readonly Form1 Form = Part001.Start(3);

	public void Dispose()
	{
		Part001.Stop(Form);
	}
}

// Form1 in RS232 mode, the simulated controller behind a pseudo-terminal port (stubs/SerialController/start-serial.sh).
public sealed class SerialFixture : IDisposable
{
	public const string Port = "/dev/ttyS9";
	// The controller behind the port runs in a process of its own and plays a touch file of its own, not this run's.
	public readonly string TouchFile = Path.GetTempFileName();
	public readonly Form1 Form;
	int controller;

	// The saved port is tried first (UseLastComPort), as after an earlier session on it.
	public SerialFixture()
	{
		StartController();
		Part001.Setting("UseLastComPort", true);
		Part001.Setting("COMMPort", Port);
		Part001.Setting("BaudRate", 9600);
		Form = Part001.Start(4);
	}

	public void StartController()
	{
		ProcessStartInfo start = new ProcessStartInfo("sh", "start-serial.sh " + Path.GetFileName(Port)) { UseShellExecute = false, RedirectStandardOutput = true };
		start.EnvironmentVariables["AR_TOUCH_FILE"] = TouchFile;
		using (Process script = Process.Start(start))
		{
			controller = int.Parse(script.StandardOutput.ReadToEnd().Trim());
		}
		Assert.True(SpinWait.SpinUntil(() => File.Exists(Port), 5000));
	}

	public void StopController()
	{
		Unplug(controller);
	}

	// Ends socat as the script says (it then removes the port's link); the controller behind it ends with it.
	public static void Unplug(int socat)
	{
		Process.Start("kill", socat.ToString()).WaitForExit();
		Assert.True(SpinWait.SpinUntil(() => !File.Exists(Port), 5000));
	}

	// Form1 saves the settings when it closes: later runs start with the defaults again.
	public void Dispose()
	{
		Part001.Setting("UseLastComPort", false);
		Part001.Setting("COMMPort", "/dev/ttyS0");
		Part001.Stop(Form);
		StopController();
		File.Delete(TouchFile);
	}
}
