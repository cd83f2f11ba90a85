// Stand-in for the Windows Script Host COM object "Wscript.Shell": Interaction.CreateObject finds it by its ProgId.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace WscriptShell
{
	[ProgId("Wscript.Shell")]
	public class Shell
	{
		// Starts the command line as Windows does: program looked up in the working directory, then the path.
		public int Run(string command, int windowStyle = 1, bool waitOnReturn = false)
		{
			List<string> args = Split(Environment.ExpandEnvironmentVariables(command));
			string program = Find(args[0]);
			args.RemoveAt(0);
			bool managed = true;
			try { AssemblyName.GetAssemblyName(program); }
			catch (BadImageFormatException) { managed = false; }
			// Mono does not start a file whose name holds a backslash, so a managed program is handed to mono.
			if (managed)
				args.Insert(0, program);
			ProcessStartInfo info = new ProcessStartInfo(managed ? "mono" : program, string.Join(" ", args.Select(Quote)));
			info.UseShellExecute = false;
			Process process = Process.Start(info);
			if (!waitOnReturn)
				return 0;
			process.WaitForExit();
			return process.ExitCode;
		}

		static string Find(string name)
		{
			IEnumerable<string> dirs = new[] { Environment.CurrentDirectory }.Concat((Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator));
			foreach (string dir in dirs)
			{
				string path = Path.Combine(dir, name);
				if (dir != "" && File.Exists(path))
					return Path.GetFullPath(path);
			}
			throw new FileNotFoundException("The system cannot find the file specified.", name);
		}

		// Mono splits Arguments like a POSIX shell: single quotes keep each argument whole.
		static string Quote(string arg)
		{
			return "'" + arg.Replace("'", "'\\''") + "'";
		}

		// The program name ends at its closing quote or the first blank; the arguments follow the C runtime's rules.
		static List<string> Split(string line)
		{
			List<string> args = new List<string>();
			int i = 0;
			line = line.TrimStart(' ', '\t');
			if (line.StartsWith("\""))
			{
				int end = line.IndexOf('"', 1);
				if (end < 0)
					end = line.Length;
				args.Add(line.Substring(1, end - 1));
				i = end + 1;
			}
			else
			{
				while (i < line.Length && line[i] != ' ' && line[i] != '\t')
					i++;
				args.Add(line.Substring(0, i));
			}
			StringBuilder arg = null;
			bool quoted = false;
			while (i < line.Length)
			{
				char c = line[i];
				if ((c == ' ' || c == '\t') && !quoted)
				{
					if (arg != null)
						args.Add(arg.ToString());
					arg = null;
					i++;
					continue;
				}
				if (arg == null)
					arg = new StringBuilder();
				int slashes = 0;
				while (i < line.Length && line[i] == '\\')
				{
					slashes++;
					i++;
				}
				if (i < line.Length && line[i] == '"')
				{
					arg.Append('\\', slashes / 2);
					if (slashes % 2 == 1)
						arg.Append('"');
					else
						quoted = !quoted;
					i++;
				}
				else if (slashes > 0)
					arg.Append('\\', slashes);
				else
				{
					arg.Append(c);
					i++;
				}
			}
			if (arg != null)
				args.Add(arg.ToString());
			return args;
		}
	}
}
