/// <summary>
/// States of a fighting card's CardFightFSM.
/// </summary>
public enum EFightingState
{
    None,
    Born,
    Idle,
    Moving,
    SkillCasting,
    Hit,
    Wait,
    Die,
}
