/*
 * One non-gold goods row in the shop: it shows name, price and remaining purchases, asks for
 * confirmation, and sends the buy request. A request that returns 0 only shows the waiting
 * indicator, and the shop listener in ShopUI handles the final result. Not enough gold opens the
 * payment dialog instead of a hint.
 */
using EvdeRo;
using UnityEngine;

public class ShopOtherItem : MonoBehaviour {
    public UILabel m_LabName;
    public UILabel m_LabPrice;
    public UILabel m_LabRest;
    public UILabel m_LabRestText;

    public Color m_DisableColor;
    public string m_Hint;
    public Goods m_Goods;


    void Start() {

    }

    void Update() {

    }

    void OnClickBuy() {
        // When CanBuy is false, the remaining-purchase error is shown without contacting the shop.
        if (m_Goods.CanBuy) {
            IShop Shop = EvdeRoCore.getCore().getShop();
            if (Shop == null) {
                return;
            }        
            // m_Hint is a format string with the price as {0} and the name as {1}.
            string Message = string.Format(m_Hint, m_Goods.Price, m_Goods.Name);
            Dialog.ShowDialog(Message, OnDialogResult);
        } else {
            string Info = Core.getLanguageText(ShopErrorCode.StrErrorCode[EvdeRoCore.Shop_ErrorCode_RemainderBuyTimesNotEnough]);
            Hint.ShowHint(Info, false);
        }
    }

    public void Init(Goods G) {
        m_Goods = G;
        m_LabName.text = m_Goods.Name;
        m_LabPrice.text = m_Goods.Price.ToString();
        // A negative count hides both remaining-purchase labels; zero or more shows the number.
        if (m_Goods.RemainderBuyTimes < 0) {
            NGUITools.SetActive(m_LabRest.gameObject, false);
            NGUITools.SetActive(m_LabRestText.gameObject, false);
        } else {
            NGUITools.SetActive(m_LabRestText.gameObject, true);
            NGUITools.SetActive(m_LabRest.gameObject, true);
            m_LabRest.text = m_Goods.RemainderBuyTimes.ToString();
        }
        // Overrides the plain price set above, so a price of 50 reads "X 50".
        m_LabPrice.text = "X " + m_Goods.Price.ToString();
    }

    public void OnDialogResult(bool bConfirm) {
        if (bConfirm) {
            IShop Shop = EvdeRoCore.getCore().getShop();
            if (Shop == null) {
                return;
            }
            int ErrorCode = Shop.buy(m_Goods.Id);
            if (ErrorCode == EvdeRoCore.Shop_ErrorCode_GoldNotEnough) {
                DialogPayMoney.ShowDialog();
            } else if (ErrorCode != 0) {
                string Info = Core.getLanguageText(ShopErrorCode.StrErrorCode[ErrorCode]);
                Hint.ShowHint(Info, false);
            } else {
                Waiting.Show();
            }
        }
    }
}
