/*
 * Toggles a checked flag on each click and mirrors it in the check sprite. It tells
 * m_OnCheckChange on every assignment, even one that leaves the value unchanged.
 */
using UnityEngine;

public class CheckBox : MonoBehaviour {

    public UISprite m_spNormalBG = null;
    public UISprite m_spCheckBG = null;

    public delegate void OnCheckChange(CheckBox CB,bool bChecked);

    public OnCheckChange m_OnCheckChange = null;

    private bool m_Checked = true;

    public bool Checked
    {
        get 
        {
            return m_Checked;
        }

        set
        {
            m_Checked = value;
            if (m_OnCheckChange != null)
            {
                m_OnCheckChange(this, m_Checked);
            }
            NGUITools.SetActive(m_spCheckBG.gameObject, m_Checked);
        }
    }
    
    void OnClick()
    {
        Checked = !Checked;
    }

	// Use this for initialization
	void Start () 
    {
        // Reapplies the initial true value, so the check sprite is shown and the callback fires
        // once at startup.
        Checked = m_Checked;
	}
	
	// Update is called once per frame
	void Update () 
    {

	}
}
