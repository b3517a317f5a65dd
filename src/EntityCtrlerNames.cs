/// <summary>
/// Entity controller names for IEntity.findCtrler.
/// </summary>
public class EntityCtrlerNames
{
    public const string PlayerBaseInfo = "PlayerBaseInfo";
}
