/// <summary>
/// Card base info "Type" values (the "monster" icon of CardFaceRender is type 3).
/// </summary>
public enum CardType
{
    BOSS = 3,
}
