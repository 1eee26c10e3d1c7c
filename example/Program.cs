using System;
using System.IO;

// The start: dotnet run --project example -- [FILE]. Reads scene commands from FILE or standard input.
public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length > 0 && !File.Exists(args[0]))
		{
			Console.Error.WriteLine("no file " + args[0]);
			return 1;
		}
		using TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		Commands.Run(input, Console.Out);
		return 0;
	}
}
