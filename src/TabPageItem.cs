/*
 * A single tab whose Actived flag swaps its normal and active background sprites and shows its
 * panel only while active. A click activates the tab and notifies its owner through m_OnActive.
 */
using UnityEngine;

public class TabPageItem : MonoBehaviour {

     public UIPanel m_Panel;
     public UISprite m_spNormalBG;
     public UISprite m_spActiveBG;

     public OnActive m_OnActive;

     private bool m_Actived;

     public bool Actived
     {
         get
         {
             return m_Actived;
         }
         set
         {
             m_Actived = value;
             // The callback runs before the visuals are swapped and only on activation. Setting
             // true again notifies the owner again, because the new value is not compared with the
             // old one.
             if (m_Actived && m_OnActive != null)
                 m_OnActive(this);
             // The panel and both sprites have to be assigned, since each one is dereferenced
             // here.
             NGUITools.SetActive(m_spNormalBG.gameObject, !m_Actived);
             NGUITools.SetActive(m_spActiveBG.gameObject, m_Actived);
             NGUITools.SetActive(m_Panel.gameObject, m_Actived);

         }
     }

     /// <summary>
     /// Clicking a tab that is already active still reruns the setter and the callback.
     /// </summary>
     void OnClick()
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

    public delegate void OnActive(TabPageItem TPI);
}
