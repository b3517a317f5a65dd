/*
 * Runs the normal tab button, the mirror of btnElite: it is active while normal mode is on and
 * follows MapCategory's change event.
 */
using UnityEngine;

public class btnNormal : MonoBehaviour {
	public MapCategory m_MapCategory;

	public UISprite m_BG = null;
	public string m_BGNormalName;
	public string m_BGActiveName;

	private bool m_bCheck = false;
	public bool Check
	{
		get {
			return m_bCheck;
		}
		set {
			m_bCheck = value;
			if ( m_bCheck ) {
				m_BG.spriteName = m_BGActiveName;
			} else {
				m_BG.spriteName = m_BGNormalName;
			}
		}
	}

	public void onPVETypeChange( bool bNormalPVE )
	{
		Check = bNormalPVE;
	}
	// Use this for initialization
	void Start () {
		// The initial state comes from the static remembered mode.
		Check =  MapCategory.m_bPreNormalPVE;
		
		if ( null != m_MapCategory ) {
			// The NormalPVE setter refreshes and notifies only while such handlers are subscribed.
			m_MapCategory.m_onPVETypeChange += new MapCategory.onPVETypeChange( this.onPVETypeChange );
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		// Normal mode has no open check.
		m_MapCategory.NormalPVE = true;
	}
}
