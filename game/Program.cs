// The start: does the host's part of the game. It builds the scenes (Scenes.cs), loads the splash
// and plays the typed commands of Commands.cs from standard input until quit, Application.Quit or
// the end of input.
using System;

public static class Program
{
    public static void Main()
    {
        var player = Scenes.Start();
        var commands = new Commands(player);
        string line;
        while (!player.QuitRequested && (line = Console.ReadLine()) != null && commands.Do(line))
        {
        }
    }
}
