/*
 * Shows one map button on the map view. init reads the map's name, UI position, level and index,
 * and looks up the star evaluation for the current mode. It then compares the map with the
 * player's level and progress index to set visibility, enablement, stars, the particle highlight
 * and the open-level label. A click closes any guide and starts PVE on this map key with the
 * normal or elite type. Full-bag errors open dialogs; other failures show a localized hint.
 */
using UnityEngine;

public class MapItem : MonoBehaviour {
	public UILabel m_labName = null; //地图名字
	public UIButton m_Btn = null; 	 //地图按钮
	
	/// <summary>
	/// Public because MapView reads it to place the connecting lines.
	/// </summary>
	public EvdeRo.CVector2 m_Pos; //地图按钮的位置
	public UISprite m_BG = null; //地图按钮背景, 可以用来实现频闭时进行变化
	
	public UISprite[] m_spStars;
	public UILabel m_OpenLevel; //开放等级

	public string m_BGNormalName = null; //图片名称
	public string m_BGDisableName; //禁用背景
	public string m_BGEliteName; //精英地图背景
	public string m_OpenLevelText; //开放等级
	
	public ParticleSystem m_PS;
	private EvdeRo.IStrKeyValueContainer m_MapInfo = null; //地图信息
	
	private ushort m_MapLevel = 0; //地图等级
	private ushort m_MapIndex = 0; //地图序号
	private string m_MapKey = null;		//地图Key

	private bool m_bEnable = false; //是否可以使用
	private bool m_bNormal = false; //是否是普通的

	private bool m_bVisual = true;  //是否可视
	/// <summary>
	/// MapView draws no line to an item whose Visual is false.
	/// </summary>
	public bool Visual 
	{
		get {return m_bVisual; }
		set {
			m_bVisual = value;
			NGUITools.SetActive( this.gameObject, m_bVisual );
		}
	}
	/// <summary>
	/// init sets m_bNormal before it assigns this property, so an enabled button can pick the
	/// normal or elite sprite.
	/// </summary>
	public bool Enabled 
	{
		get { return m_bEnable; }
		set {
			m_bEnable = value;
			if ( m_bEnable ) {
				if ( m_bNormal ) {
					m_BG.spriteName = m_BGNormalName;
				} else {
					m_BG.spriteName = m_BGEliteName;
				}
			}else {
				m_BG.spriteName = m_BGDisableName;
			}
		}
	}

	/// <summary>
	/// 按照Key和等级检查解锁情况
	/// </summary>
	public void init( string Key, EvdeRo.IStrKeyValueContainer MapInfo, bool bNormal ) {
		m_MapKey = Key;
		m_bNormal = bNormal;
		m_MapInfo = MapInfo;
		string MapName = m_MapInfo.getString( "Name" );
		m_labName.text = MapName;

		m_Pos = m_MapInfo.getVector2( "UIPos" );
		Vector3 Pos = new Vector3( m_Pos.x, m_Pos.y, 0 );
		m_Btn.transform.localPosition = Pos;

		m_MapLevel = MapInfo.getUShort( "Level" );
		m_MapIndex = MapInfo.getUShort( "Index" );

		//查询当前评价
		EvdeRo.IStrKeyValueContainer Evaluation = EvdeRo.EvdeRoCore.getCore().getPVE().getCurEvaluation().getStrContainer(m_MapIndex);
		int nStarCount = 0;
		if (null != Evaluation)
		{
			if ( bNormal ) {
				nStarCount = Evaluation.getUShort( "NormalStar"  );
			} else {
				nStarCount = Evaluation.getUShort( "EliteStar" );
			}
		}

		EvdeRo.IEntity Player = EvdeRo.EvdeRoCore.getCore().getPlayerManager().getMyPlayerEntity();
		EvdeRo.ICtrler pCtrlerPlayerBaseInfo = Player.findCtrler( "PlayerBaseInfo" );
		// Without the PlayerBaseInfo controller, visibility, stars and labels keep their prefab
		// state.
		if ( null != pCtrlerPlayerBaseInfo ) {
			ushort nMyLevel = pCtrlerPlayerBaseInfo.getProperty().getUShort( "Level" );
			ushort nMyLastIndex = 0;
			if ( m_bNormal ) {
				nMyLastIndex = pCtrlerPlayerBaseInfo.getProperty().getUShort( "PVE" );
			} else {
				nMyLastIndex = pCtrlerPlayerBaseInfo.getProperty().getUShort( "PVEElite" );
			}

			// Example with player progress 5: index 6 is hidden and init stops; index 5 gets the
			// particle effect unless an unfinished guide exists; index 4 has no particle effect.
			if ( m_MapIndex > nMyLastIndex ) {
				Visual = false;
				return ;
			}else
			if( m_MapIndex == nMyLastIndex && 
				(FresherGuide.Instance == null || FresherGuide.Instance.Finished == true )) {
				NGUITools.SetActive(m_PS.gameObject, true );
			}else{
				NGUITools.SetActive(m_PS.gameObject, false );
			}

			// Example: player level 10 and map level 12 disables the button, shows the open-level
			// text formatted with 12, and hides all stars.
			if ( nMyLevel < m_MapLevel ) {
				m_Btn.isEnabled = false;
				Enabled = false;
				
				m_OpenLevel.text = string.Format( m_OpenLevelText, m_MapLevel);
				
				NGUITools.SetActive(m_spStars[0].gameObject, false);
				NGUITools.SetActive(m_spStars[1].gameObject, false);
				NGUITools.SetActive(m_spStars[2].gameObject, false);
			} else {
				Enabled = true;

				// Each star sprite is shown when the count passes its position; for example, 2
				// stars shows the first two.
				NGUITools.SetActive(m_spStars[0].gameObject, nStarCount > 0);
				NGUITools.SetActive(m_spStars[1].gameObject, nStarCount > 1);
				NGUITools.SetActive(m_spStars[2].gameObject, nStarCount > 2);
			}

			// The label shows only when the map is locked by level, not when it is merely hidden.
			NGUITools.SetActive(m_OpenLevel.gameObject, !Enabled && m_MapLevel > nMyLevel );
		}
	}

	private void OnClick() {
		if(FresherGuide.Instance != null){
			FresherGuide.Instance.Close();
		}

		EvdeRo.EPVEError error = EvdeRo.EPVEError.peOk;
		if ( m_bNormal ) {
			error = EvdeRo.EvdeRoCore.getCore().getPVE().start( m_MapKey, EvdeRo.EPVEType.ptNormal );
		} else {
			error = EvdeRo.EvdeRoCore.getCore().getPVE().start( m_MapKey, EvdeRo.EPVEType.ptElite );
		}

		// Other error codes index PVEErrorInfo.strErrorText by their integer value, so the enum
		// and the array must stay in the same order.
		if ( EvdeRo.EPVEError.peCardBagIsFull == error ) {
			DialogCardBagFull.ShowDialog();
		}else		if ( EvdeRo.EPVEError.peEquipBagIsFull == error ) {
			DialogEquipBagFull.ShowDialog();
		}
		else	if ( EvdeRo.EPVEError.peOk != error ) {
			string strError = Core.getLanguageText( PVEErrorInfo.strErrorText[(int)error] );			
			Hint.ShowHint( strError, false );
		}
	}
}
