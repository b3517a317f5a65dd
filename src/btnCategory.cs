/*
 * A category button in ServerCategoryList. Clicking it loads that category's servers into List and
 * highlights this button, while the list removes the highlight from the rest.
 */
using UnityEngine;

// 服务器分类
public class btnCategory : MonoBehaviour {
	public ServerCategoryList		m_CategoryList;
	public ServerList		List;
	public string			Category;
	
	public UILabel			m_labName;
	public UISprite			m_BG;
	public UISprite			m_CheckBG;
	
	private bool			m_bActive;
	
	public btnCategory (){
	}
	public bool GetActive(){
		return m_bActive;
	}
	/// <summary>
	/// Shows the check background when active and the normal one otherwise. Only activation
	/// notifies m_CategoryList. The list then deactivates the others, which does not recurse
	/// because they are set to false.
	/// </summary>
	public void SetActive( bool bActive ){
		m_bActive = bActive;
		NGUITools.SetActive( m_CheckBG.gameObject, m_bActive );
		NGUITools.SetActive( m_BG.gameObject, !m_bActive );
		if( m_bActive )
			m_CategoryList.Active( this );
	}	
	public void Init( string Name ){
		m_labName.text = Name;
		Category = Name;
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// List may be null, in which case only the highlight changes.
	/// </summary>
	void OnClick(){
		if( List != null )
			List.refresh( Category );
		
		SetActive( true );
	}
}
