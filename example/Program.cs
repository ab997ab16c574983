using System;

// Starts in the build index given (the menu, 0, when left out) and plays the commands read from
// standard input, one a line, until the input ends or the game quits.
public static class Program
{
    public static void Main(string[] args)
    {
        Engine engine = new Engine(args.Length > 0 ? int.Parse(args[0]) : 0);
        string line;
        while (!engine.quit && (line = Console.ReadLine()) != null)
        {
            engine.Do(line);
        }
    }
}
