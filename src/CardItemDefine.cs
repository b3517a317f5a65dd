public class CardItemDefine
{
    /// <summary>
    /// CardBag.TipMode values for the card select panel, one per CardBag.TIPMODE_* case.
    /// </summary>
    public class TipMode
    {
        public const int STARLEVEL = CardBag.TIPMODE_SYNTHESIS;
        public const int EVOLVE = CardBag.TIPMODE_EVOLVE;
        public const int FIGHTPROP = CardBag.TIPMODE_TEAM;
        public const int EXP = CardBag.TIPMODE_QUICK_SETTING_TEAM;
    }
}
