/*
 * Filter panel for the card market. Each filter button asks the card shop to query sale cards with
 * its own constant as the first argument (-1 for the all button), then refreshes the market UI and
 * hides the panel. The close button only hides the panel.
 */
using UnityEngine;

public class TradeFilterQuality : MonoBehaviour
{
	public CardShopMarketUI m_MarketUI;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnClickClose()
	{
		NGUITools.SetActive(this.gameObject, false);
	}

	void OnClickGlod()
	{
		EvdeRo.EvdeRoCore.getCore().getCardShop().querySaleCard(4, string.Empty, 0);
		m_MarketUI.Refresh();
		NGUITools.SetActive(this.gameObject, false);
	}

	void OnClickGreen()
	{
		EvdeRo.EvdeRoCore.getCore().getCardShop().querySaleCard(1, string.Empty, 0);
		m_MarketUI.Refresh();
		NGUITools.SetActive(this.gameObject, false);
	}

	void OnClickPurple()
	{
		EvdeRo.EvdeRoCore.getCore().getCardShop().querySaleCard(3, string.Empty, 0);
		m_MarketUI.Refresh();
		NGUITools.SetActive(this.gameObject, false);
	}

	void OnClickBlue()
	{
		EvdeRo.EvdeRoCore.getCore().getCardShop().querySaleCard(2, string.Empty, 0);
		m_MarketUI.Refresh();
		NGUITools.SetActive(this.gameObject, false);
	}

	void OnClickAll()
	{
		EvdeRo.EvdeRoCore.getCore().getCardShop().querySaleCard(-1, string.Empty, 0);
		m_MarketUI.Refresh();
		NGUITools.SetActive(this.gameObject, false);
	}
}
