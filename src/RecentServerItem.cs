/*
 * Shows the recently used server's name and state on the login panel. When clicked, it puts that
 * name into the server label and slides from the server-selection panel back to the login panel.
 */
using UnityEngine;
using EvdeRo;


public class RecentServerItem : MonoBehaviour {
	public UIPanel			pnlLogin;
	public UIPanel			pnlSelectServer;
	
	public UILabel			labServer;
	
	public UILabel			m_labName;
	public UILabel			m_labState;
	
	public string[]			m_StateName;
	public Color[]			m_StateColor;
	
	public RecentServerItem (){
	}
	
	public void				Init( IStrKeyValueContainer Item ){
		m_labName.text = Item.getString( "Name" );
		
		// State indexes both m_StateName and m_StateColor, so both arrays must cover every state
		// value.
		int			state = Item.getInt( "State" );
		// 维护
		m_labState.text = m_StateName[state];
		m_labState.color = m_StateColor[state];
	}
	private void			OnEnable(){
	}
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick(){
		// An entry that was never initialised has no name, so clicks on it are ignored.
		if( string.IsNullOrEmpty( m_labName.text ) ){
			return;
		}
		// labServer receives the name, then the panels swap the same way as after a selection in
		// ServerList.
		labServer.text = m_labName.text;
		
		Animation		a;
		a = pnlLogin.gameObject.GetComponent<Animation>();
		ActiveAnimation.Play( a, "MoveCenter", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable );
		
		a = pnlSelectServer.gameObject.GetComponent<Animation>();
		ActiveAnimation.Play( a, "MoveLeft", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterForward );
	}
}
