using UnityEngine;

/// <summary>
/// Player values captured by the fight scenes before the fight, for the result scene.
/// </summary>
public class FightUpgrade : MonoBehaviour
{
    public static ushort LvBeforeFight;
    public static uint ExpBeforeFight;
    public static int CardBagCapacity;
    public static int FriendUpperLimit;
    public static uint Cost;
}
