/// <summary>
/// Tabs of the card bag scenes. Each UI mode's tabs are consecutive, in TabButtons order: Card, Sell;
/// FightPos, Equipments; Upgrade, Evolution.
/// </summary>
public enum CardBagTabName
{
    None = -1,
    Card,
    Sell,
    FightPos,
    Equipments,
    Upgrade,
    Evolution,
}
