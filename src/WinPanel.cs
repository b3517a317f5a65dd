using UnityEngine;

/// <summary>
/// Win panel of the fight result scene. PVPFight records the knighthood before the fight.
/// </summary>
public class WinPanel : MonoBehaviour
{
    public static ushort m_BeforeKnighthood;
}
