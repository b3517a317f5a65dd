/*
 * Displays the servers of one category as clones of ItemPrefab and tracks the selected one.
 * refresh rebuilds the items from the core server list's group for that category, with
 * ServerItemVisitor calling AddItem for each server. Choosing an item through CurSelectedItem
 * writes its name to labServer and slides back to the login panel. As in ServerCategoryList, the
 * first frame after the grid repositions scrolls once to the recommended zone.
 */
using UnityEngine;
using System.Collections;
using EvdeRo;

public class ServerList : MonoBehaviour {
	public UIPanel			pnlLogin;
	public UIPanel			pnlSelectServer;
	
	// 服务器名字
	public UILabel			labServer;
	public ServerItem		ItemPrefab;
	public ArrayList		m_Items;
	
	private ServerItem		m_CurSelectedItem;
	private bool			m_bAutoMove = true;
	
	public ServerList (){
		m_Items = new ArrayList();
	}
	
	public void				AddItem( string Key, IStrKeyValueContainer Value ){
		GameObject		go = Object.Instantiate( ItemPrefab.gameObject ) as GameObject;
		if( go != null ){
			go.transform.parent = transform;
			go.transform.localPosition = new Vector3( 0, 0, 0 );
			go.transform.localScale = new Vector3( 1, 1, 1 );
			
			ServerItem		item = go.GetComponent<ServerItem>();
			// The item needs List so that its OnClick can change this list's selection.
			item.List = this;
			
			item.Init( Value );
			go.name = Key;
			
			// 加入
			m_Items.Add( item );
		}		
	}
	// Use this for initialization
	void Awake () {
	}
	void Start () {
	}
	void Update(){
		// Runs once, after the grid layout settles; m_bAutoMove is never reset.
		if( m_bAutoMove && !GetComponent<UIGrid>().repositionNow ){
			// 得到推荐服务器
			ServerItem		item = getServerItem( EvdeRoCore.getCore().getRedirect().getRecommendServerZone() );
			if( item != null ){
				NGUIHelper.MoveToGridItem( item.gameObject );
			}
			
			m_bAutoMove = false;
		}
	}
	/// <summary>
	/// Matches by displayed label text and returns the first hit, or null.
	/// </summary>
	private ServerItem		getServerItem( string ServerName ){
		for( int Count = 0; Count < m_Items.Count; Count++ ){
			ServerItem		item = m_Items[Count] as ServerItem;
			if( item.m_labName.text == ServerName ){
				return item;
			}
		}
		return null;
	}
	public void			refresh( string Category ){
		
		UIGrid		grid = GetComponent<UIGrid>();
		IStrKeyValueContainer		group = EvdeRoCore.getCore().getServerList().getStrContainer( Category );
		// An unknown category leaves the current items and selection untouched.
		if( group == null )
			return;
		
		for( int Count = m_Items.Count-1; Count > -1; Count-- ){
			GameObject.DestroyImmediate( (m_Items[Count] as ServerItem).gameObject );
		}
		
		m_Items.Clear();
		
		ServerItemVisitor		SIV = new ServerItemVisitor();
		SIV.List = this;
		group.iterator( SIV );
		
		grid.repositionNow = true;
		
		// The rebuilt list starts with nothing selected.
		CurSelectedItem = null;

		
	}
	
	public ServerItem			CurSelectedItem{
		get{ return m_CurSelectedItem; }
		// Deselects the previous item first, so at most one item has Selected true. Setting null
		// only deselects. A non-null item also updates labServer when it is assigned, and slides
		// the login panel in and the selection panel out.
		set{
			if( m_CurSelectedItem != null ){
				m_CurSelectedItem.Selected = false;
			}
			
			m_CurSelectedItem = value;
			
			if( m_CurSelectedItem != null ){
				m_CurSelectedItem.Selected = true;
				
				if( labServer != null ){
					labServer.text = m_CurSelectedItem.ServerName;
					Animation		a;
					a = pnlLogin.gameObject.GetComponent<Animation>();
					ActiveAnimation.Play( a, "MoveCenter", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable );
					
					a = pnlSelectServer.gameObject.GetComponent<Animation>();
					ActiveAnimation.Play( a, "MoveLeft", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterForward );
				}
			}
		}
	}
}
