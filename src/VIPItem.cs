/*
 * One VIP level entry that switches between a normal and an active background and reports
 * activation through m_OnActive.
 */
using UnityEngine;
using EvdeRo;

public class VIPItem : MonoBehaviour
{
    public delegate void OnActive(VIPItem VLI);

    public UILabel m_labName;
    public UISprite m_spNormalBG, m_spActiveBG;
    public OnActive m_OnActive;

    public VIPLevelItem m_VLI;

    bool m_Actived;

    public void Init(VIPLevelItem VLI)
    {
       m_VLI = VLI;
       m_labName.text = VLI.Name;
    }

    public bool Actived
    {
        set
        {
            m_Actived = value;
            // Only setting true calls m_OnActive, so the owner can clear other items with false
            // without recursion. Setting true again calls it again.
            if (m_Actived && m_OnActive != null)
            {
                m_OnActive(this);
            }
            NGUITools.SetActive(m_spNormalBG.gameObject, !m_Actived);
            NGUITools.SetActive(m_spActiveBG.gameObject, m_Actived);
        }

        get
        {
            return m_Actived;
        }
    }

    void Start()
    {

    }

    void OnClick()
    {
        Actived = true;
    }

    

    void Update()
    {

    }
}
