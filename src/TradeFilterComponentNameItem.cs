/*
 * One button of the component name filter; clicking it passes its component name to the owning
 * panel.
 */
using UnityEngine;

public class TradeFilterComponentNameItem : MonoBehaviour {

    public TradeFilterComponentName m_TFCN;
    public UILabel m_LabName;
    public string m_ComponentName;
	void Start () {
	
	}
	
	void Update () {
	
	}

    public void Init(string Name, TradeFilterComponentName TFCN) {
        // A line "abc,Abc" gives the query name "abc" and the label "Abc".
        string[] Desc = Name.Split(',');
        m_ComponentName = Desc[0];
        m_LabName.text = Desc[1];
        m_TFCN = TFCN;
    }

    void OnClick() {
        m_TFCN.Refresh(m_ComponentName);
    }
}
