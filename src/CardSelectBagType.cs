/// <summary>
/// CardSelectController.Show modes used by the formation: 0 picks several sub cards, 4 picks one.
/// </summary>
public class CardSelectBagType
{
    public const int Fight = 0;
    public const int FightPosLeader = 4;
}
