/*
 * Starts a new game through the example host, as the program does, after clearing what the last
 * game left in the engine and in the static events.
 */
using System.Reflection;
using HotFix_Project;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    public static string New()
    {
        Engine.Reset();
        foreach (var field in typeof(EventHandler).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
            field.SetValue(null, null);
        return Host.Start();
    }

    /// <summary>
    /// Runs the host lines in order and returns the last screen.
    /// </summary>
    public static string Play(params string[] lines)
    {
        var screen = "";
        foreach (var line in lines) screen = Host.Run(line);
        return screen;
    }

    public static PlayerBasicData Player => GameFacade.playerDataMgr.PlayerBasicData;
}
