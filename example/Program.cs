// Runs the game on a screen of WIDTH x HEIGHT (the two arguments, 480 x 800 when none) from
// typed commands, one a line: tap NAME, tap X Y, wait S, pause, quit.
using System;
using System.Globalization;

public static class Program
{
	public static void Main(string[] args)
	{
		Game game = new Game(args.Length > 0 ? int.Parse(args[0]) : 480, args.Length > 1 ? int.Parse(args[1]) : 800) { Paced = true };
		Console.WriteLine("start");
		Console.WriteLine(game.Report());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (words[0] == "quit") break;
			try
			{
				Run(game, words);
			}
			catch (Exception e) when (e is ArgumentException || e is FormatException)
			{
				Console.WriteLine(e.Message + "; commands: tap NAME, tap X Y, wait S, pause, quit");
				continue;
			}
			Console.WriteLine("> " + line.Trim());
			Console.WriteLine(game.Report());
		}
		game.Quit();
		Console.WriteLine("quit");
		Console.WriteLine(game.Report());
	}

	private static void Run(Game game, string[] words)
	{
		if (words[0] == "tap" && words.Length == 3) game.Tap(Number(words[1]), Number(words[2]));
		else if (words[0] == "tap" && words.Length == 2) game.Tap(words[1]);
		else if (words[0] == "wait" && words.Length == 2) game.Wait(Number(words[1]));
		else if (words[0] == "pause" && words.Length == 1) game.Pause();
		else throw new ArgumentException("not a command: " + string.Join(" ", words));
	}

	private static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
