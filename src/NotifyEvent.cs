/*
 * Displays a count badge and replays an attention clip on a timer. PlayerInfo sets m_Count, and
 * each frame the label shows it capped at "99". The label and background hide when the count is
 * zero.
 */
using UnityEngine;
using EvdeRo;
public class NotifyEvent : MonoBehaviour {
	public UILabel m_labCount;
	public UISprite m_spBG;
	public GameObject m_Animation;
	public int m_Count;
	public float m_AnimationInterval = 5.0f;
	float m_AnimatRestTime = 5.0f;
	float m_AniCur;
	float m_AniLength = 1.0f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (m_Count > 99)
		{
			m_labCount.text = "99";
		}
		else
		{
			m_labCount.text = m_Count.ToString();
		}
		if (m_Count == 0)
		{
			NGUITools.SetActive(m_labCount.gameObject,false);	
			NGUITools.SetActive(m_spBG.gameObject, false);
		}
		else
		{
			NGUITools.SetActive(m_labCount.gameObject,true);	
			NGUITools.SetActive(m_spBG.gameObject, true);
		}
		// The timer starts at five seconds and then resets to m_AnimationInterval; the clip
		// replays whatever the count is.
		m_AnimatRestTime -= Time.deltaTime;
		if (m_AnimatRestTime < 0)
		{
			m_AnimatRestTime = m_AnimationInterval;
			Animation ani = m_Animation.GetComponent<Animation>();
			ActiveAnimation.Play(ani, "NotifyEvent", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DoNotDisable);
		}
		
	}
}
