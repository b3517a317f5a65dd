/*
 * Fills the player detail popup in Start with name, level, cost, bag use, ladder rank, friends,
 * knighthood, prestige and experience progress. Every value is read from the local player's entity
 * and the core tables, and all of them are set only in Start. The knighthood list is hidden on
 * each enable and toggled by its button. Clicking the popup closes it.
 */
using UnityEngine;
using EvdeRo;

public class PlayerInfoDetail : MonoBehaviour {
	public UILabel m_labName;
	public UILabel m_labLevel;
	public UILabel m_labCost;
	public UILabel m_labLadder;
	public UILabel m_labFriend;
	public UILabel m_labKnighthood;
	public string m_NullText;
	public UILabel m_labPrestige;
	public UILabel m_labExp;
        public UILabel m_labBag;
	public  KnighthoodList m_KnighthoodList;
	// Use this for initialization
	void Start () {
		// Hidden before any null check, so the list starts closed even when no player data is
		// available.
		NGUITools.SetActive (m_KnighthoodList.gameObject, false);
        var pPlayerManager = EvdeRoCore.getCore().getPlayerManager();
        if (pPlayerManager != null)
        {
            var pEntityPlayer = pPlayerManager.getMyPlayerEntity() as IEntity;
            if (pEntityPlayer != null)
            {
                var pCtrlerPlayerBaseInfo = EvdeRoCore.getMyPlayerBaseInfoCtrler();
                var pCtrlerPlayerPropEx = pEntityPlayer.findCtrler("PlayerBaseInfo") as ICtrler;
                if(pCtrlerPlayerPropEx != null)
                {
                    var pProp = pCtrlerPlayerPropEx.getProperty();
                    m_labName.text = pProp.getString("NickName");
                    m_labLevel.text = pProp.getUShort("Level").ToString();
                    var pCardBag = pPlayerManager.getFightCardBag() as CCtrlerFightCardBag;
                    // Shows the fight bag's cost over the player's cost limit, for example
                    // "12/20".
                    m_labCost.text = pCardBag.getCostCount().ToString() + "/" + pCtrlerPlayerBaseInfo.getCost();
					// Adding one turns the list index into the displayed rank, so index 0 shows as
					// 1.
					var _myIndex = EvdeRoCore.getCore ().getPVPTopList ().getMyIndex () + 1;
					var _myPlayerBag = PlayerInfoHelpler.getCardBagCapacity();
                    m_labBag.text = EvdeRoCore.getCore().getPlayerManager().getCardBagContainer(EvdeRoCore.getCore().getPlayerManager().getMyPlayerEntity()).getCount().ToString() + "/" + _myPlayerBag;
                    if (_myIndex>-1)
						m_labLadder.text = _myIndex.ToString ();

                    else
                        m_labLadder.text = m_NullText;

                   

					m_labFriend.text = EvdeRoCore.getCore().getFriendSystem().getMyFriends().getCount().ToString() + "/" + pProp.getInt("FriendUpperLimit").ToString();
                    ushort _Fk = pCtrlerPlayerBaseInfo.getKnighthood() ;
					m_labKnighthood.text = EvdeRoCore.getCore().getPlayerKnighthoodTable().getName(_Fk).ToString();
					var _MaxPestige = EvdeRoCore.getCore().getPlayerKnighthoodTable().getMaxPrestige(_Fk);
					// Prestige is shown relative to the current rank's threshold. With thresholds
					// of 100 for this rank and 250 for the next, 180 prestige reads "80/150". At
					// the top rank the label is blank.
					if(EvdeRoCore.getCore().getPlayerKnighthoodTable().getMaxKnighthood() > _Fk)
					{
						_Fk ++;
						var _NextMaxPe = EvdeRoCore.getCore().getPlayerKnighthoodTable().getMaxPrestige(_Fk);
						var _MaxPe = _NextMaxPe - _MaxPestige;
						var _CurPe = pProp.getUInt("Prestige") - _MaxPestige;
						m_labPrestige.text = _CurPe.ToString() + "/" + _MaxPe.ToString();
					}
					else
					{
						m_labPrestige.text = string.Empty;
					}
					var _PlayerLevel = pCtrlerPlayerPropEx.getProperty().getUShort("Level");
					var _LevelExp = EvdeRoCore.getCore().getPlayerLevelTable().getExpByLevel(_PlayerLevel);
					// Experience works the same way between level thresholds: 1000 for this level,
					// 1500 for the next and 1200 total gives "200/500". At the maximum level the
					// label is blank.
					if(_PlayerLevel == EvdeRoCore.getCore().getPlayerLevelTable().getMaxLevel())
					{
						m_labExp.text = string.Empty;
					}
					else 
					{
						
						_PlayerLevel++;
						var _MaxExp = EvdeRoCore.getCore().getPlayerLevelTable().getExpByLevel(_PlayerLevel);
						var _CurrentExp = pCtrlerPlayerPropEx.getProperty().getInt("Exp") - (int)_LevelExp;
						m_labExp.text = _CurrentExp.ToString() + "/" + (_MaxExp - _LevelExp).ToString();
					}
                    	
                }
            }
        }
	}
	void OnClickKnighthoodList()
	{
		if (NGUITools.GetActive(m_KnighthoodList.gameObject))
			NGUITools.SetActive (m_KnighthoodList.gameObject, false);
		else
			NGUITools.SetActive (m_KnighthoodList.gameObject, true);
	}

	void OnEnable()
	{
		 // Closing the list on each enable means it never stays open across reopenings of the
		 // popup.
		 NGUITools.SetActive (m_KnighthoodList.gameObject, false);
	}

	void OnClick()
	{
		NGUIHelper.PopClose(gameObject);
	}
		
	// Update is called once per frame
	void Update () {
	
	}
}
