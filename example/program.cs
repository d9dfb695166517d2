using System;
using System.Globalization;
using System.Linq;

/// <summary>
/// The start: dotnet run --project example -- MONEY CRYSTALS HEALTH [ru], with commands on
/// standard input, one a line.
/// </summary>
public static class program {
	public static void Main(string[] args) {
		if (args.Length < 3 || !args.Take(3).All(a => float.TryParse(a, CultureInfo.InvariantCulture, out _))) {
			Console.WriteLine("usage: example MONEY CRYSTALS HEALTH [ru]");
			return;
		}
		game_host host = new game_host(args, Console.Out);
		string line;
		while ((line = Console.ReadLine()) != null) {
			Console.WriteLine("> " + line);
			host.run(line);
		}
	}
}
