using UnityEngine;

/// <summary>
/// Switches scenes. The target scene reads m_LoadParam to pick its first panel or tab.
/// </summary>
public class LevelLoading
{
    public static string m_LoadParam = string.Empty;

    public static void LoadLevel(string scene, string param)
    {
        m_LoadParam = param;
        Application.LoadLevel(scene);
    }
}
