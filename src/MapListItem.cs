/*
 * Represents one category tab, with MapVisitorForStar summing the stars of the tab's maps. init
 * stores the category container and caches the player's PlayerBaseInfo controller. It reads the
 * level and index, then applies enablement, visibility, description and stars. CheckEnable and
 * CheckVisible compare the tab with the player's level and with PVE or PVEElite progress,
 * depending on the parent's mode. Clicking routes through MapCategory.CurSelectedItem, whose
 * setter drives Selected here. Selecting widens the background and rebuilds the MapView with this
 * category's maps.
 */
using UnityEngine;

/// <summary>
/// Each visited value is a map key. The visitor looks up that map's Index and adds the map's normal
/// and elite stars.
/// </summary>
public class MapVisitorForStar : EvdeRo.IStrKeyValueContainerVisitor
{
	public int m_MapCount = 0;
	public int m_NormalStartCount = 0;
	public int m_EliteStartCount = 0;
	public override bool OnAccept( string Key, string Value )
	{
		// Every map is counted, even one without an evaluation, so the maximum is always three
		// stars per map.
		m_MapCount++;

		EvdeRo.IStrKeyValueContainer MapItemContainer = EvdeRo.EvdeRoCore.getCore().getPVE().getMapList().getStrContainer( Value );
		int nIndex = MapItemContainer.getUShort( "Index" ) ;
		
		//查询当前评价
		EvdeRo.IStrKeyValueContainer Evaluation = EvdeRo.EvdeRoCore.getCore().getPVE().getCurEvaluation().getStrContainer(nIndex);
		if (null != Evaluation)
		{
			m_NormalStartCount += Evaluation.getUShort( "NormalStar"  );
			m_EliteStartCount += Evaluation.getUShort( "EliteStar" );
		}

		return true;
	}
}

public class MapCategoryItem : MonoBehaviour {
	public MapView m_MapView = null;
	public UILabel labName = null;
	public UILabel labStar = null;
	public Color m_CheckColor;			//选择区标签颜色
	public Color m_DisableColor;		//地图不可以进入颜色
	public Color m_NormalColor;			//非选中区标签颜色



	public string m_BGNormalName;		//普通背景
	public string m_BGDisableName;		//禁用背景
	public string m_BGEliteNormalName;	//精英普通背景


	//宽度控制
	public int m_NormalWidth;			//正常背景宽度
	public int m_ActiveWidth;			//激活背景宽度

	//财富显示
	public UILabel m_labStar = null;		//星星数
	public UILabel m_labOpenLevel = null;	//开放等级
	public UISprite m_spStar = null;		//星星
	public string m_BGLightStar;			//点亮的星星图片
	public string m_BGDarkStar;				//未点亮的星星图片

	public string m_OpenLeveText;			//开放等级
	public string m_Description; //描述信息

	private bool m_Selected = false;//是否点击
	public UISprite m_BG = null;
	public MapCategory m_MapCategory = null; //父标签

	private EvdeRo.IStrKeyValueContainer m_Container = null;

	/// <summary>
	/// Cached by init. CheckVisible and CheckEnable dereference it, so both need init to have found
	/// the controller.
	/// </summary>
	private EvdeRo.ICtrler m_pCtrlerPlayerBaseInfo = null;
	private ushort m_Level = 0;
	private ushort m_Index = 0;

	/// <summary>
	/// Public because MapCategory.AddCategory reads it right after init to track the last enabled
	/// tab.
	/// </summary>
	public bool m_bEnable = true;   //是否可以使用


	/// <summary>
	/// 检查可见性
	/// </summary>
	public bool CheckVisible()
	{
		ushort nMyLevel = m_pCtrlerPlayerBaseInfo.getProperty().getUShort( "Level" );
		// Elite progress is the default; it is replaced by normal progress when the parent is in
		// normal mode.
		ushort nMyLastIndex = m_pCtrlerPlayerBaseInfo.getProperty().getUShort( "PVEElite" );
		if ( m_MapCategory.NormalPVE ) {
			nMyLastIndex = m_pCtrlerPlayerBaseInfo.getProperty().getUShort( "PVE" );
		}

		// Example: with progress 3, a tab with index 4 is deactivated and reports false.
		if ( m_Index > nMyLastIndex ) {
			NGUITools.SetActive(this.gameObject, false);
			return false;
		}
		else {
			NGUITools.SetActive(this.gameObject, true);
			return true;
		}
	}

	public bool CheckEnable()
	{
		ushort nMyLevel = m_pCtrlerPlayerBaseInfo.getProperty().getUShort( "Level" );
		ushort nMyLastIndex = m_pCtrlerPlayerBaseInfo.getProperty().getUShort( "PVEElite" );
		if ( m_MapCategory.NormalPVE ) {
			nMyLastIndex = m_pCtrlerPlayerBaseInfo.getProperty().getUShort( "PVE" );
		}

		
		UIButton btn1 = this.gameObject.GetComponent<UIButton>();
		
		// Either gate locks the tab. Example: player level 8 against tab level 10 disables it and
		// greys the name.
		if ( m_Level > nMyLevel || m_Index > nMyLastIndex ) {
			Enabled = false;
			labName.color = m_DisableColor;
		} else {
			// An unlocked tab keeps the check colour while it is selected.
			if (!m_Selected)
				labName.color = m_NormalColor;
			else
			{
				labName.color = m_CheckColor;
			}
			Enabled = true;
		}

		return Enabled;
	}

	public void init( MapCategory Category, EvdeRo.IStrKeyValueContainer Container )
	{
		string strName = Container.getString( "Name" );
		labName.text = strName;

		labName.color = m_NormalColor;
		m_MapCategory = Category;
		m_Container = Container;
		
		EvdeRo.IEntity Player = EvdeRo.EvdeRoCore.getCore().getPlayerManager().getMyPlayerEntity();
		m_pCtrlerPlayerBaseInfo = Player.findCtrler( "PlayerBaseInfo" );
		if ( null != m_pCtrlerPlayerBaseInfo ) {
			m_Level = Container.getUShort( "Level" );
			m_Index = Container.getUShort( "Index" );
			
			// The open-level text is formatted only when the controller was found; otherwise it
			// keeps the prefab text.
			CheckEnable();
			CheckVisible();
			m_labOpenLevel.text = string.Format( m_OpenLeveText, m_Level );
		}
		
		m_Description = Container.getString( "Description" );
		
		RefreshStar();
	}

	/// <summary>
	/// 刷新星级显示
	/// </summary>
	public void RefreshStar()
	{
		//计算周目数量
		EvdeRo.IStrKeyValueContainer MapContainer = m_Container.getStrContainer("Map");
		
		MapVisitorForStar MapVisitor = new MapVisitorForStar();
		MapContainer.iterator( MapVisitor );
		
		if ( m_MapCategory.NormalPVE ) {
			// Example: 4 maps with 10 stars shows "10/12" with a dark star; only 12 of 12 lights
			// it. An empty category shows "0/0" lit.
			m_labStar.text = MapVisitor.m_NormalStartCount.ToString() + "/" +
							 ( MapVisitor.m_MapCount * 3 ).ToString();
			if ( MapVisitor.m_NormalStartCount == MapVisitor.m_MapCount * 3) {
				m_spStar.spriteName = m_BGLightStar;
			}
			else {
				m_spStar.spriteName = m_BGDarkStar;
			}
		}
		else {
			m_labStar.text = MapVisitor.m_EliteStartCount.ToString() + "/" +
							 ( MapVisitor.m_MapCount * 3 ).ToString();
			if ( MapVisitor.m_EliteStartCount == MapVisitor.m_MapCount * 3) {
				m_spStar.spriteName = m_BGLightStar;
			}
			else {
				m_spStar.spriteName = m_BGDarkStar;
			}
		}
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public bool Enabled 
	{
		get { return m_bEnable; }
		set {
			m_bEnable = value;
			// The background follows the parent's current mode. The open-level label shows only
			// while the tab is locked, and the star widgets only while it is unlocked.
			if ( m_bEnable ) {
				if ( m_MapCategory.NormalPVE ) {
					m_BG.spriteName = m_BGNormalName;
				} else {
					m_BG.spriteName = m_BGEliteNormalName;
				}
			}else {
				m_BG.spriteName = m_BGDisableName;
			}

			NGUITools.SetActive(m_labOpenLevel.gameObject, !m_bEnable);
			NGUITools.SetActive(m_spStar.gameObject, m_bEnable);
			NGUITools.SetActive(m_labStar.gameObject, m_bEnable);
		}
	}

	public bool Selected
	{
		get { return m_Selected; }
		set {
			m_Selected = value;
			if ( m_Selected ) {
				int Width = m_NormalWidth;
				if ( m_Selected ) {
					Width = m_ActiveWidth;
				}
				// The background's x scale serves as its width.
				Vector3 GOS = m_BG.transform.localScale;
				GOS.x = Width;
				m_BG.transform.localScale = GOS;
				// Selecting a tab rebuilds the map view with this category's maps.
				m_MapView.Refresh( m_Container );
				labName.color = m_CheckColor;
			} else {
				Vector3 GOS = m_BG.transform.localScale;
				GOS.x = m_NormalWidth;
				m_BG.transform.localScale = GOS;
				// A deselected tab returns to the normal or disabled colour, matching CheckEnable.
				if (Enabled)
				{
					labName.color = m_NormalColor;
				}
				else
				{
					labName.color = m_DisableColor;
				}
			}
		}
	}

	void OnClick ()
	{
		// Locked or already-selected tabs ignore clicks, so the map view is not rebuilt for
		// nothing.
		if ( m_bEnable && !m_Selected ) {
			m_MapCategory.CurSelectedItem = this;
		}
	}

}
