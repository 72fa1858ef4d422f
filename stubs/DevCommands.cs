// A plain stand-in for the game's command classes: each command logs its name and argument.
using UnityEngine;

public static class DevCommandsCamera
{
    public static void ToggleUI()
    {
        Debug.Log("ToggleUI");
    }
}

public static class DevCommandsGameplay
{
    public static void LoadReplay(string name)
    {
        Debug.Log("LoadReplay \"" + name + "\"");
    }

    public static void AddReplay(string name)
    {
        Debug.Log("AddReplay \"" + name + "\"");
    }
}
