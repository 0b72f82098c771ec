using System;

/// <summary>
/// The start: `dotnet run --project example`, then one command a line (see README.md) until the
/// input ends.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Game game = new Game();
        game.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            game.Run(line);
        }
    }
}
