/*
 * Keeps the main screen's player header current. While the local player entity exists, Update runs
 * every frame: it refreshes the ladder and gank champion names and cards, and writes a count into
 * each NotifyEvent badge. Counts come either from visitor classes that walk a container and tally
 * entries in one state, or from direct reads of player properties. OnEnable sends friend and slot
 * queries, and clicking the header toggles the detail panel.
 */
using UnityEngine;
using EvdeRo;

/// <summary>
/// Tallies prizes in the ready state. A fresh instance is created for each walk, because m_Count
/// only ever grows.
/// </summary>
public class PrizeContainerVisitorForCount : IEntityVisitor
{
    public int m_Count = 0;
    public override bool onAccept(IEntity pEntity)
    {
        var pCtrlerPlayerPrizeInfo = EvdeRoCore.getPrizeBaseInfoCtrler(pEntity) as CCtrlerPrizeBaseInfo;

        if (pCtrlerPlayerPrizeInfo.getPrizeState() == PrizeState.psReady)
        {
            m_Count++;
        }

        return true;
    }
}

/// <summary>
/// Tallies mails in the new state. Like the prize visitor, it returns true for every entity and is
/// created anew for each walk.
/// </summary>
public class MailVisitorForCount : IEntityVisitor
{
    public int m_Count = 0;
    public override bool onAccept(IEntity pEntity)
    {
        var pCtrlerMailInfo = EvdeRoCore.getMyMailBaseInfoCtrler(pEntity) as CCtrlerMailBaseInfo;

        if (pCtrlerMailInfo.getMailState() == MailState.msNew)
        {
            m_Count++;
        }

        return true;
    }
}

/// <summary>
/// Tallies notices in the new state and is used once per walk, like the other two visitors.
/// </summary>
public class EntityVisitorForNotifyCount : IEntityVisitor
{
    public int m_Count = 0;
    public override bool onAccept(EvdeRo.IEntity pEntity)
    {
        var pCtrlerNoticeInfo = EvdeRoCore.getMyNoticeBaseInfoCtrler(pEntity) as CCtrlerNoticeBaseInfo;

        if (pCtrlerNoticeInfo.getNoticeState() == NoticeState.nsNew)
        {
            m_Count++;
        }

        return true;
    }
}
public class PlayerInfo : MonoBehaviour {
	public UILabel m_labLadderChampionName;
	public UILabel m_labGankChampionName;
        public GameObject m_LadderChampionCard;
        public GameObject m_GankChampionCard;
	public UIPanel pnlDetail;	
	public NotifyEvent m_SlotNotify;
	public NotifyEvent m_SkillNotify;
	public NotifyEvent m_FriendNotify;
	public NotifyEvent m_PrizeNotify;
	public NotifyEvent m_MailNotify;
	public NotifyEvent m_PVPNotify;
	public NotifyEvent m_NoticNotify;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnClick()
	{
		if (pnlDetail != null)
		{
            if (NGUITools.GetActive(pnlDetail.gameObject))
            {
                // The panel's current active state decides between PopClose and PopShow, so clicks
                // alternate between closing and showing it.
                NGUIHelper.PopClose(pnlDetail.gameObject);
            }
            else 
            {
                NGUIHelper.PopShow(pnlDetail.gameObject);
            }
        }
	}
    
    /// <summary>
    /// Counts build queues whose remaining cooling time is exactly zero; with three queues cooling
    /// for 0, 40 and 0, it returns 2.
    /// </summary>
    int getFreeBuildingQueueCount()
    {
        var _PM = EvdeRoCore.getCore().getPlayerManager();
        if(_PM != null)
        {
            int _Count = 0;
            var pCtrlerPlayerInfo = EvdeRoCore.getMyPlayerBaseInfoCtrler() as CCtrlerPlayerBaseInfo;

            int _QueueCount = pCtrlerPlayerInfo.getBuildQueueCount();
            for(int _Iter = 0; _Iter < _QueueCount; _Iter++)
            {
                var _Time = pCtrlerPlayerInfo.getBuildQueueRemainderCoolingTime(_Iter);
                if(_Time == 0)
                {
                    _Count +=1;
                }
            }
            return _Count;
        }
        return 0;
    }
    int getCanTakePrizeCount()
    {
        var _PM = EvdeRoCore.getCore().getPlayerManager();
        if (_PM != null)
        {
            PrizeContainerVisitorForCount pVisitor = new PrizeContainerVisitorForCount();

            var pPrizeBag = EvdeRoCore.getCore().getPlayerManager().getMyPrizeBag() as CCtrlerPrizeBag;

            pPrizeBag.getContainer().iterator(pVisitor);
            return pVisitor.m_Count;
        }
        return 0;
    }
    int getPVPTimes()
    {
        var _PM = EvdeRoCore.getCore().getPlayerManager();
        if(_PM != null)
        {
            // Remaining ladder attempts are the configured maximum minus the LadderActivity
            // record; with a maximum of 10 and 3 used, it returns 7.
            int _AllLadderTimes = EvdeRoCore.getCore().getMiscConfig().getInt("MaxLadderTimes");      
            IEntity pEntity = _PM.getMyPlayerEntity();
            ICtrler pCtrler = pEntity.findCtrler("PlayerActivityRecord");
            int nLadderTimes = pCtrler.getProperty().getInt("LadderActivity");
            nLadderTimes = _AllLadderTimes - nLadderTimes;
            return nLadderTimes;
        }
        return 0;
    }
    int getUnreadNotifyCount()
    {
        var pCtrlerNoticeBag = EvdeRoCore.getMyNoticeBagCtrler() as CCtrlerNoticeBag;
        EntityVisitorForNotifyCount pVisitor = new EntityVisitorForNotifyCount();
        pCtrlerNoticeBag.getContainer().iterator(pVisitor);

        return pVisitor.m_Count;
    }

    int getSlotTimes()
    {
        var _PM = EvdeRoCore.getCore().getPlayerManager();
        if(_PM != null)
        {
            var _BaseProp = PlayerInfoHelpler.getMyPlayerBaseInfoProperty() as IStrKeyValueContainer;
            var _FB = _BaseProp.getInt("FriendlyBean");
            var _G = _BaseProp.getInt("Gold");
            var _OnceFBNeed = EvdeRoCore.getCore().getFriendlySlot().getOnceBean();
            var _OnceGNeed = EvdeRoCore.getCore().getGoldSlot().getOnceBean();
            if (_OnceFBNeed > 0 && _OnceGNeed > 0)
            {
                // Integer division counts whole pulls only: 250 beans at 100 each plus 35 gold at
                // 10 each gives 2 + 3 = 5. If either cost is not positive, the result is 0.
                return _FB / _OnceFBNeed + _G / _OnceGNeed;
            }
            return 0;
        }
        return 0;
    }

    int getApplyFriendCount()
    {
        var _FS = EvdeRoCore.getCore().getFriendSystem();
        if (_FS != null)
        {
            var _ApplyFriendList = _FS.getMyApplyFriends();
            // Counts pending friend applications, not existing friends.
            return _ApplyFriendList.getCount();
        }
        return 0;
    }

	int getUnreadMailCount()
	{
		var _PM = EvdeRoCore.getCore().getPlayerManager();
		if(_PM != null)
		{           
            var _MailBox = EvdeRoCore.getMyMailBoxCtrler() as CCtrlerMailbox;
            MailVisitorForCount _MailVisitor = new MailVisitorForCount();

            _MailBox.getContainer().iterator(_MailVisitor);
            return _MailVisitor.m_Count;
		}
        return 0;
	}

	// Update is called once per frame
	void Update () {
        var _PM = EvdeRoCore.getCore().getPlayerManager();
        // Until the local player entity exists nothing is updated, and the badges keep their last
        // counts.
        if (_PM != null && _PM.getMyPlayerEntity() != null)
        {
            if (m_labLadderChampionName != null)
            {
                var _Top = EvdeRoCore.getCore().getPVPTopList();
                // Because of the name comparison, the card is re-rendered only when the champion
                // changes, not every frame.
                if (_Top.getTopTenCount() > 0 && m_labLadderChampionName.text != _Top.getTopTenItem(0).NickName)
                {
                    m_labLadderChampionName.text = _Top.getTopTenItem(0).NickName;
                    var _Ren = m_LadderChampionCard.GetComponent<Renderer>();
                    CardInfoHelper.renderCardPlan(_Ren, _Top.getTopTenItem(0).CardName);
                }
            }
            if (m_labGankChampionName != null)
            {
                var _GS = EvdeRoCore.getCore().getGankSystem();
                // The same check applies to the gank top list, whose card comes from MainCardName.
                if(_GS.getTopList().getCount()>0 && m_labGankChampionName.text != _GS.getTopList().getItem(0).NickName)
                {
                    m_labGankChampionName.text = _GS.getTopList().getItem(0).NickName;
                    var _Ren = m_GankChampionCard.GetComponent<Renderer>();
                    CardInfoHelper.renderCardPlan(_Ren, _GS.getTopList().getItem(0).MainCardName);
                }
            }
            // The skill refresh, PVP and friend badges are forced to zero while their function is
            // closed, which hides them.
            m_NoticNotify.m_Count = getUnreadNotifyCount();
            var pSkillFresher = EvdeRoCore.getCore().getAutoSkillRefresher();
            if (MainCityUICenter.IsSkillRefresherOpend())
            {
                m_SkillNotify.m_Count = pSkillFresher.getRemainderRefreshTimes();
            }
            else
            {
                m_SkillNotify.m_Count = 0;
            }
            m_PrizeNotify.m_Count = getCanTakePrizeCount();
            if(MainCityUICenter.IsPVPOpend())
            {
                m_PVPNotify.m_Count = getPVPTimes();
            }
            else
            {
                m_PVPNotify.m_Count = 0;
            }
            if(MainCityUICenter.IsFriendOpend())
            {
                m_FriendNotify.m_Count = getApplyFriendCount();
                }
            else
            {
                m_FriendNotify.m_Count = 0;
            }
            // The slot and mail badges are not gated by function state.
            m_SlotNotify.m_Count = getSlotTimes();
            m_MailNotify.m_Count = getUnreadMailCount();
        }
	}

    void OnDestroy()
    {
    }

    void Refresh()
    {
        var _PM = EvdeRoCore.getCore().getPlayerManager();
        if (_PM != null)
        {
            // Sends queries for friends, friend applications and both slot machines' base info,
            // which getApplyFriendCount and getSlotTimes read from.
            EvdeRoCore.getCore().getFriendSystem().queryMyFriends();
            EvdeRoCore.getCore().getFriendSystem().queryMyApplyFriends();
			EvdeRoCore.getCore().getFriendlySlot().queryBaseInfo ();
			EvdeRoCore.getCore().getGoldSlot().queryBaseInfo ();
		}
    }

    void OnEnable()
    {
        // Runs on every enable, so reopening the header sends the queries again.
        Refresh();
    }
}
