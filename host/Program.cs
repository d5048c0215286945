// The program's start: does Unity's part for the game's scripts. It builds each scene's objects in code
// (Scenes/), runs the player loop and reads typed commands, one per line, from standard input.
using System;

static class Program
{
    static int Main()
    {
        GameHost host = new GameHost(Console.Out, Environment.GetEnvironmentVariable("GAME_PREFS") ?? "playerprefs.json",
            int.TryParse(Environment.GetEnvironmentVariable("GAME_SEED"), out int seed) ? seed : Environment.TickCount);
        host.Start();
        string line;
        while (!host.Done && (line = Console.ReadLine()) != null) host.Execute(line);
        host.Stop();
        return 0;
    }
}
