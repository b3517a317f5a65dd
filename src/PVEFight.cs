/*
 * Runs a player-versus-environment fight. Start hooks the fight's unit-creation callback,
 * registers a listener with the core PVE module and calls go(). When the module reports a result,
 * the listener hands the replay container to StartFight, which plays it as a coroutine on the
 * Fight. Start also records the player's level, experience, card-bag capacity, friend limit and
 * cost in FightUpgrade statics, and the map and PVE type for FightResultUI. Dispose runs from both
 * OnDestroy and OnApplicationQuit and unregisters the listener.
 */
using UnityEngine;

using EvdeRo;

/// <summary>
/// Forwards only the PVE result to the owning PVEFight; every other callback is empty.
/// </summary>
public class CPVEListener : IPVEListener
{
    /// <summary>
    /// PVEFight.Start assigns this before registering the listener, because onPVEResult
    /// dereferences it without a check.
    /// </summary>
    public PVEFight m_Fight;

    public CPVEListener() : base()
    {
    }

    /// <summary>
    /// Result and map name are ignored here; only the replay container drives the fight.
    /// </summary>
    public override void onPVEResult(IPVE pPVE, string MapNam, int Result, IIntKeyValueContainer pReplayData)
    {
        Debug.Log(pReplayData.toString());
        m_Fight.StartFight(pReplayData);
    }

    public override void onAfterEnterMap(IPVE pPVE, string MapName)
    {
    }

    public override void onEnterMapFail(IPVE pPVE, string MapName, EPVEError Error)
    {
    }

    public override void onQuitMap(IPVE pPVE, string MapName)
    {
    }

    public override void onSweepResult(IPVE pPVE, string MapName, EPVEError ErrorCode)
    {
    }

    public override void onCleanSweepCoolingResult(IPVE pPVE, EPVEError ErrorCode)
    {
    }

    public override void onQueryEvaluationResult(IPVE pPVE)
    {
    }

    public override void onQueryActivityInfoResult(IPVE pPVE)
    {
    }
}

public class PVEFight : MonoBehaviour
{
    public Fight m_Fight;
    private CPVEListener m_Listener;
    private IIntKeyValueContainer m_replay;

    /// <summary>
    /// The use case is set when the component is created and set again in Start, so FightResultUI
    /// reports PVE even before Start runs.
    /// </summary>
    public PVEFight()
    {
        FightResultUI.UseCase = FightResultUI.EFightResultUseCase.frucPVE;
    }

    /// <summary>
    /// Fight calls this through m_onCreateUnit with the round number. The player's fight cards go
    /// on the own side (true) and the round's NPCs on the other side (false).
    /// </summary>
    private void CreateUnit(Fight FightObject, int Round)
    {
        IPlayerManager PlayerManager = EvdeRoCore.getCore().getPlayerManager();
        if (PlayerManager == null)
        {
            return;
        }

        CCtrlerFightCardBag FightBag = PlayerManager.getFightCardBag();
        IEntity pCard = null;
        for (var i = 0; i < FightBag.getFightCount(); i++)
        {
            pCard = FightBag.getFightEntity(i);

            if (pCard != null)
            {
                m_Fight.AddCardUnit(pCard, true);
            }
        }

        IPVE PVE = EvdeRoCore.getCore().getPVE();
        // Six NPC positions per round, 0 to 5; an empty position returns null and is skipped.
        for (short i = 0; i < 6; i++)
        {
            pCard = PVE.getNpcEntity(Round, i);
            if (pCard != null)
            {
                m_Fight.AddCardUnit(pCard, false);
            }
        }
    }

    /// <summary>
    /// A null replay is logged and no fight starts. The coroutine runs on this component, so it
    /// stops when this object is destroyed.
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
    /// The unit-creation callback and the listener are wired before PVE.go(), so the result and the
    /// unit setup reach this object.
    /// </summary>
    private void Start()
    {
        IPlayerManager PlayerManager = EvdeRoCore.getCore().getPlayerManager();

        if (PlayerManager == null)
        {
            return;
        }

        m_Fight.m_onCreateUnit = new Fight.onCreateUnit(CreateUnit);
        m_Listener = new CPVEListener();
        m_Listener.m_Fight = this;

        IPVE PVE = EvdeRoCore.getCore().getPVE();
        PVE.registerListner(m_Listener);
        PVE.go();

        FightResultUI.UseCase = FightResultUI.EFightResultUseCase.frucPVE;
        FightResultUI.CurrentMap = PVE.getCurMap();
        FightResultUI.PVEType = PVE.getCurPVEType();

        // The stats are snapshotted only when both the player entity and its PlayerBaseInfo
        // controller exist; otherwise FightUpgrade keeps its old values. Exp is read as int and
        // cast to uint.
        var entity = PlayerManager.getMyPlayerEntity();
        if (entity != null)
        {
            ICtrler playerInfo = entity.findCtrler("PlayerBaseInfo");
            if (playerInfo != null)
            {
                FightUpgrade.LvBeforeFight = playerInfo.getProperty().getUShort("Level");
                FightUpgrade.ExpBeforeFight = (uint)playerInfo.getProperty().getInt("Exp");
                FightUpgrade.CardBagCapacity = playerInfo.getProperty().getInt("CardBagCapacity");
                FightUpgrade.FriendUpperLimit = playerInfo.getProperty().getInt("FriendUpperLimit");
                FightUpgrade.Cost = EvdeRoCore.getMyPlayerBaseInfoCtrler().getCost();
            }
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
    /// Both OnApplicationQuit and OnDestroy call this. Because the listener is nulled after it is
    /// unregistered, a second call skips the unregister. The core check skips the call when getCore
    /// returns null.
    /// </summary>
    public void Dispose()
    {
        if (m_Listener != null && EvdeRoCore.getCore() != null)
        {
            EvdeRoCore.getCore().getPVE().unregisterListner(m_Listener);
            m_Listener = null;
        }
        m_replay = null;
        m_Fight = null;
    }
}
