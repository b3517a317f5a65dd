/*
 * One slot of the player's sale bag. When empty, it shows a sell button, a default card and the
 * price "0". When holding a card, it shows an unsell button, the card and its price. Unselling
 * goes to the sale bag, whose listener later clears this slot through
 * CardShopMySaleCardUI.RemoveItem.
 */
using UnityEngine;
using EvdeRo;

public class SaleCardItem : MonoBehaviour
{
    public UIButton m_btnSell;
    public UIButton m_btnUnsell;
    public UILabel m_labPrice;

    public CardBagItem m_CBI;
    public CCtrlerSaleCard m_pCtrlerSaleCard;
    public CCtrlerSaleBag m_pCtrlerSaleBag;

    public CardShopMySaleCardUI m_MySaleCardUI;
    public CardInfoFloatPanel m_CardInfo;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    void OnClickBuy() {
        m_MySaleCardUI.OnClickBuy();
    }

    public void Init(CCtrlerSaleBag pCtrlerSaleBag)
    {
        // Keeps the bag for later unsell calls and resets the slot to empty.
        // CardShopMySaleCardUI.Refresh fills it afterwards if a card belongs here.
        m_pCtrlerSaleBag = pCtrlerSaleBag;
        SetSaleCard(null);
    }

    public void SetSaleCard(CCtrlerSaleCard pCtrlerSaleCard) {
        m_pCtrlerSaleCard = pCtrlerSaleCard;
        // The slot object is activated whether or not a card is set.
        NGUITools.SetActive(this.gameObject, true);
        if (m_pCtrlerSaleCard == null)
        {
            NGUITools.SetActive(m_btnSell.gameObject, true);
            NGUITools.SetActive(m_btnUnsell.gameObject, false);
            m_CBI.ResetDefaultCard();
            m_labPrice.text = "0";
            
        }
        else
        {
            NGUITools.SetActive(m_btnSell.gameObject, false);
            NGUITools.SetActive(m_btnUnsell.gameObject, true);
            m_CBI.InitializeCard(m_pCtrlerSaleCard.getCardEntity());  
            m_labPrice.text = m_pCtrlerSaleCard.getPrice().ToString();
        }
    }

    public void OnClickCardInfo() {
        m_CardInfo.ShowCardDetails(m_pCtrlerSaleCard.getCardEntity());
    }

    void OnClickUnsell() {
        ECardSaleResult Result = m_pCtrlerSaleBag.unsell(m_pCtrlerSaleCard.getUniqueId()); 
        if (Result != ECardSaleResult.csrOK) {
            string Info = Core.getLanguageText(CardShopUI.StrErrorCode[(int)Result]);
            Hint.ShowHint(Info, false);
        } else {
            // Waiting is hidden by the sale bag listener when the unsell result arrives.
            Waiting.Show();
        }
    }
}
