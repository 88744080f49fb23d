using System;

/// <summary>
/// The start: runs the game's scene in the console. Type click NAME [N], set NAME VALUE,
/// wait SECONDS or quit.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Host.Start();
        Console.Write(Host.Screen());
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Console.Write(Host.Command(line));
        }
    }
}
