/// <summary>
/// Skill config "Move" values below 10 (10 and above are EProjectileType).
/// </summary>
public enum EMovementType
{
    Normal = 0,
    Horizonal = 1,
    Inclined = 2,
    ExtraInclined = 3,
    VeryInclined = 4,
    Parabola = 5,
    SkyLanding = 6,
    UnderGround = 7,
    Teleport = 8,
}
