/*
 * Keeps a group of TabPageItem tabs mutually exclusive. Start points each item's activation
 * callback at OnActive and activates only the item at m_DefaultActiveIndex, and OnActive turns
 * every other item off whenever one item activates.
 */
using UnityEngine;

public class TabPage : MonoBehaviour {

    public TabPageItem[] m_PageItems;
    public int m_DefaultActiveIndex;

	// Use this for initialization
	void Start () 
    {
	   
        for (int i = 0; i < m_PageItems.Length; i++ )
        {
            // The callback is assigned before Actived is set, so activating the default item
            // already runs OnActive for the group.
            m_PageItems[i].m_OnActive = OnActive;
            if (m_DefaultActiveIndex == i)
            {
                m_PageItems[i].Actived = true;
            }else
            {
                m_PageItems[i].Actived = false;
            }

        }
	}


    /// <summary>
    /// Items are matched by reference. Switching the others off does not call back here, because
    /// the item invokes its callback only on activation.
    /// </summary>
    public void OnActive(TabPageItem TPI)
    {

        for (int i = 0; i < m_PageItems.Length; i++)
        {
            if (m_PageItems[i] != TPI)
            {
                m_PageItems[i].Actived = false;
            }
        }
    }


	// Update is called once per frame
	void Update () 
    {
	
	}
}
