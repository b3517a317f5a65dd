/*
 * Runs the elite tab button. Its sprite shows whether elite mode is active, starting from the
 * static remembered mode and then following MapCategory's change event. A click switches to elite
 * mode only when the "PVEElite" function is open; otherwise it shows that function's hint.
 */
using UnityEngine;

public class btnElite : MonoBehaviour {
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
		Check = !bNormalPVE;
	}
	// Use this for initialization
	void Start () {
		// The initial state comes from the static, since no change event has fired yet.
		Check =  !MapCategory.m_bPreNormalPVE;
		
		if ( null != m_MapCategory ) {
			// Subscribing also lets the NormalPVE setter run its tab refresh.
			m_MapCategory.m_onPVETypeChange += new MapCategory.onPVETypeChange( this.onPVETypeChange );
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick()
	{
		// The "PVEElite" open check gates the mode switch.
		if (Core.getCore().getFunctionOpenLevel().IsOpened("PVEElite"))
			m_MapCategory.NormalPVE = false;
		else
			Hint.ShowHint(Core.getCore().getFunctionOpenLevel().GetHint("PVEElite"), false);
	}
}
