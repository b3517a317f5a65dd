/*
 * The single-card form of the fly-out. The end-of-clip event added in Start activates m_CBI,
 * skipping it when null, and then deactivates this object so the card item replaces the flying
 * card.
 */
using UnityEngine;

public class CardFlyOut : MonoBehaviour {
    public Animation m_CarmeraAni;
    public string CameraFlyOutAniName;
    public CardBagItem m_CBI;

    // Use this for initialization
    void Start()
    {
        AnimationEvent fly_out = new AnimationEvent();
        fly_out.time = m_CarmeraAni[CameraFlyOutAniName].clip.length;
        fly_out.functionName = "OnFlyOutEnd";
        m_CarmeraAni[CameraFlyOutAniName].clip.AddEvent(fly_out);
    }

    void OnFlyOutEnd()
    {
        if(m_CBI != null)        
            NGUITools.SetActive(m_CBI.gameObject, true);
        NGUITools.SetActive(this.gameObject, false);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
