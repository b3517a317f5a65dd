/*
 * Shows one gold goods row. Init stores the goods and displays its name and price, and OnClickBuy
 * pays for it through the route chosen by Core.Market.
 */
using UnityEngine;

using EvdeRo;

public class ShopGoldItem : MonoBehaviour
{
	public UILabel m_LabName;
	public UILabel m_LabPrice;
    public EvdeRo.Goods m_Goods;

	void Start ()
    {
	}
	
	void Update () {
	
	}

    void OnClickBuy()
    {
        IShop Shop = EvdeRoCore.getCore().getShop();
        if (Shop == null)
        {
            return;
        }
        // The extra key has the form "userId,goodsId,serverName" and is passed by the 1001 branch.
        string strExKeyID = EvdeRoCore.getCore().getAccount().getUserId() + "," + m_Goods.Id + "," + EvdeRoCore.getCore().getAccount().getServerName();
        switch (Core.Market)
        {
            // Market 0 buys through the shop: a zero return shows Waiting, and any other code
            // shows the text from ShopErrorCode.StrErrorCode.
            case 0:
                int Error = Shop.buy(m_Goods.Id);
                if (Error == 0)
                {
                    Waiting.Show();
                }
                else
                {
                    string HintText = Core.getLanguageText(ShopErrorCode.StrErrorCode[Error]);
                    Hint.ShowHint(HintText);
                }
                break;
            case 1001:
                UCGameSdk.pay(false, m_Goods.Price, UCConfig.serverid, string.Empty, string.Empty, string.Empty, strExKeyID, UCConfig.notifyUrl);
                break;
            case 1002:
                // This branch rebuilds the key without the goods id and passes the same string as
                // two arguments.
                strExKeyID = EvdeRoCore.getCore().getAccount().getUserId() + "," + EvdeRoCore.getCore().getAccount().getServerName();
                ND91SDK.payForGameGold(strExKeyID, m_Goods.Price, strExKeyID);
                break;
            // Any other market value does nothing on click.
            default:
                break;
        }
    }

    public void Init(EvdeRo.Goods G)
    {
        m_Goods = G;

        m_LabName.text = m_Goods.Name;
        m_LabPrice.text = m_Goods.Price.ToString();
    }
}
