/*
 * Feeds scripted lines to Program.Run, captures the console, and checks that each expected
 * fragment appears in the output.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class JobTests
{
    [Theory]
    [InlineData("load\nunload\nkey M", "Creating ReplayMenu", "ReplayMenu already exists", "Unload called but ReplayMenu is not being removed", "[Toggle UI]")]
    [InlineData("key M\nkey M", "[Toggle UI] [Load Replay] [Add Replay] cursor shown\ncursor hidden\n")]
    [InlineData("key M\nclick Toggle UI", "\nToggleUI\n")]
    [InlineData("key M\nclick Load Replay\ntype run1\nkey M\nclick Load", "LoadReplay \"run1\"", "<run1>")]
    [InlineData("key M\nclick Add Replay\nkey M\nclick Add", "AddReplay \"\"")]
    public void EachJobRunsThroughTheMenu(string input, params string[] expected)
    {
        // Engine and Cursor hold static state that is shared between cases, so it is reset before
        // each run.
        Engine.Live.Clear();
        Cursor.visible = false;
        StringWriter output = new StringWriter();
        // Debug.Log and the per-frame lines both go to Console, so both land in output.
        Console.SetOut(output);
        Program.Run(new StringReader(input));
        // Even after extra loads and unloads, exactly one live component must remain.
        Assert.Single(Engine.Live);
        foreach (string text in expected)
        {
            Assert.Contains(text, output.ToString());
        }
    }
}
