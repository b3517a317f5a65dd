/*
 * One clickable server entry in ServerList. It shows a server's name and a state label whose text
 * and colour come from parallel arrays indexed by the server's State.
 */
using UnityEngine;
using EvdeRo;

public class ServerItem : MonoBehaviour {

	public UILabel			m_labName;
	public UILabel			m_labState;
	
	public string[]			m_StateName;
	public Color[]			m_StateColor;
	
	public ServerList		List;
	
	public string			ServerName;
	
	private bool			m_Selected;
	
	public ServerItem (){
	}
	// Use this for initialization
	void Start () {
	}
		
	public void				Init( IStrKeyValueContainer Item ){
		ServerName = Item.getString( "Name" );
		m_labName.text = ServerName;
		
		// state must be a valid index into both m_StateName and m_StateColor.
		int			state = Item.getInt( "State" );
		// 维护
		m_labState.text = m_StateName[state];
		m_labState.color = m_StateColor[state];
	}
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Clicking an unselected item selects it through List, and clicking the selected one clears
	/// the selection. The Selected flag itself is set only by ServerList's CurSelectedItem setter.
	/// </summary>
	void OnClick(){
		if( !m_Selected )
			List.CurSelectedItem = this;
		else
			List.CurSelectedItem = null;
	}
	
	public bool				Selected{
		get{ return m_Selected; }
		set{ m_Selected = value; }
	}
}
