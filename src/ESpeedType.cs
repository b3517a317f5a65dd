/// <summary>
/// Skill config "Speed", an index into CardSkill's speeds (0 slow to 3 fast).
/// </summary>
public enum ESpeedType
{
    Fast = 3,
}
