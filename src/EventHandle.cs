/// <summary>
/// Fresher guide stages and steps (FresherGuide uiStep, subStep). Stage 8 is the card select panel:
/// steps 0-2 formation, 3-4 upgrade target, 5-6 upgrade stuff, 7-8 evolve. Card steps are
/// registered on the leftmost cards, the others on the OK button.
/// </summary>
public class EventHandle
{
    public const int CARD_SELECT_BAG_SHOW = 8;
    public const int CARD_SELECT_BAG_SELECT1 = 0;
    public const int CARD_SELECT_BAG_SELECT2 = 1;
    public const int CARD_SELECT_BAG_SELECT1_COM = 2;
    public const int CARD_SELECT_BAG_SELECT_FEED1_COM = 3;
    public const int CARD_SELECT_BAG_SELECT_FEED1 = 4;
    public const int CARD_SELECT_BAG_SELECT_FEED2 = 5;
    public const int CARD_SELECT_BAG_SELECT_FEED2_COM_COM = 6;
    public const int CARD_SELECT_BAG_SELECT_FEED2_COM = 7;
    public const int CARD_SELECT_BAG_SELECT_FEED2_COM_Detail = 8;

    // Stage 9 is the evolve guide; step 2 is where a failed upgrade or evolve returns.
    public const int CARD_UPGRADE_SHOW = 9;
    public const int CARD_UPGRADE_SHOW_EFFECT2 = 2;
}
