/*
 * A selectable guide entry holding a name label and its text. Setting Actived swaps the normal and
 * active backgrounds, and only when set true it calls m_OnActive so the owner can deselect the
 * others.
 */
using UnityEngine;
using EvdeRo;

public class GuideItem : MonoBehaviour 
{
    public UILabel m_labName;

    public string m_Text;

    public UISprite m_spNormalBG;
    public UISprite m_spActiveBG;

    public delegate void OnActive(GuideItem TPI);
    public OnActive m_OnActive;

    private bool m_Actived = false;
    public void Init(string Name, string Text)
    {
        m_labName.text = Name;
        m_Text = Text;
    }

    public bool Actived
    {
        get
        {
            return m_Actived;
        }
        set
        {
            m_Actived = value;
            // Setting false never raises the callback, which lets the owner clear other items
            // without re-entering its handler.
            if (m_Actived)
            {
                if (m_OnActive != null)
                {
                    m_OnActive(this);
                }                
            }

            NGUITools.SetActive(m_spNormalBG.gameObject, !m_Actived);
            NGUITools.SetActive(m_spActiveBG.gameObject, m_Actived);
        }
    }

    //UI点击事件
    private void OnClick()
    {
        Actived = true;       
    }

    // Use this for initialization
    void Start () 
    {
	    	
	}

	// Update is called once per frame
	void Update () 
    {
	
	}
}
