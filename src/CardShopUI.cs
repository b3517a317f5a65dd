/*
 * A card shop frame that opens and closes with a swipe and shows the player's remaining trade
 * count, refreshed every frame. It also holds StrErrorCode, the shared table of language keys for
 * card sale results.
 */
using EvdeRo;
using UnityEngine;

public class CardShopUI : MonoBehaviour {

    public UILabel m_labTrade;

    /// <summary>
    /// Indexed by the integer value of ECardSaleResult, so its order must match that enum's order.
    /// </summary>
    public static string[] StrErrorCode = new string[]{
    "csrOK",

    "csrCardNotExist",
    "csrAddSaleCardFail",
    "csrAddCardToBagFail",
    "csrDBError",
    "csrGoldNotEnough",

    "csrSaleBagFull",

    "csrSalePointNotEnough",
    "csrSendMsgFail",
    "csrInvalidPrice",

    "csrCardBagFull",

    };

	void Start () 
	{
        
	}
	
	void Update () 
    {
        if (m_labTrade != null)
        {
            CCtrlerPlayerActivityRecord ActCtrl = EvdeRoCore.getMyPlayerActivityCtrler();
            m_labTrade.text = ActCtrl.getRemainderTradeTimes().ToString();
        }
	}

    public void Open() {
        NGUIHelper.SwipingShow(gameObject);
    }

    public void OnClickReturn() {
        NGUIHelper.SwipingClose(gameObject);
    }
}
