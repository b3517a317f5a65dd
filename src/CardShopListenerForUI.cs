/*
 * Receives card shop callbacks for the market screen. Each callback hides the waiting indicator
 * and rebuilds m_UI. A failed purchase also shows a localized hint chosen by the result code.
 */
using UnityEngine;
using EvdeRo;

public class CardShopListenerForUI : ICardShopListener {
    public CardShopMarketUI m_UI;
    
    public override void onQueryResult(ICardShop pCardShop, int Quality, string ComponentName, int UserId) {
        Waiting.Hide();
        m_UI.Refresh();
    }

    public override void onAfterBuyCardSuccess(ICardShop pCardShop, IEntity pCard) {
        Waiting.Hide();
        m_UI.Refresh();
    }

    public override void onAfterBuyCardFail(ICardShop pCardShop, ECardSaleResult Result) {
        Waiting.Hide();
        m_UI.Refresh();
        // The text key is looked up by the result's integer value in CardShopUI.StrErrorCode.
        if (Result != ECardSaleResult.csrOK) {
            string Info = Core.getLanguageText(CardShopUI.StrErrorCode[(int)Result]);
            Hint.ShowHint(Info, false);
        }
    }
}
