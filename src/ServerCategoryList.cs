/*
 * Builds the server category buttons. ServerCategoryItemVisitor clones the btnCategory prefab once
 * per top-level key of the core server list. ServerCategoryList tracks the buttons, keeps at most
 * one highlighted through Active, and fills the linked ServerList with the recommended category.
 * Every enable rebuilds all buttons. The first frame after the grid has repositioned scrolls once
 * to the recommended category.
 */
using UnityEngine;
using System.Collections;
using EvdeRo;

public class ServerCategoryItemVisitor : IStrKeyValueContainerVisitor{
	public ServerCategoryList		List;
	public ServerCategoryItemVisitor(){
	}
	/// <summary>
	/// Returns true for every entry, so each category gets a button.
	/// </summary>
	public override bool OnAccept(string Key, IStrKeyValueContainer Value ){
		GameObject		go = Object.Instantiate( List.m_PFBItem.gameObject ) as GameObject;
		if( go != null ){
			go.name = Key;
			go.transform.parent = List.transform;
			go.transform.localPosition = new Vector3( 0, 0, -1 );
			go.transform.localScale = new Vector3( 1, 1, 1 );
			
			btnCategory		category = go.GetComponent<btnCategory>();
			category.Init( Key );
			category.List = List.m_ServerList;
			
			// SetActive(false) does not call back into the list, so it works before m_CategoryList
			// is set; SetActive(true) would need it.
			category.SetActive( false );
			
			category.m_CategoryList = List;
			List.m_ServerCategoryList.Add( category );
		}
		return true;
	}
}
// 服务器分类列表
public class ServerCategoryList : MonoBehaviour {
	public ServerList		m_ServerList;
	public btnCategory		m_PFBItem;
	
	public ArrayList		m_ServerCategoryList;
	
	private bool			m_bAutoMove = true;
	private ServerCategoryList (){
		m_ServerCategoryList = new ArrayList();
	}
	
	/// <summary>
	/// Deactivates every category whose label differs from Category's. Matching is by label text,
	/// so two categories with the same name would both stay active.
	/// </summary>
	public void				Active( btnCategory Category ){
		for( int Count = m_ServerCategoryList.Count-1; Count > -1; Count-- ){
			btnCategory		category = m_ServerCategoryList[Count]  as btnCategory;
			if( category.m_labName.text != Category.m_labName.text ){
				category.SetActive( false );
			}
		}
	}
	// Use this for initialization
	void Start () {
	}
	private void Refresh(){
		
		// Old buttons are destroyed immediately so they are gone before the new set is added to
		// the grid.
		for( int Count = m_ServerCategoryList.Count-1; Count > -1; Count-- ){
			GameObject.DestroyImmediate( (m_ServerCategoryList[Count] as btnCategory).gameObject );
		}
		m_ServerCategoryList.Clear();
		ServerCategoryItemVisitor		SCIV = new ServerCategoryItemVisitor();
		SCIV.List = this;
		EvdeRoCore.getCore().getServerList().iterator( SCIV );
		// 推荐分类
		IRedirect		redirect = EvdeRoCore.getCore().getRedirect();
		// The server list shows the recommended category's servers, and that category's button is
		// highlighted to match.
		m_ServerList.refresh( redirect.getRecommendServerCategory() );
		
		UIGrid		grid = GetComponent<UIGrid>();
		grid.repositionNow = true;
		
		btnCategory		category = GetCategory( EvdeRoCore.getCore().getRedirect().getRecommendServerCategory() );
		category.SetActive( true );
	}
	// 得到指定的默认分类
	private btnCategory			GetCategory( string Category ){
		for( int Count = m_ServerCategoryList.Count-1; Count > -1; --Count ){
			btnCategory		category = m_ServerCategoryList[Count] as btnCategory;
			if( category.m_labName.text == Category ){
				return category;
			}
		}
		return null;
	}
	void Update () {
		// Waits until UIGrid has finished repositioning, which is when repositionNow is false
		// again, so the scroll targets the final layout. m_bAutoMove is never set back to true, so
		// this happens once per component, not once per enable.
		if( m_bAutoMove && !GetComponent<UIGrid>().repositionNow ){
			// 得到推荐服务器分类
			btnCategory		category = GetCategory( EvdeRoCore.getCore().getRedirect().getRecommendServerCategory() );
			if( category != null ){
				NGUIHelper.MoveToGridItem( category.gameObject );
			}
			
			m_bAutoMove = false;
		}
	}
	private void OnEnable(){
		Refresh();
	}
}
