/// <summary>
/// Area hit by an action, from FightReplayRecord.TellAttackType.
/// </summary>
public enum ESkillTargets
{
    None,
    Row0,
    Row1,
    Column0,
    Column1,
    Column2,
    Enimies,
    Allies,
}
