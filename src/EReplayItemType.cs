/// <summary>
/// Field 0 of a fight replay item, read by FightReplayRecord.Parse.
/// </summary>
public enum EReplayItemType
{
    ritNone = -1,
    ritAction = 0,
    ritRoundWin = 1,
    ritWin = 2,
    ritLose = 3,
}
