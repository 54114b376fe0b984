/*
 * Base for game tests: each test gets its own temporary settings file and a list collecting
 * printed lines, then starts the player and drives it line by line. Tests run one at a time
 * because the settings path and log hook are static and shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the player's scenes with settings in a file of the test's own and keeps what it prints.</summary>
public abstract class GameTest : IDisposable
{
    protected readonly List<string> log = new List<string>();
    protected AnimControl c;

    protected GameTest()
    {
        PlayerPrefs.path = Path.GetTempFileName();
        Engine.Log = log.Add;
    }

    public void Dispose() => File.Delete(PlayerPrefs.path);

    protected AnimControl Start(bool christmas = false, bool mouse = false)
    {
        Player.Start(christmas, mouse);
        return c = Player.game;
    }

    protected void Do(params string[] lines)
    {
        foreach (var line in lines) Player.Do(line);
    }

    protected bool Printed(string line) => log.Contains(line);
    /// <summary>
    /// Counts whole-line exact matches, where Printed needs only one.
    /// </summary>
    protected int Count(string line) => log.Count(l => l == line);
}
