using System;

/// <summary>
/// The start: "dotnet run --project example [--prefs FILE]" launches scene Manager, then carries out
/// one command a line from standard input until "quit", the end of input or the game quits.
/// </summary>
public static class Program
{
	public static int Main(string[] a_Args)
	{
		string _prefs = "playerprefs.txt";
		for(int i = 0; i + 1 < a_Args.Length; i++)
		{
			if(a_Args[i] == "--prefs")
			{
				_prefs = a_Args[i + 1];
			}
		}
		Scenes.Start(_prefs);
		string _line;
		while((_line = Console.In.ReadLine()) != null && Commands.Execute(_line, Console.Out))
		{
		}
		return 0;
	}
}
