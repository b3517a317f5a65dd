/*
 * Shows the player's own sale bag as a fixed row of SaleCardItem slots and drives selling a card
 * at a chosen price. Refresh empties every slot, then a visitor walks the bag's container and
 * fills slots 0, 1, 2 and so on in iteration order. A sale goes from a slot's button to the card
 * picker, then to a price dialog, then to the sale bag. The registered listener hides the waiting
 * indicator and refreshes or clears a slot when the result arrives.
 */
using UnityEngine;
using EvdeRo;

public class SaleCardBagListenerForUI : ISaleBagListener {
    public CardShopMySaleCardUI m_UI;
    public override void onAfterSaleBagSell(CCtrlerSaleBag pSaleBag, ECardSaleResult Result, CCtrlerSaleCard pCtrlerSaleCard) {
        Waiting.Hide();
        m_UI.Refresh();

        if (Result != ECardSaleResult.csrOK) {
            string Info = Core.getLanguageText(CardShopUI.StrErrorCode[(int)Result]);
            Hint.ShowHint(Info, false);
        }
    }

    public override void onAfterSaleBagUnsell(CCtrlerSaleBag pSaleBag, ECardSaleResult Result, CCtrlerSaleCard pCtrlerSaleCard) {
        Waiting.Hide();
        // An unsell result clears only the slot holding that card, rather than rebuilding all
        // slots.
        m_UI.RemoveItem(pCtrlerSaleCard);
        if (Result != ECardSaleResult.csrOK) {
            string Info = Core.getLanguageText(CardShopUI.StrErrorCode[(int)Result]);
            Hint.ShowHint(Info, false);
        }
    }
}

/// <summary>
/// Assigns each visited entity to the next slot index. m_Count starts at zero and rises by one per
/// entity, so the bag must not hold more cards than m_SaleCardItems has slots.
/// </summary>
public class SaleCardVisitorForUI : IEntityVisitor {
    public int m_Count;
    public CardShopMySaleCardUI m_UI;
    public override bool onAccept(IEntity pEntity) {
        m_UI.AddSaleCard(pEntity, m_Count);
        m_Count++;
        return true;
    }
}

public class CardShopMySaleCardUI : MonoBehaviour {
    public CardShopSelectCtrler m_CardShopSelectCtrler;
    public SaleCardItem[] m_SaleCardItems;

    CCtrlerSaleBag m_SaleBag;

    private SaleCardBagListenerForUI m_Listener;

    public void RemoveItem(CCtrlerSaleCard pCtrlerSaleCard) {
        for (int i=0; i<m_SaleCardItems.Length; i++) {
            // Matches by unique id. Only the first matching slot is cleared, and nothing happens
            // when no slot holds the card.
            if (m_SaleCardItems[i].m_pCtrlerSaleCard != null && m_SaleCardItems[i].m_pCtrlerSaleCard.getUniqueId().equal(pCtrlerSaleCard.getUniqueId())) {
                m_SaleCardItems[i].SetSaleCard(null);
                return;
            }
        }
    }

    public void AddSaleCard(IEntity pEntity, int Index) {
        CCtrlerSaleCard pSaleCard = EvdeRoCore.getSaleCardCtrler(pEntity);
        m_SaleCardItems[Index].SetSaleCard(pSaleCard);
    }

    public void OnClickBuy() {
        m_CardShopSelectCtrler.Show(true);
    }

    void Start () {
	    
	}
	
	void Update () {
	
	}

    public void Refresh() {
        // Every slot is reset to empty first, so slots whose cards have left the bag show as
        // empty.
        for (int i=0; i<m_SaleCardItems.Length; i++) {
            m_SaleCardItems[i].Init(m_SaleBag);
        }
        SaleCardVisitorForUI Visitor = new SaleCardVisitorForUI();
        Visitor.m_UI = this;
        m_SaleBag.getContainer().iterator(Visitor);
    }

    void OnDestroy() {
        unregisterListener();
    }

    void OnApplicationQuit() {
        unregisterListener();
    }

    void OnDisable() {
        Waiting.Hide();
        unregisterListener();
    }

    public void OnNumberDialogResult(bool bConfirm, float Number) {
        // The card picker must have a selection. Show(true) clears it, so confirming with nothing
        // picked does nothing.
        if (bConfirm && m_CardShopSelectCtrler.m_SelectCardItem != null) {
            IUniqueId CardId = EvdeRoCore.getUniqueId(m_CardShopSelectCtrler.m_SelectCardItem.m_CardEntity);
            // The price from the dialog is truncated to an int, so 12.9 becomes 12.
            ECardSaleResult Result = m_SaleBag.sell(CardId, (int)Number);
            if (Result != ECardSaleResult.csrOK) {
                string Info = Core.getLanguageText(CardShopUI.StrErrorCode[(int)Result]);
                Hint.ShowHint(Info, false);
            } else {
                // Waiting stays up until onAfterSaleBagSell hides it and refreshes the slots.
                Waiting.Show();
            }
        }
    }

    void OnClickCancel() {
        m_CardShopSelectCtrler.Show(false);
    }

    void OnClickConfirm() {
        m_CardShopSelectCtrler.Show(false);
        string Info = Core.getCore().getLanguage().getText("TRADE_INPUT_PIRCE_TITLE");
        DialogInputNumber.ShowDialog(Info, OnNumberDialogResult);
    }

    void OnEnable() {
        registerListener();
        // registerListener runs first because it assigns m_SaleBag, which Refresh reads.
        Refresh();
    }

    void registerListener() {
        if (PlayerInfoHelpler.isValidMyPlayer()) {
            m_SaleBag = EvdeRoCore.getMySaleBagCtrler();
            if (m_Listener == null) {
                m_Listener = new SaleCardBagListenerForUI();
                m_SaleBag.registerListener(m_Listener);
                m_Listener.m_UI = this;
            }        
        }
    }

    void unregisterListener() {
        if (PlayerInfoHelpler.isValidMyPlayer()) {
            m_SaleBag = EvdeRoCore.getMySaleBagCtrler();
            if (m_Listener != null) {
                m_SaleBag.unregisterListener(m_Listener);
                m_Listener = null;
            }        
        }
    }
}
