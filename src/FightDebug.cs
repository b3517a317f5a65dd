/*
 * Step-by-step replay player built on Fight, meant for inspecting one record at a time. Awake
 * builds the grid at once, and this StartFight hides the base method rather than overriding it.
 * Each record waits until WaitForNextAttack is cleared from outside. Only action records are
 * played, with no UI, enter animation or round handling.
 */
using UnityEngine;
using System.Collections;
using EvdeRo;

public class FightDebug : Fight 
{
    [HideInInspector]
    public bool WaitForNextAttack = true;
    [HideInInspector]
    public bool Playing = false;
    public int RoundIndex = 0;

    void Awake()
    {
        InitializeAnchors();
        WaitForNextAttack = true;
        Playing = false;
        RoundIndex = 0;
    }

    void Start()
    {
        
    }

    public IEnumerator StartFight(IIntKeyValueContainer replay)
    {
        if (replay == null)
        {
            yield break;
        }
        // m_onCreateUnit must be set before this runs, since it is invoked without a null check.
        m_onCreateUnit(this, 0);
        FightReplayRecord frr = null;
        int count = replay.getCount();
        RoundIndex = 0;
        while (RoundIndex < count)
        {
            // Waits frame by frame for an outside trigger, then re-arms the flag so every record
            // needs a new one; a skipped null or unparsable record still consumes its trigger.
            while (WaitForNextAttack)
            {
                yield return null;
            }
            WaitForNextAttack = true;

            IIntKeyValueContainer item = replay.getIntContainer(RoundIndex);
            if (item == null)
            {
                RoundIndex++;
                continue;
            }
            frr = FightReplayRecord.Parse(item);
            if (frr == null)
            {
                RoundIndex++;
                continue;
            }
            // Playing is true only while a parsed record is being handled.
            Playing = true;
            print("Replay " + RoundIndex + ": " + frr.ToString());
            switch (frr.ReplayType)
            {
                case EReplayItemType.ritAction:
                    {
                        FightUnit attacker = FindUnit(frr.FightPos, frr.IsPlayer);
                        if (attacker == null)
                            break;

                        if (frr.Result == null || frr.Result.Count == 0)
                            break;

                        yield return StartCoroutine(attacker.TakeAnAction(frr));
                        break;
                    }
            }
            Playing = false;
            frr = null;
            RoundIndex++;
        }
    }
}
