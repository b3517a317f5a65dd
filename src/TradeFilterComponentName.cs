/*
 * A filter panel listing component names from a text asset, one button per line. Picking one runs
 * a card shop query for that name, redraws the market and closes the panel.
 */
using UnityEngine;
using EvdeRo;

public class TradeFilterComponentName : MonoBehaviour {
    public UIGrid m_pnlGrid;
    public TextAsset m_ComponentNameText;
    private string[] m_Names;

    public TradeFilterComponentNameItem m_PFBItem;
    public CardShopMarketUI m_MarketUI;

    public void Refresh(string ComponentName) {
        EvdeRoCore.getCore().getCardShop().querySaleCard(-1, ComponentName, 0);
        // The market is redrawn at once from the cached results. The query's answer arrives later
        // through the market's listener, which redraws it again.
        m_MarketUI.Refresh();
        NGUITools.SetActive(this.gameObject, false);
    }

    void Start () {
	    // Each line must contain a comma, because TradeFilterComponentNameItem.Init reads the
	    // second field.
	    m_Names = m_ComponentNameText.text.Split('\n');
        for (int i=0; i<m_Names.Length; i++) {
            GameObject Btn = Instantiate(m_PFBItem.gameObject) as GameObject;
            if (Btn != null) {
                Btn.transform.parent = m_pnlGrid.transform;
                Btn.transform.localPosition = new Vector3(0, 0, -1);
                Btn.transform.localScale = new Vector3(1, 1, 1);

                TradeFilterComponentNameItem CNI = Btn.GetComponent<TradeFilterComponentNameItem>();
                CNI.Init(m_Names[i],this);
            }
        }
    }
	
	void Update () 
    {
	
	}

    void OnClickClose() 
    {
        NGUITools.SetActive(this.gameObject, false);
    }
}
