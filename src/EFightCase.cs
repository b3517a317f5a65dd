/// <summary>
/// Fight cases compared with FightResultUI.UseCase, so of its type.
/// </summary>
public class EFightCase
{
    public const FightResultUI.EFightResultUseCase Pve = FightResultUI.EFightResultUseCase.frucPVE;
}
