// The start: plays one level through the game's scripts on the engine stand-in.
// dotnet run --project example -- LEVEL [SECONDS]
using System;
using System.Globalization;

public static class Program
{
	public static int Main(string[] args)
	{
		int level = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 1;
		float seconds = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 900f;
		if (level < 1 || level > 25)
		{
			Console.Error.WriteLine("usage: LEVEL (1 to 25) [SECONDS of game time]");
			return 2;
		}
		UnityEngine.Random.InitState(level);
		PlayArea.Play(level, seconds, Console.Out);
		return 0;
	}
}
