// Helpers shared by the test classes: the program's start folder, and answering the dialogs a handler opens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

static class TestSupport
{
	[DllImport("__Internal")]
	static extern int mono_runtime_set_main_args(int argc, string[] argv);

	// Part 001 looks for its DLLs and files beside its executable (Application.StartupPath, taken from the command
	// line): the test host is made to look as if it ran ARConfigurationUtility.exe from the test output folder.
	public static void RunFromOutputFolder()
	{
		string[] args = Environment.GetCommandLineArgs();
		args[0] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ARConfigurationUtility.exe");
		mono_runtime_set_main_args(args.Length, args);
	}

	// Runs an action on the UI thread while a timer answers the modal windows it opens: message boxes are recorded
	// and closed, file dialogs get fileName (if given) and are accepted with Save or Open, any other is closed.
	public static void AnswerDialogs(Action action, List<string> messages, string fileName = null)
	{
		using (Timer timer = new Timer { Interval = 100 })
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
					if (name != null && fileName != null)
						name.Text = fileName;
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
