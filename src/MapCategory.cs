/*
 * Builds and drives the category tab list of the PVE map menu. Start creates the item list and
 * calls init, which picks normal or elite mode, resets the drag panel, walks the PVE map-category
 * container with a MapCategoryVisitor bound to this list, and then restores the selected tab.
 * AddCategory creates one MapCategoryItem child per call. Setting CurSelectedItem highlights one
 * tab and makes the MapView show its maps. Setting NormalPVE refreshes every tab and notifies
 * m_onPVETypeChange subscribers. The static fields outlive this component, so a later scene load
 * can reopen the same mode and tab.
 */
using UnityEngine;
using System.Collections;

public class MapCategory : MonoBehaviour {
	/// <summary>
	/// Handlers receive true for normal mode and false for elite mode.
	/// </summary>
	public delegate void onPVETypeChange( bool bNormalPVE );

	public MapCategoryItem m_LastEnableItem = null;
	public MapCategoryItem ItemPrefab = null; // 地图按钮预设
	public MapView m_MapView = null;//地图View
	/// <summary>
	/// Holds the selected tab's GameObject name, which AddCategory sets to the category key. Empty
	/// means no tab has been chosen yet.
	/// </summary>
	public static string m_PreCategoryName = string.Empty; //上次的标签
	public static bool m_bPreNormalPVE = true; //上次的PVE类型
	public UILabel m_lbDescription;

	private bool m_bNormal = false; //当前的PVE类型
	public bool NormalPVE 
	{
		get 
		{ 
			return m_bNormal;
		}
		set 
		{
			m_bNormal = value; 
			// Copied to the static so the next init can restore the mode.
			m_bPreNormalPVE = NormalPVE; //PVE类型
			//触发事件
			if ( null != m_onPVETypeChange ) {
				// Tabs are refreshed before handlers run, so handlers see the selection and
				// sprites for the new mode.
				refresh();
				m_onPVETypeChange(m_bNormal);
			}
		}
	}

	private MapCategoryItem m_CurSelectedItem; //当前选择的item
	public MapCategoryItem CurSelectedItem 
	{
		get { return m_CurSelectedItem; }
		set 
		{
			// The old tab is cleared first, so only one tab keeps the active width and colour.
			if ( null != m_CurSelectedItem ) {
				m_CurSelectedItem.Selected = false;
			}
			m_CurSelectedItem = value;
			if ( null != m_CurSelectedItem ) {
				m_CurSelectedItem.Selected = true;

				m_PreCategoryName = m_CurSelectedItem.gameObject.name;

				// m_lbDescription must be assigned whenever a non-null item is selected. Selecting
				// null leaves the previous text in place.
				m_lbDescription.text = m_CurSelectedItem.m_Description; //显示描述

			}
		} 
	}



	void OnBecameVisible () {
	
	}



	/// <summary>
	/// 刷新所有数据
	/// </summary>
	void refresh () {
		// Keeps the last tab that is both enabled and visible. Example: A ok, B ok, C locked gives
		// B. If no tab qualifies, the selection becomes null.
		MapCategoryItem LastEnableItem = null;
		for ( int i = 0; i < m_Items.Count; ++i ) {
			MapCategoryItem item = m_Items[i] as MapCategoryItem;

			//刷新星级显示
			item.RefreshStar();

			//刷新enable
			bool bEnable = item.CheckEnable();

			//刷新visable
			bool bVisible = item.CheckVisible();

			//记录最后一个可以使用的
			if ( bEnable && bVisible ) {
				LastEnableItem = item;
			}
		}

		//选择最后一个可以使用的item
		CurSelectedItem = LastEnableItem;
	}

	private Vector3 m_InitPos;
	private Vector4 m_ClipRange;
	/// <summary>
	/// The start position and clip range are captured once here, so init can restore the scroll
	/// state on every rebuild.
	/// </summary>
	void Awake () {
		m_InitPos = new Vector3();
		m_InitPos = this.gameObject.transform.localPosition;
		m_ClipRange = new Vector4();
		UIPanel DragPanel = this.GetComponent<UIPanel>();
		m_ClipRange = DragPanel.clipRange;
	}

	private ArrayList m_Items;
	// Use this for initialization
	void Start () {
		// The list must exist before init, because the NormalPVE setter's refresh and AddCategory
		// both use it.
		m_Items = new ArrayList();
		init();
	}
	/// <summary>
	/// This flag lets the auto-scroll run once per component lifetime.
	/// </summary>
	bool m_bAutoMove = true;
	// Update is called once per frame
	void Update () {
		//显示的时候自动移动到对应的位置
		if ( m_bAutoMove && null != CurSelectedItem ) {
			UIGrid MapGrid = this.GetComponent<UIGrid>();
			// Waits until the grid has finished the reposition that init requested; otherwise the
			// scroll would target a position before layout.
			if (!MapGrid.repositionNow)
			{
				NGUIHelper.MoveToGridItem( CurSelectedItem.gameObject );
				m_bAutoMove = false;
			}
		}
	}

	public event onPVETypeChange m_onPVETypeChange; //PVE类型改变

	/// <summary>
	/// 初始化菜单
	/// </summary>
	void init () {
		// A load parameter of "1" forces elite mode. Otherwise the first visit uses normal mode,
		// and later visits reuse the remembered mode.
		if (LevelLoading.m_LoadParam == "1")
		{
			NormalPVE = false;
		}
		else if (m_PreCategoryName == string.Empty)
		{
			NormalPVE = true;
		}
		else
		{
			NormalPVE = m_bPreNormalPVE; 
		}
		UIGrid MapGrid = this.GetComponent<UIGrid>();

		EvdeRo.IPVE pPVE = EvdeRo.EvdeRoCore.getCore().getPVE();
		if ( null != pPVE ) {

			UIPanel DragPanel = this.GetComponent<UIPanel>();
			//重置位置
			this.gameObject.transform.localPosition = m_InitPos;
			//重置clipRange
			DragPanel.clipRange = m_ClipRange;

			//重新生成表格
			EvdeRo.IStrKeyValueContainer PVEMapCategory = pPVE.getMapCategory();
			// With no category data, init returns before any tab is selected.
			if ( null == PVEMapCategory ) {
				//无数据
				return ;
			}
			MapCategoryVisitor CategoryVisitor = new MapCategoryVisitor();
			CategoryVisitor.List = this;
			PVEMapCategory.iterator( CategoryVisitor );

			//由于Grid使用的是FixAnchor_At_RunTim重新定位
			MapGrid.Reposition();
			// Asks UIGrid to lay out again; Update waits for this flag to clear.
			MapGrid.repositionNow = true;
		}

		//设置 CurSelectedItem
		{
			// On a first visit, selects the last enabled tab that AddCategory recorded. Otherwise
			// looks up the saved name, which gives null if that tab no longer exists.
			if (m_PreCategoryName == string.Empty)
			{
				CurSelectedItem = m_LastEnableItem;
			}
			else
			{
				CurSelectedItem = getItem(m_PreCategoryName);
			}
		}
	}

	/// <summary>
	/// Linear search by GameObject name; returns the first match, or null.
	/// </summary>
	MapCategoryItem getItem(string Name)
	{
		for (int i = 0; i < m_Items.Count; i++)
		{
			MapCategoryItem Item = m_Items[i] as MapCategoryItem;
			if (Item.gameObject.name == Name)
			{
				return Item;
			}
		}
		return null;
	}
	/// <summary>
	/// 按照给定的信息生成菜单项
	/// </summary>
	public void AddCategory( string Key, EvdeRo.IStrKeyValueContainer Container ) {
		GameObject MapCategory = Instantiate( ItemPrefab.gameObject ) as GameObject;
		if( MapCategory != null ) {
			MapCategory.name = Key;
			MapCategory.transform.parent = this.transform;
			// The grid reposition in init lays out the items afterwards.
			MapCategory.transform.localPosition = new Vector3( 0f, 0f, -2f );
			MapCategory.transform.localScale = new Vector3(1f, 1f, 1f);

			MapCategoryItem MapCategoryScript = MapCategory.GetComponent<MapCategoryItem>();
			MapCategoryScript.m_MapView = m_MapView;
			MapCategoryScript.init( this, Container );			
			// Read right after the item's init, so m_LastEnableItem ends up as the last enabled
			// tab in iteration order.
			if ( MapCategoryScript.m_bEnable ) {
				m_LastEnableItem = MapCategoryScript;
			}
			m_Items.Add( MapCategoryScript );
		}
	}
}
