/// <summary>
/// Field 0 of a fight replay item, read by FightReplayRecord.Parse.
/// </summary>
public enum EReplayItemType
{
    ritNone = 0,
    ritAction = 1,
    ritRoundWin = 2,
    ritWin = 3,
    ritLose = 4,
}
