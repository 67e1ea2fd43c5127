// The start: builds the game's scene, then reads commands from standard input, one a line (see
// Commands and the README), until quit or the end of the input.
using System;

public static class Program
{
    public static void Main()
    {
        GameScene.Build();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (!Commands.Execute(line, Console.Out))
            {
                break;
            }
        }
    }
}
