/*
 * When the clip named CameraFlyOutAniName reaches its end, an event added in Start calls
 * OnFlyOutEnd. That method activates every CardBagItem in m_CBIs and then deactivates this fly-out
 * object, so the cards take its place.
 */
using UnityEngine;

public class CardFlyOUtTen : MonoBehaviour {
    public Animation m_CarmeraAni;
    public string CameraFlyOutAniName;
    public CardBagItem[] m_CBIs;
    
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
        for (int i = 0; i < m_CBIs.Length;++i )
        {
            NGUITools.SetActive(m_CBIs[i].gameObject, true);
        }
        NGUITools.SetActive(this.gameObject, false);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
