/*
 * Lists the card shop's last sale-card query as a grid of MarketItem instances. It keeps a
 * listener registered on the card shop while the panel is enabled. Enabling first draws the cached
 * results, then asks the shop to refresh; the listener calls Refresh again when query results or
 * purchase outcomes arrive. The two filter buttons only open the filter panels, which run their
 * own queries.
 */
using UnityEngine;
using System.Collections;
using EvdeRo;

public class CardShopMarketUI : MonoBehaviour {
    
    public MarketItem m_PFBItem;
    public UIGrid m_MarketGrid;
    public UILabel m_labTax;
    public UIPanel m_pnlTradeFilterQuality, m_pnlTradeFilterComponentName;
    public CardInfoFloatPanel m_CardInfo;


    private CardShopListenerForUI m_Listener;
    /// <summary>
    /// Holds the MarketItem components created by Refresh, so that RemoveAll can destroy them
    /// before the next rebuild.
    /// </summary>
    private ArrayList m_Items;

    public CardShopMarketUI() {
        m_Items = new ArrayList();
    }
	void Start () {
	
	}
	
	void Update () {
	
	}

    void OnClickQualityFilter() {
        NGUITools.SetActive(m_pnlTradeFilterQuality.gameObject, true);
    }

    void OnClickComponentNameFilter() {
        NGUITools.SetActive(m_pnlTradeFilterComponentName.gameObject, true);
    }

    public void Refresh() {
        ICardShop CS = EvdeRoCore.getCore().getCardShop();

        if (CS == null) {
            return;
        }
        // Old rows are removed first, so each Refresh rebuilds the grid from scratch instead of
        // appending to it.
        RemoveAll();

        CSaleCardItems Items = CS.getLastQuerySaleCards();
        if (Items != null) {
            for (int i=0; i<Items.getCount(); i++) {
                GameObject Card = Instantiate(m_PFBItem.gameObject) as GameObject;
                if (Card != null) {
                    Card.transform.parent = m_MarketGrid.transform;
                    Card.transform.localPosition = new Vector3(0, 0, -1);
                    Card.transform.localScale = new Vector3(1, 1, 1);
                    MarketItem Item = Card.GetComponent<MarketItem>();
                    Item.Init(Items.getItem(i));
                    // The object name is the item's index padded to four digits, so names compare
                    // in index order: 7 becomes "0007", which comes before "0012".
                    Card.name = Item.getName();
                    Item.m_CardInfo = m_CardInfo;
                    m_Items.Add(Item);
                }
			}
			// Reposition lays out the new children at once; ResetPosition then scrolls the
			// draggable panel back to its start.
			m_MarketGrid.Reposition();
			UIDraggablePanel Panel = m_MarketGrid.GetComponent<UIDraggablePanel>();
			if (Panel != null) {
				Panel.ResetPosition();
			}
        }
    }

    void OnDestroy() {
        unregisterListener();
    }

    void OnApplicationQuit() {
        unregisterListener();
    }

    void OnDisable() {
        unregisterListener();
        // Hides the waiting indicator so it does not stay up if the panel closes while a buy
        // request is pending.
        Waiting.Hide();
    }

    void OnEnable() {
        registerListener();
        // Refresh draws whatever the shop still holds from the last query. The refresh call below
        // starts a new query, whose result arrives through the listener.
        Refresh();
        ICardShop CS = EvdeRoCore.getCore().getCardShop();
        if (CS != null) {
            CS.refresh();
        }
    }

    void registerListener() {
        if (PlayerInfoHelpler.isValidMyPlayer()) {
            ICardShop pCardShopModule = EvdeRoCore.getCore().getCardShop(); 
            if (m_Listener == null) {
                m_Listener = new CardShopListenerForUI();                
                pCardShopModule.registerListener(m_Listener);
                m_Listener.m_UI = this;
            }        
        }
    }

    void unregisterListener() {
        if (PlayerInfoHelpler.isValidMyPlayer()) {
            ICardShop pCardShopModule = EvdeRoCore.getCore().getCardShop();
            if (m_Listener != null) {
                pCardShopModule.unregisterListener(m_Listener);
                m_Listener = null;
            }        
        }
    }

    public void RemoveAll() {
        // Walks backwards so RemoveAt never shifts an index that is still to be visited.
        // DestroyImmediate removes the objects now rather than at frame end, so the next grid
        // layout does not count them.
        for (int i=m_Items.Count-1; i>-1; i--) {
            MarketItem Item = m_Items[i] as MarketItem;
            Object.DestroyImmediate(Item.gameObject);
            m_Items.RemoveAt(i);
        }
    }
}
