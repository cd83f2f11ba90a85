// Stand-in for the Windows CD image tool cdimg.exe: maps its options onto genisoimage, which writes the ISO.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Cdimg
{
	static class Program
	{
		static int Main(string[] args)
		{
			List<string> options = new List<string>();
			List<string> paths = new List<string>();
			string boot = null;
			foreach (string arg in args)
			{
				if (arg.StartsWith("-l"))
				{
					string label = arg.Substring(2);
					options.Add("-V");
					options.Add(label.Length > 32 ? label.Substring(0, 32) : label);
				}
				else if (arg == "-n")
					options.Add("-l");
				else if (arg.StartsWith("-b"))
					boot = arg.Substring(2);
				else if (!arg.StartsWith("-"))
					paths.Add(arg);
				// -h (hidden files), -o (store duplicates once) and -m (no size limit) need nothing here.
			}
			if (paths.Count != 2)
			{
				Console.Error.WriteLine("usage: cdimg [-l\"label\"] [-n] [-h] [-m] [-o] [-b\"bootfile\"] source target");
				return 1;
			}
			options.Add("-o");
			options.Add(paths[1]);
			options.Add("-graft-points");
			List<string> trees = new List<string> { "/=" + Escape(paths[0]) };
			if (boot != null)
			{
				// The boot file is grafted into the image and hidden there, as is the boot catalog.
				string inImage = Path.GetFileName(boot);
				long size = new FileInfo(boot).Length;
				options.AddRange(new[] { "-b", inImage, "-c", "boot.cat" });
				if (size != 1228800 && size != 1474560 && size != 2949120)
					options.Add("-no-emul-boot");
				options.AddRange(new[] { "-hide", boot, "-hide-joliet", boot, "-hide", "boot.cat", "-hide-joliet", "boot.cat" });
				trees.Add(inImage + "=" + Escape(boot));
			}
			options.AddRange(trees);
			ProcessStartInfo info = new ProcessStartInfo("genisoimage", string.Join(" ", options.Select(o => "'" + o.Replace("'", "'\\''") + "'")));
			info.UseShellExecute = false;
			Process process = Process.Start(info);
			process.WaitForExit();
			return process.ExitCode;
		}

		// Graft points read '\' and '=' as special.
		static string Escape(string path)
		{
			return path.Replace("\\", "\\\\").Replace("=", "\\=");
		}
	}
}
