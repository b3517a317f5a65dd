/*
 * One gank target card. Refresh reads the target's name, level, main card, state and id from the
 * entity's GankTargetBaseInfo controller. It then shows either the buy and gank buttons with the
 * bribe price or a beaten marker. The buy and gank clicks send bribe or start for the stored id:
 * success shows the waiting indicator, lack of gold opens the pay dialog, and any other code is
 * shown as a localized hint.
 */
using UnityEngine;
/// <summary>
/// GankItem
/// </summary>
public class GankItem : MonoBehaviour
{
    #region member vars
    public UILabel m_labNickName;
    public CardBagItem m_Card;
    public UISprite m_spBeat;
    public UIButton m_btnBuy;
    public UIButton m_btnGank;
    public UILabel m_labBuyPrice;
    /// <summary>
    /// Copied from the target by Refresh. The click handlers send m_Id, so Refresh must run first.
    /// </summary>
    int m_Id;
    int m_State;
    /// <summary>
    /// The price label uses the normal colour when the player can afford the bribe and the alarm
    /// colour when the price exceeds the player's gold.
    /// </summary>
    public Color m_BuyPriceColor;
    public Color m_BuyPriceAlarmColor;
    #endregion

    #region Message processing function

    void OnClickBuy()
    {
        EvdeRo.IGankSystem GS = EvdeRo.EvdeRoCore.getCore().getGankSystem();
        // Success and GoldNotEnough are handled before any table lookup, and every other code
        // indexes GankUI1.GankErrorCode.
        int ErrorCode = GS.bribe(m_Id);
        if (ErrorCode == EvdeRo.EvdeRoCore.GankSystem_ErrorCode_Success)
        {
            Waiting.Show(); 
        }
        else if (ErrorCode == EvdeRo.EvdeRoCore.GankSystem_ErrorCode_GoldNotEnough)
        {
            // Go Buy Gold
            DialogPayMoney.ShowDialog();
        }
        else
        {
            string Msg = Core.getLanguageText(GankUI1.GankErrorCode[ErrorCode]);
            Hint.ShowHint(Msg, false);
        }
    }
    void OnClickGank()
    {
        EvdeRo.IGankSystem GS = EvdeRo.EvdeRoCore.getCore().getGankSystem();
        // Follows the same result handling as the bribe click.
        int ErrorCode = GS.start(m_Id);
        if (ErrorCode == EvdeRo.EvdeRoCore.GankSystem_ErrorCode_Success)
        {
            Waiting.Show();
        }
        else if (ErrorCode == EvdeRo.EvdeRoCore.GankSystem_ErrorCode_GoldNotEnough)
        {
            // Go Buy Gold
            DialogPayMoney.ShowDialog();
        }
        else
        {
            
           string Msg = Core.getLanguageText(GankUI1.GankErrorCode[ErrorCode]);
           Hint.ShowHint(Msg, false);
        }
    }
    #endregion
    public void Refresh(EvdeRo.IEntity Target)
    {
        // Refresh always makes the card itself active.
        NGUITools.SetActive(gameObject, true);
        EvdeRo.ICtrler Ctrler = Target.findCtrler("GankTargetBaseInfo");
        ushort Level = Ctrler.getProperty().getUShort("Level");
        // Produces text such as "LV.12" followed by the nickname.
        m_labNickName.text = string.Format("LV.{0} {1}", 
                                     Level.ToString(), 
                                     Ctrler.getProperty().getString("NickName"));
        m_Card.CardName = Ctrler.getProperty().getString("MainCardName");
        m_State = Ctrler.getProperty().getInt("State");
        m_Id = Ctrler.getProperty().getInt("TargetId");

        // State 0 offers bribe and gank. Every other state hides both buttons and shows the beat
        // sprite.
        if (m_State == 0)
        {
            NGUITools.SetActive(m_btnBuy.gameObject, true);
            NGUITools.SetActive(m_btnGank.gameObject, true);

            // The GANK_BUY_LABEL text is used as a format string, with the price filling {0}.
            string BuyLabelText = Core.getCore().getLanguage().getText("GANK_BUY_LABEL");
            int price = EvdeRo.EvdeRoCore.getCore().getGankSystem().getGoldForBribing();
            m_labBuyPrice.text = string.Format(BuyLabelText, price);
            // Only a price strictly above the player's gold turns the label to the alarm colour:
            // price 100 with 100 gold stays normal, and 101 turns it to alarm.
            if (price > PlayerInfoHelpler.getMyGold())
            {
                m_labBuyPrice.color = m_BuyPriceAlarmColor;
            }
            else
            {
                m_labBuyPrice.color = m_BuyPriceColor;
            }
            NGUITools.SetActive(m_spBeat.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(m_btnBuy.gameObject, false);
            NGUITools.SetActive(m_btnGank.gameObject, false);
            NGUITools.SetActive(m_spBeat.gameObject, true);
        }
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
