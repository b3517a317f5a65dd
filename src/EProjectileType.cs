/// <summary>
/// Skill config "Move" values of 10 and above (below 10 are EMovementType).
/// </summary>
public enum EProjectileType
{
    ShowImmediately = 10,
    ShotBullet = 11,
    ArtilleryShell = 12,
    ContinuousLaser = 13,
    WayPoints = 14,
}
