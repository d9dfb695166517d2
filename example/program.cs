using System;

/// <summary>
/// The start: dotnet run --project example -- MONEY CRYSTALS HEALTH [ru], with commands on
/// standard input, one a line.
/// </summary>
public static class program {
	public static void Main(string[] args) {
		if (args.Length < 3) {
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
