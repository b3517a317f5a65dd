/// <summary>
/// Extra effect of one hit, from FightReplayRecord.GetIncidentalEffect.
/// </summary>
public enum EHitAdditionalEffect
{
    None,
    Missed,
    Burst,
    Stunned,
}
