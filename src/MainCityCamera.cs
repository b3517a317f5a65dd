/*
 * Plays a camera fly-in the first time the main city starts and keeps the main UI hidden until it
 * ends. Later starts skip the flight, enable the anchors and stop the animation.
 */
using UnityEngine;

public class MainCityCamera : MonoBehaviour {
	public UIPanel m_pnlMainUI;
    public Animation m_CarmeraAni;
    public string m_CameraMoveAniName;
	/// <summary>
	/// Static, so it is shared by all instances and stays false after the first Start for the rest
	/// of the run.
	/// </summary>
	static bool m_bFirstRun = true;
			
	// Use this for initialization
	void Start () {
		if(m_bFirstRun)
		{
			NGUITools.SetActive(m_pnlMainUI.gameObject, false);
            
			// An event placed at the clip's full length calls OnCameraMoveEnd when the move
			// finishes, which enables the anchors and shows the panel.
			AnimationEvent animationEvent = new AnimationEvent();
			animationEvent.time = m_CarmeraAni[m_CameraMoveAniName].clip.length;
			animationEvent.functionName = "OnCameraMoveEnd";
			m_CarmeraAni[m_CameraMoveAniName].clip.AddEvent(animationEvent);
			
            m_CarmeraAni.Play(m_CameraMoveAniName);     
			m_bFirstRun = false;
		}
		else
		{
			// Passing true includes inactive children, so anchors on hidden widgets are enabled
			// too.
			UIAnchor[] pAnchors = m_pnlMainUI.GetComponentsInChildren<UIAnchor>(true);
						
			for(int n = 0; n < pAnchors.Length; n++)
			{
				pAnchors[n].enabled = true;
			}	
			
			m_CarmeraAni.Stop();
		}
	}
	
	void OnFinished(ActiveAnimation anim)
	{		
		UIAnchor[] pAnchors = m_pnlMainUI.GetComponentsInChildren<UIAnchor>(true);
						
		for(int n = 0; n < pAnchors.Length; n++)
		{
			pAnchors[n].enabled = true;
		}		
	}
	
	void OnCameraMoveEnd()
	{		
		UIAnchor[] pAnchors = m_pnlMainUI.GetComponentsInChildren<UIAnchor>(true);
						
		for(int n = 0; n < pAnchors.Length; n++)
		{
			pAnchors[n].enabled = true;
		}
		
		NGUITools.SetActive(m_pnlMainUI.gameObject, true);
	}
				
	// Update is called once per frame
	void Update () {
	}
}
