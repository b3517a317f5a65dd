using UnityEngine;

public class btnShowCardInfo : MonoBehaviour {

    public CardInfoFloatPanel m_CIFP;
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        
	}

    void OnClick()
    {
        // Expects a CardBagItem on this same object; without one, cbi is null.
        CardBagItem cbi = GetComponent<CardBagItem>();
        m_CIFP.ShowCardDetails(cbi.m_CardEntity);        
    }
}
