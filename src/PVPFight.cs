/*
 * Runs a player-versus-player fight in one of three modes, ladder, gank or rob, chosen by the
 * static m_PVPType before the component exists. Start snapshots the player's stats, hooks unit
 * creation, sets the result screen's use case and registers a mode-specific listener with the
 * matching core system before starting it. Each listener's result callback passes a replay
 * container to StartFight, which runs the Fight coroutine. OnCreateUnit fills one side with the
 * player's fight cards and the other with the targets of the active mode's system. Dispose
 * unregisters whichever listener was created and unloads the asset bundle.
 */
using UnityEngine;

using EvdeRo;

#region Listener

/// <summary>
/// Ladder mode listener. onGoPVPPK receives the replay directly; Result and NewIndex are not used
/// here.
/// </summary>
public class CPVPListener : IPVPTopListListener
{
    public PVPFight m_Fight;

    public CPVPListener()
        : base()
    {
    }

    public override void onGoPVPPK(IPVPTopList pPVPTopList, int Result, int NewIndex, IIntKeyValueContainer pReplayData)
    {
        m_Fight.StartFight(pReplayData);
    }

    public override void onAfterUpdatePVPTopList(IPVPTopList pPVPTopList, int Reserve)
    {
    }

    public override void onStartPVPPK(IPVPTopList pPVPTopList, int TargetIndex, int Result)
    {
    }

    public override void onQuitPVPPK(IPVPTopList pPVPTopList, int TargetIndex)
    {
    }

    public override void onCleanCoolingResult(IPVPTopList pPVPTopList, int Result)
    {
    }
}

/// <summary>
/// Rob mode listener. onGo gets no replay argument, so it fetches the replay from the core rob
/// system. ErrorCode is not consulted; a null replay is caught by StartFight.
/// </summary>
internal class RobSystemListenerForFight : IRobSystemListener
{
    public PVPFight m_Fight;

    public RobSystemListenerForFight()
        : base()
    {

    }

    public override void onChangeTargets(IRobSystem pRobSystem, int ErrorCode)
    {
    }

    public override void onStart(IRobSystem pRobSystem, int ErrorCode)
    {
    }

    public override void onGo(IRobSystem pRobSystem, int ErrorCode)
    {
        m_Fight.StartFight(EvdeRoCore.getCore().getRobSystem().getReplay());
    }

    public override void onQuit(IRobSystem pRobSystem, int ErrorCode)
    {
    }
}

/// <summary>
/// Gank mode listener, with the same pattern as the rob listener: the replay is read from the core
/// gank system in onGo.
/// </summary>
public class GankSystemListenerForFight : IGankSystemListener
{
    public PVPFight m_Fight;

    public override void onQueryBaseInfo(IGankSystem pGankSystem, int ErrorCode)
    {
    }

    public override void onQueryTopList(IGankSystem pGankSystem, int ErrorCode)
    {
    }

    public override void onRefreshTargets(IGankSystem pGankSystem, int ErrorCode)
    {
    }

    public override void onStart(IGankSystem pGankSystem, int ErrorCode)
    {
    }

    public override void onGo(IGankSystem pGankSystem, int ErrorCode)
    {
        m_Fight.StartFight(EvdeRoCore.getCore().getGankSystem().getReplay());
    }

    public override void onQuit(IGankSystem pGankSystem, int ErrorCode)
    {
    }

    public override void onBribe(IGankSystem pGankSystem, int ErrorCode)
    {
    }

    public override void onNotifyUpdateTopList(IGankSystem pGankSystem)
    {
    }
}
#endregion

#region Script

public class PVPFight : MonoBehaviour
{
    public enum EPVPType
    {
        pptLadder,
        pptGank,
        pptRob,
    }

    /// <summary>
    /// Static, so another scene can pick the mode before this component is created. It is read in
    /// the constructor, in Start and in OnCreateUnit, so changing it during a fight changes which
    /// system OnCreateUnit reads targets from.
    /// </summary>
    public static EPVPType m_PVPType = EPVPType.pptLadder;

    public Fight m_Fight;
    private CPVPListener m_Listener;
    private GankSystemListenerForFight m_GankListener;
    private RobSystemListenerForFight m_RobListener;
    private IIntKeyValueContainer m_replay;
    WWW _download;
    /// <summary>
    /// Released in Dispose with Unload(true), which also unloads the objects that were loaded from
    /// the bundle.
    /// </summary>
    AssetBundle _assetBundle;

    /// <summary>
    /// Maps the mode to the result screen's use case. A value outside the three cases leaves
    /// UseCase unchanged.
    /// </summary>
    public PVPFight()
        : base()
    {
        switch (m_PVPType)
        {
            case EPVPType.pptLadder:
                FightResultUI.UseCase = FightResultUI.EFightResultUseCase.frucLadder;
                break;

            case EPVPType.pptGank:
                FightResultUI.UseCase = FightResultUI.EFightResultUseCase.frucGank;
                break;

            case EPVPType.pptRob:
                FightResultUI.UseCase = FightResultUI.EFightResultUseCase.frucRob;
                break;
        }
    }

    /// <summary>
    /// Unlike the other stats reads, this method stops entirely when there is no player manager, so
    /// no listener is registered and no fight starts.
    /// </summary>
    private void Start()
    {
        IPlayerManager PlayerManager = EvdeRoCore.getCore().getPlayerManager();

        if (PlayerManager == null)
        {
            return;
        }

        var entity = PlayerManager.getMyPlayerEntity();
        if (entity != null)
        {
            ICtrler playerInfo = entity.findCtrler("PlayerBaseInfo");
            if (playerInfo != null)
            {
                // The knighthood rank is captured for WinPanel together with the FightUpgrade
                // stats, so the result screen can compare before and after.
                WinPanel.m_BeforeKnighthood = PlayerInfoHelpler.getMyPlayerKnighthood();
                FightUpgrade.LvBeforeFight = playerInfo.getProperty().getUShort("Level");
                FightUpgrade.ExpBeforeFight = (uint)playerInfo.getProperty().getInt("Exp");
                FightUpgrade.CardBagCapacity = playerInfo.getProperty().getInt("CardBagCapacity");
                FightUpgrade.FriendUpperLimit = playerInfo.getProperty().getInt("FriendUpperLimit");
                FightUpgrade.Cost = EvdeRoCore.getMyPlayerBaseInfoCtrler().getCost();
            }
        }

        // The callback is set before any mode's go call, so units can be created once that mode's
        // fight data arrives.
        m_Fight.m_onCreateUnit = new Fight.onCreateUnit(OnCreateUnit);

        // Each case registers its listener before calling go or goPK, so the result callback finds
        // a registered receiver. Only the listener for the active mode is created, and Dispose
        // relies on that.
        switch (m_PVPType)
        {
            case EPVPType.pptLadder:
                FightResultUI.UseCase = FightResultUI.EFightResultUseCase.frucLadder;
                m_Listener = new CPVPListener();
                m_Listener.m_Fight = this;
                EvdeRoCore.getCore().getPVPTopList().registerListener(m_Listener);
                EvdeRoCore.getCore().getPVPTopList().goPK();
                break;

            case EPVPType.pptGank:
                FightResultUI.UseCase = FightResultUI.EFightResultUseCase.frucGank;
                m_GankListener = new GankSystemListenerForFight();
                m_GankListener.m_Fight = this;
                EvdeRoCore.getCore().getGankSystem().registerListener(m_GankListener);
                EvdeRoCore.getCore().getGankSystem().go();
                break;

            case EPVPType.pptRob:
                FightResultUI.UseCase = FightResultUI.EFightResultUseCase.frucRob;
                m_RobListener = new RobSystemListenerForFight();
                m_RobListener.m_Fight = this;
                EvdeRoCore.getCore().getRobSystem().registerListener(m_RobListener);
                int ret = EvdeRoCore.getCore().getRobSystem().go();
                break;
        }
    }

    void OnApplicationQuit()
    {
        Dispose();
    }

    void OnDestroy()
    {
        Dispose();
    }

    /// <summary>
    /// Each listener field is null-checked, so only the one Start created is unregistered. Nulling
    /// each field makes repeated calls from OnApplicationQuit and OnDestroy harmless.
    /// </summary>
    public void Dispose()
    {
        if (m_Listener != null)
        {
            EvdeRoCore.getCore().getPVPTopList().unregisterListener(m_Listener);
            m_Listener = null;
        }

        if (m_GankListener != null)
        {
            EvdeRoCore.getCore().getGankSystem().unregisterListener(m_GankListener);
            m_GankListener = null;
        }

        if (m_RobListener != null)
        {
            EvdeRoCore.getCore().getRobSystem().unregisterListener(m_RobListener);
            m_RobListener = null;
        }

        if (_assetBundle != null)
        {
            _assetBundle.Unload(true);
            _assetBundle = null;
        }

        m_replay = null;
    }

    /// <summary>
    /// Shared entry point for all three listeners. A null replay is logged and no fight starts;
    /// otherwise the coroutine runs on this component.
    /// </summary>
    public void StartFight(IIntKeyValueContainer data)
    {
        m_replay = data;
        if (null == m_replay)
        {
            print("Failed to get PVP fight replay data!!!");
            return;
        }

        StartCoroutine(m_Fight.StartFight(m_replay));
    }

    /// <summary>
    /// Invoked by Fight through m_onCreateUnit. There is no player manager null check here, so this
    /// relies on Start having returned only after finding one.
    /// </summary>
    private void OnCreateUnit(Fight FightObject, int Round)
    {
        IPlayerManager PlayerManager = EvdeRoCore.getCore().getPlayerManager();
        CCtrlerFightCardBag FightBag = PlayerManager.getFightCardBag();
        for (int i = 0; i < FightBag.getFightCount(); i++)
        {
            IEntity pCard = FightBag.getFightEntity(i);
            m_Fight.AddCardUnit(pCard, true);
        }

        // The enemy side comes from the same system Start registered with. Each loop calls the
        // count again on every pass and adds each card as the opposing side (false).
        switch (m_PVPType)
        {
            case EPVPType.pptLadder:
                {
                    IPVPTopList TopList = EvdeRoCore.getCore().getPVPTopList();
                    for (int i = 0; i < TopList.getTargetCardCount(); i++)
                    {
                        IEntity pCard = TopList.getTargetCard(i);
                        m_Fight.AddCardUnit(pCard, false);
                    }
                }
                break;
            case EPVPType.pptGank:
                {
                    IGankSystem GankSystem = EvdeRoCore.getCore().getGankSystem();
                    for (int i = 0; i < GankSystem.getTargetCardCount(); i++)
                    {
                        IEntity pCard = GankSystem.getTargetCard(i);
                        m_Fight.AddCardUnit(pCard, false);
                    }
                }
                break;
            case EPVPType.pptRob:
                {
                    IRobSystem RobSystem = EvdeRoCore.getCore().getRobSystem();
                    for (int i = 0; i < RobSystem.getTargetCardCount(); i++)
                    {
                        IEntity pCard = RobSystem.getTargetCard(i);
                        m_Fight.AddCardUnit(pCard, false);
                    }
                }
                break;
        }
    }
}
#endregion
