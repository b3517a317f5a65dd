/// <summary>
/// Skill config "IsFarAttack": near or far.
/// </summary>
public enum ESkillRange
{
    srNormalNear,
    srNormalFar,
}
