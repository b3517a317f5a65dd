/*
 * A shop screen that refreshes the gold and other-goods lists and keeps one listener on the shop
 * while enabled. On a successful buy, the listener reloads the goods list, rebuilds both lists and
 * shows a success hint. Not enough gold opens the payment dialog, and any other code shows a
 * localized error. Platform purchase notices show a hint with the quantity bought.
 */
using EvdeRo;
using UnityEngine;

public class ShopListenerForUI : IShopListener {
    public ShopUI m_UI;

    public override void onBuy(IShop pShop, int ErrorCode, int GoodsId) {
        // Hides the indicator that was shown when the buy request was sent.
        Waiting.Hide();
        if (ErrorCode == EvdeRoCore.Shop_ErrorCode_GoldNotEnough) {
            DialogPayMoney.ShowDialog();
        } else if (ErrorCode == EvdeRoCore.Shop_ErrorCode_Success) {
            IGoodsList GoodsList = pShop.getGoodsList();
            IShop Shop = EvdeRoCore.getCore().getShop();
            if (Shop != null) {
                //--必须要更新库存
                Shop.updateGoodsList();
            }
            m_UI.Refresh();

            string Info = Core.getLanguageText(ShopErrorCode.StrBuyOK);
            Hint.ShowHint(Info, false);
        } else {
            string Info = Core.getLanguageText(ShopErrorCode.StrErrorCode[ErrorCode]);
            Hint.ShowHint(Info, false);
        }
    }

    public override void onNotifyBuyByPlatform(IShop pShop, int GoodsId) {
        IGoodsList GoodsList = pShop.getGoodsList();
        Goods G = GoodsList.getItemById(GoodsId);

        string Hint_Info = Core.getCore().getLanguage().getText("Shop_BUY_GOLD_NOTIFY");
        // The notice text is formatted with the goods' Quantity as {0}.
        Hint_Info = string.Format(Hint_Info, G.Quantity);
        Hint.ShowHint(Hint_Info, false);
    }
}

public class ShopUI : MonoBehaviour
{
    public ShopGlodUI m_GlodUI;
    public ShopOtherUI m_OtherUI;
    ShopListenerForUI m_Listener;

    public void Refresh()
    {
        m_GlodUI.Refresh();
        m_OtherUI.Refresh();
    }

    /// <summary>
    /// Start reloads the goods list and rebuilds both lists. OnEnable runs before Start, so the
    /// first OnEnable has already refreshed from the data held before this reload.
    /// </summary>
    void Start()
    {
        IShop Shop = EvdeRoCore.getCore().getShop();
        if (Shop != null)
        {
            Shop.updateGoodsList();
            m_OtherUI.Refresh();
            m_GlodUI.Refresh();
        }
        RegisterListener();
    }

    public void Open()
    {
        NGUIHelper.SwipingShow(gameObject);
    }

    void OnClickReturn()
    {
        NGUIHelper.SwipingClose(gameObject);
    }

    void Update()
    {

    }

    void OnDisable()
    {
        UnregisterListener();
    }

    void OnEnable()
    {
        // Both OnEnable and Start register, but the null check keeps a single listener.
        RegisterListener();
        Refresh();
    }

    void OnApplicationQuit()
    {
        UnregisterListener();
    }

    void OnDestroy()
    {
        UnregisterListener();
    }

    void RegisterListener()
    {
        IShop Shop = EvdeRoCore.getCore().getShop();
        if (Shop == null)
        {
            return;
        }
        if (m_Listener == null)
        {
            m_Listener = new ShopListenerForUI();
            Shop.registerListener(m_Listener);
            // m_UI is set right after registration and is what the listener's callbacks refresh.
            m_Listener.m_UI = this;
        }
    }

    void UnregisterListener()
    {
        IShop Shop = EvdeRoCore.getCore().getShop();
        if (Shop == null)
        {
            return;
        }
        if (m_Listener != null)
        {
            Shop.unregisterListener(m_Listener);
            m_Listener = null;
        }
    }
}
