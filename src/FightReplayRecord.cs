/*
 * Turns one int-keyed replay container into a typed record: record type, acting side and slot,
 * round, skill flags, and a list of per-target hit results. Parse reads fixed keys and collects
 * the targets through a visitor. The query helpers then answer questions about that result list by
 * target slot.
 */
using System;
using System.Collections.Generic;
using EvdeRo;
using UnityEngine;

public struct AttackResult
{
    public short Pos;
    public Int32 Damage;
    public bool Burst;
    public bool Miss;

    public bool Stun;

    /// <summary>
    /// Orders by target slot only; the other fields do not affect the order.
    /// </summary>
    public static int Compare(AttackResult x, AttackResult y)
    {
        if (x.Pos < y.Pos)
        {
            return -1;
        }
        else if (x.Pos == y.Pos)
        {
            return 0;
        }
        return 1;
    }

    public int hp;
}

public class FightReplayRecord : IDisposable
{
    public EReplayItemType ReplayType;
    public bool IsPlayer;
    public short FightPos;
    /// <summary>
    /// Stays null when the record is not an action or when it has no hit details; every query
    /// helper treats null the same as an empty list.
    /// </summary>
    public List<AttackResult> Result = null;
    public int Round;
    public bool IsBigSkill;
    public bool IsBurst;

    /// <summary>
    /// Replaced by Parse only when an action names a skill; otherwise the default empty skill
    /// remains, and Dispose sets it to null.
    /// </summary>
    public CardSkill Skill = new CardSkill();

    public FightReplayRecord()
    {
        ReplayType = EReplayItemType.ritNone;
        IsPlayer = false;
        FightPos = -1;
        Result = null;
    }

    public void Dispose()
    {
        if(Result != null)
        {
            Result.Clear();
        }
        Result = null;
        Skill = null;
    }

    class ReplayDetailVisitor : IIntKeyValueContainerVisitor
    {
        public List<AttackResult> m_DetailItems = new List<AttackResult>();
        private bool _burst;

        /// <summary>
        /// The burst flag comes from the whole record, so every target in it gets the same value.
        /// </summary>
        public ReplayDetailVisitor(bool isBurst)
        {
            _burst = isBurst;
        }

        public override bool OnAccept(Int32 Key, IIntKeyValueContainer Value)
        {
            if (Value == null)
                return true;

            AttackResult detail = new AttackResult();
            // Each entry's key is the target slot; inside its value, key 0 is damage, 2 is miss, 3
            // is stun and 4 is remaining hp.
            detail.Pos = (short)Key;
            detail.Damage = Value.getInt(0);
            detail.Burst = _burst;
            detail.Miss = Value.getBool(2);
            detail.Stun = Value.getBool(3);
            detail.hp = Value.getInt(4);

            m_DetailItems.Add(detail);
            return true;
        }   // end of function OnAccept
    }	// end of class ReplayDetailVisitor

    /// <summary>
    /// Never returns null: a null item gives a blank record of type ritNone.
    /// </summary>
    public static FightReplayRecord Parse(IIntKeyValueContainer item)
    {
        FightReplayRecord frr = new FightReplayRecord();
        if (item == null)
            return frr;

        // Record layout: 0 type, 1 slot, 2 side, 4 hit details, 5 skill name, 6 round, 7 big-skill
        // flag, 8 burst flag.
        frr.ReplayType = (EReplayItemType)item.getShort(0);
        frr.IsPlayer = item.getBool(2);
        frr.FightPos = item.getShort(1);
        frr.Round = item.getInt(6);
        frr.IsBigSkill = item.getBool(7);
        frr.IsBurst = item.getBool(8);
        if (frr.ReplayType == EReplayItemType.ritAction)
        {
            string sklName = item.getString(5);
            if (!string.IsNullOrEmpty(sklName))
            {
                frr.Skill = new CardSkill();
                frr.Skill.LoadFromConfig(sklName);
            }
            IIntKeyValueContainer hitDetail = item.getIntContainer(4);
            if (hitDetail == null || hitDetail.getCount() == 0)
            {
                Debug.Log("Failed to parse replay record damage results!");
                return frr;
            }

            ReplayDetailVisitor visitor = new ReplayDetailVisitor(frr.IsBurst);
            hitDetail.iterator(visitor);
            frr.Result = visitor.m_DetailItems;
            // Sorted by slot, so Result[0] is the lowest target slot that TellAttackType inspects.
            frr.Result.Sort(AttackResult.Compare);
        }
        return frr;
    }

    /// <summary>
    /// Returns the damage of the first result for that slot, or 0 when there is none; GetLeftHP
    /// works the same way for hp.
    /// </summary>
    public int GetDamage(int pos)
    {
        if (Result == null || Result.Count == 0)
        {
            return 0;
        }
        foreach (AttackResult t in Result)
        {
            if (t.Pos == pos)
            {
                return t.Damage;
            }
        }
        return 0;
    }

    public int GetLeftHP(int pos)
    {
        if (Result == null || Result.Count == 0) 
        { 
            return 0; 
        }

        foreach (AttackResult t in Result)
        {
            if(t.Pos == pos)
            {
                return t.hp;
            }
        }
        return 0;
    }

    public EHitAdditionalEffect GetIncidentalEffect(int pos)
    {
        if (Result == null || Result.Count == 0)
        {
            return EHitAdditionalEffect.None;
        }
        foreach (AttackResult t in Result)
        {
            if (t.Pos == pos)
            {
                // The order of checks sets priority: miss, then burst, then stun; a matching entry
                // with none of these keeps the scan going.
                if (t.Miss)
                {
                    return EHitAdditionalEffect.Missed;
                }
                if (t.Burst)
                {
                    return EHitAdditionalEffect.Burst;
                }
                if (t.Stun)
                {
                    return EHitAdditionalEffect.Stunned;
                }
            }
        }
        return EHitAdditionalEffect.None;
    }

    public ESkillTargets TellAttackType()
    {
        if (Result == null || Result.Count == 0 || Skill == null)
        {
            return ESkillTargets.None;
        }

        // The target group is chosen from the lowest target slot, e.g. RangeType 5 with
        // Result[0].Pos 4 gives Column1, and RangeType 3 with Pos 4 gives Row1.
        if (Skill.RangeType == 3 || Skill.RangeType == 4)
        {
            if (Result[0].Pos < 3)
            {
                return ESkillTargets.Row0;
            }
            else
            {
                return ESkillTargets.Row1;
            }
        }
        if (Skill.RangeType == 5)
        {
            if (Result[0].Pos == 0 || Result[0].Pos == 3)
            {
                return ESkillTargets.Column0;
            }
            else if (Result[0].Pos == 1 || Result[0].Pos == 4)
            {
                return ESkillTargets.Column1;
            }
            else if (Result[0].Pos == 2 || Result[0].Pos == 5)
            {
                return ESkillTargets.Column2;
            }
        }
        else if (Skill.RangeType == 8)
        {
            return ESkillTargets.Enimies;
        }
        else if (Skill.RangeType == 10)
        {
            return ESkillTargets.Allies;
        }
        return ESkillTargets.None;
    }

    public override string ToString()
    {
        string content = string.Empty;
        if (ReplayType == EReplayItemType.ritAction)
        {
            content = "Attack";
        }
        else if (ReplayType == EReplayItemType.ritWin)
        {
            content = "Win";
        }
        else if (ReplayType == EReplayItemType.ritLose)
        {
            content = "Lose";
        }
        else if (ReplayType == EReplayItemType.ritRoundWin)
        {
            content = "Round Win";
        }
        else
        {
            content = "Invalid action type";
        }
        string msg = string.Format("Fight unit {3}, IsPlayer:{0}, FightPos:{1}, SkillName:{2}",
                                    IsPlayer, FightPos, Skill.SkillName, content);
        // Each target is written as <slot, damage, hp, kind>.
        if (ReplayType == EReplayItemType.ritAction && Result != null)
        {
            msg += ", Damages:";
            string type = string.Empty;
            for (int i = 0; i < Result.Count; ++i)
            {
                if (Result[i].Miss)
                {
                    type = "Miss";
                }
                else if (Result[i].Burst)
                {
                    type = "Burst";
                }
                else if (Result[i].Stun)
                {
                    type = "Stun";
                }
                else
                {
                    type = "Normal";
                }
                msg += "<" + Result[i].Pos + "," + Result[i].Damage + "," + Result[i].hp + "," + type + ">, ";
            }
        }
        return msg;
    }

    public bool GetDirection(int i)
    {
        if (Result != null && i >= 0 && i < Result.Count)
        {
            // Positive damage points toward the acting side's IsPlayer value and zero or negative
            // damage the other way; an index out of range gives false.
            return Result[i].Damage > 0 ? IsPlayer : !IsPlayer;
        }
        return false;
    }
}
