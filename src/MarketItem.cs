/*
 * One row of the market grid: it shows a sale card's price and image, opens the card's details,
 * and buys the card after a confirmation dialog. A successful buy request only shows the waiting
 * indicator; the card shop listener hides it and rebuilds the grid when the result comes back.
 */
using UnityEngine;
using EvdeRo;

public class MarketItem : MonoBehaviour {

    public CardBagItem m_CBI;
    public UILabel m_labPrice;
    public UIButton m_btnBuy;
    public CSaleCardItem m_SCI;
    public CardInfoFloatPanel m_CardInfo;

    public void OnDialogResultConfirmBuy(bool bConfirm) {
        if (bConfirm) {
            ICardShop Card = EvdeRoCore.getCore().getCardShop();

            ECardSaleResult Result = Card.buy(m_SCI);
            if (Result != ECardSaleResult.csrOK) {
                string Info = Core.getLanguageText(CardShopUI.StrErrorCode[(int)Result]);
                Hint.ShowHint(Info, false);
            } else {
                Waiting.Show();
            }
        }
    }

    public string getName() {
        // Pads the index to four digits with zeros: index 42 gives "0042".
        return m_SCI.getIndex().ToString("D4");
    }

    void Start() {

    }

    void Update() {

    }

    public void Init(CSaleCardItem SCI) {
        m_SCI = SCI;
        m_labPrice.text = m_SCI.getProice().ToString();
        m_CBI.InitializeCard(m_SCI.getCardEntity());
    }

    public void OnClickCardInfo() {
        m_CardInfo.ShowCardDetails(m_SCI.getCardEntity());
    }

    void OnClickBuy() {
        string PromptInfo = Core.getCore().getLanguage().getText("CONFIRM_BUY_CARD");
        Dialog.ShowDialog(PromptInfo, OnDialogResultConfirmBuy);
    }
}
