/*
 * Runs the menu from text input: one load up front, then one frame for each input line. Before the
 * frame, the line sets that frame's key, click or typed text, or loads or unloads again. After the
 * frame, it prints the drawn widgets and the cursor state on one line.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Program.Run(Console.In);
    }

    // Does the injector's part, then the engine's: one frame a line, with that line's input.
    public static void Run(TextReader input)
    {
        ReplayMenu.Loader.Load();
        string line;
        while ((line = input.ReadLine()) != null)
        {
            // The argument is the text after the first space, so "click Toggle UI" gives "Toggle
            // UI". A line with no space gives back the whole line.
            string text = line.Substring(line.IndexOf(' ') + 1);
            if (line.StartsWith("key "))
            {
                Engine.KeyUp = text;
            }
            else if (line.StartsWith("click "))
            {
                Engine.Click = text;
            }
            else if (line.StartsWith("type "))
            {
                Engine.Typed = text;
            }
            else if (line == "load")
            {
                ReplayMenu.Loader.Load();
            }
            else if (line == "unload")
            {
                ReplayMenu.Loader.Unload();
            }
            // A frame runs for every line, including unrecognised ones, and Frame clears the input
            // afterwards.
            Engine.Frame();
            Console.WriteLine(string.Join(" ", Engine.Drawn.Append(Cursor.visible ? "cursor shown" : "cursor hidden")));
        }
    }
}
