/// <summary>
/// Card base info "Type" values: 1 quick ("smooth" icon), 2 intelligence ("smart" icon).
/// </summary>
public enum ECardType
{
    ECardQuick = 1,
    ECardIntelligence = 2,
}
