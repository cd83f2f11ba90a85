// Stand-in for Windows' disc image burner isoburn.exe (a device): appends the ISO it was given to isoburn.log.
using System;
using System.IO;

namespace Isoburn
{
	static class Program
	{
		static int Main(string[] args)
		{
			if (args.Length == 0 || !File.Exists(args[0]))
				return 1;
			File.AppendAllText("isoburn.log", Path.GetFullPath(args[0]) + Environment.NewLine);
			return 0;
		}
	}
}
