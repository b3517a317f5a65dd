using UnityEngine;

/// <summary>
/// One gallery cell. A tap opens the float panel for the card currently assigned to this cell.
/// </summary>
public class GuideImageItem : MonoBehaviour {

    public CardBagItem m_CBI;
    public CardInfoFloatPanel m_GuideCardInfo;

	// Use this for initialization
	void Start () 
    {
	
	}

	// Update is called once per frame
	void Update () 
    {
	
	}

    void OnClick()
    {
        m_GuideCardInfo.ShowCardByName(m_CBI.CardName);
    }
}
