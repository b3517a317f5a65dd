using UnityEngine;
using EvdeRo;

/// <summary>
/// Fight result scene. The fight scenes set these statics before loading it.
/// </summary>
public class FightResultUI : MonoBehaviour
{
    public enum EFightResultUseCase
    {
        frucPVE,
        frucLadder,
        frucGank,
        frucRob,
    }

    public static EFightResultUseCase UseCase;
    public static string CurrentMap;
    public static EPVEType PVEType;
}
