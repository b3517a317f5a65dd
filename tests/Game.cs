using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the game as player/ does: level Login, then the Core object with its LogOutputUI wakes.
/// Each start begins a fresh scene; the user's files go to a folder of the test run.
/// </summary>
static class Game
{
    public static readonly string DataPath = Path.Combine(Path.GetTempPath(), "evdero-tests-" + System.Environment.ProcessId);

    public static Core Start()
    {
        Host.Reset();
        Core.Market = 0;
        Directory.CreateDirectory(DataPath);
        Application.persistentDataPath = DataPath;
        Host.LoadLevel("Login");
        GameObject coreObject = new GameObject("Core");
        coreObject.SetActive(false);
        Core core = coreObject.AddComponent<Core>();
        core.m_LogOutputUI = coreObject.AddComponent<LogOutputUI>();
        coreObject.SetActive(true);
        return core;
    }

    /// <summary>What the engine logs as errors and exceptions while run runs.</summary>
    public static string ErrorsOf(Action run)
    {
        TextWriter console = Console.Error;
        StringWriter errors = new StringWriter();
        Console.SetError(errors);
        try
        {
            run();
        }
        finally
        {
            Console.SetError(console);
        }
        return errors.ToString();
    }
}
