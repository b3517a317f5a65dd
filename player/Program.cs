using System.Threading;
using UnityEngine;

/// <summary>
/// Unity's part of the program's start: the first scene, Login, holds the Core object with its
/// LogOutputUI. Scenes are not written, so this builds that object, then runs frames until the game
/// quits.
/// </summary>
static class Program
{
    static void Main()
    {
        Host.LoadLevel("Login");

        // Unity sets the scene's fields before Awake, so the object wakes only once they are set.
        GameObject coreObject = new GameObject("Core");
        coreObject.SetActive(false);
        Core core = coreObject.AddComponent<Core>();
        core.m_LogOutputUI = coreObject.AddComponent<LogOutputUI>();
        coreObject.SetActive(true);

        while (!Host.QuitRequested)
        {
            Host.Frame();
            Thread.Sleep(1000 / 30);
        }
    }
}
