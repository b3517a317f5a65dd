// Stand-in for the game server's fight computation: two teams of cards into the replay FightReplayRecord reads.
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;

/// <summary>
/// A card as it fights: attack and HP from its define's Initial* + Grow* × (level - 1), raised by its auto skill
/// ("HP"/"Attack" by Value %, "Mis"/"BreakOut"/"Luck"/"Fastness" by Value / 100), and its manual skills.
/// Mis is the chance to dodge a hit, BreakOut to burst (× 1.5 damage), Luck to stun the target, Fastness to
/// resist a stun. Pos is the slot 0..5 (row pos / 3, column pos % 3).
/// </summary>
public class FightCard {
  public string Name, Skill1 = "", Skill2 = "";
  public int Level, Attack, HP;
  public short Pos;
  public float Mis = 0.05f, BreakOut = 0.1f, Luck = 0.1f, Fastness = 0f;

  /// <summary>From the card define of that name; null when there is none.</summary>
  public static FightCard Of(string name, int level, short pos) {
    ElementDefine define = Core.Instance.Elements.Library.Get(name);
    Values card = define == null ? null : define.Defaults.Sub("Card");
    Values info = card == null ? null : card.Sub("CardBaseInfo");
    if (info == null) return null;
    FightCard c = new FightCard();
    c.Name = name;
    c.Level = level;
    c.Pos = pos;
    c.Attack = info.Int("InitialAttack") + info.Int("GrowAttack") * (level - 1);
    c.HP = info.Int("InitialHP") + info.Int("GrowHP") * (level - 1);
    c.Skill1 = info.Str("ManualSkill1");
    c.Skill2 = info.Str("ManualSkill2");
    Values auto = Core.Instance.Skills.Auto.Data.Sub(info.Str("AutoSkill"));
    if (auto != null) {
      int v = auto.Int("Value");
      switch (auto.Str("Property")) {
        case "HP": c.HP += c.HP * v / 100; break;
        case "Attack": c.Attack += c.Attack * v / 100; break;
        case "Mis": c.Mis += v / 100f; break;
        case "BreakOut": c.BreakOut += v / 100f; break;
        case "Luck": c.Luck += v / 100f; break;
        case "Fastness": c.Fastness += v / 100f; break;
      }
    }
    return c;
  }
}

/// <summary>
/// The replay: an int-key container of records 0..n-1. A record's keys: 0 type (short: EReplayItemType, action 0,
/// round win 1, win 2, lose 3), 1 acting slot (short), 2 acting side is the attackers (bool), 4 hits (int-key
/// container by target slot: 0 HP change (int, negative damage, positive heal, 0 on a miss), 2 miss, 3 stun
/// (bool), 4 target HP left (int)), 5 manual skill name, 6 turn (int, from 1 in each wave), 7 big skill,
/// 8 burst (bool). Each turn every living attacker acts in slot order, then every living defender; a card
/// stunned by a hit skips its next action. The skill is ManualSkill1, or ManualSkill2 as the big skill on a
/// card's every third action; its "Range" picks the targets as the client draws them (0-1 first living
/// enemy, 2 a random one, 3 front row, 4 back row, 5 a column, 6-7 two or three random, 8 all, 9 itself,
/// 10 all allies; 9 and 10 heal) and "Damage" is the % of attack. A wave of defenders killed ends in a round
/// win and the next wave meets the attackers at full HP; the last one killed is a win; all attackers dead,
/// or 20 turns without an end, is a loss.
/// </summary>
public static class Fight {
  public const short Action = 0, RoundWin = 1, Win = 2, Lose = 3;
  const int MaxTurns = 20;

  class Unit {
    public FightCard Card;
    public int Hp, Acts;
    public bool Stunned, Attacker;
  }

  public static Values Run(List<FightCard> attackers, List<FightCard> defenders, int seed) {
    return Run(attackers, new List<List<FightCard>> { defenders }, seed);
  }

  public static Values Run(List<FightCard> attackers, List<List<FightCard>> waves, int seed) {
    Random random = new Random(seed);
    Values replay = new Values();
    for (int w = 0; w < waves.Count; w++) {
      List<Unit> us = Units(attackers, true), them = Units(waves[w], false);
      int turn = 1;
      for (; turn <= MaxTurns && Alive(us) && Alive(them); turn++)
        foreach (Unit u in Order(us, them)) {
          if (u.Hp <= 0) continue;
          if (u.Stunned) { u.Stunned = false; continue; }
          Act(replay, random, u, u.Attacker ? us : them, u.Attacker ? them : us, turn);
          if (!Alive(us) || !Alive(them)) break;
        }
      if (Alive(them) || !Alive(us)) return End(replay, Lose, turn);
      if (w < waves.Count - 1) End(replay, RoundWin, turn);
    }
    return End(replay, Win, 0);
  }

  /// <summary>True when the replay ends in a win of the attackers.</summary>
  public static bool Won(Values replay) {
    Values last = replay.Sub((replay.Count - 1).ToString());
    return last != null && last.Int("0") == Win;
  }

  static List<Unit> Units(List<FightCard> cards, bool attacker) {
    List<Unit> r = new List<Unit>();
    foreach (FightCard c in cards) if (c != null) r.Add(new Unit { Card = c, Hp = c.HP, Attacker = attacker });
    r.Sort((a, b) => a.Card.Pos.CompareTo(b.Card.Pos));
    return r;
  }

  static List<Unit> Order(List<Unit> us, List<Unit> them) {
    List<Unit> r = new List<Unit>(us);
    r.AddRange(them);
    return r;
  }

  static bool Alive(List<Unit> side) {
    return side.Exists(u => u.Hp > 0);
  }

  static Values End(Values replay, short type, int turn) {
    Values r = replay.Add(replay.Count.ToString());
    r.Set("0", type);
    r.Set("1", (short)-1);
    r.Set("2", true);
    r.Set("6", turn);
    return replay;
  }

  static void Act(Values replay, Random random, Unit u, List<Unit> own, List<Unit> foes, int turn) {
    bool big = u.Card.Skill2 != "" && u.Acts % 3 == 2;
    string skill = big ? u.Card.Skill2 : u.Card.Skill1;
    Values cfg = Core.Instance.Skills.Manual.Data.Sub(skill);
    if (cfg == null) return;
    u.Acts++;
    int range = cfg.Int("Range");
    bool heal = range == 9 || range == 10;
    bool burst = !heal && random.NextDouble() < u.Card.BreakOut;
    int amount = u.Card.Attack * cfg.Int("Damage") / 100 * (burst ? 3 : 2) / 2;

    Values r = replay.Add(replay.Count.ToString());
    r.Set("0", Action);
    r.Set("1", u.Card.Pos);
    r.Set("2", u.Attacker);
    r.Set("5", skill);
    r.Set("6", turn);
    r.Set("7", big);
    r.Set("8", burst);
    Values hits = r.Add("4");
    foreach (Unit t in Targets(random, range, u, own, foes)) {
      bool miss = !heal && random.NextDouble() < t.Card.Mis;
      bool stun = !heal && !miss && random.NextDouble() < u.Card.Luck - t.Card.Fastness;
      int change = miss ? 0 : heal ? amount : -amount;
      t.Hp = Math.Min(t.Card.HP, Math.Max(0, t.Hp + change));
      t.Stunned |= stun && t.Hp > 0;
      Values h = hits.Add(t.Card.Pos.ToString());
      h.Set("0", change);
      h.Set("2", miss);
      h.Set("3", stun && t.Hp > 0);
      h.Set("4", t.Hp);
    }
  }

  static List<Unit> Targets(Random random, int range, Unit u, List<Unit> own, List<Unit> foes) {
    List<Unit> live = foes.FindAll(t => t.Hp > 0);
    switch (range) {
      case 2: return Pick(random, live, 1);
      case 3: case 4: {
        List<Unit> row = live.FindAll(t => t.Card.Pos / 3 == range - 3);
        return row.Count > 0 ? row : live.FindAll(t => t.Card.Pos / 3 == 4 - range);
      }
      case 5: return live.FindAll(t => t.Card.Pos % 3 == live[0].Card.Pos % 3);
      case 6: return Pick(random, live, 2);
      case 7: return Pick(random, live, 3);
      case 8: return live;
      case 9: return new List<Unit> { u };
      case 10: return own.FindAll(t => t.Hp > 0);
      default: return live.GetRange(0, 1);
    }
  }

  static List<Unit> Pick(Random random, List<Unit> live, int n) {
    List<Unit> r = new List<Unit>(live), picked = new List<Unit>();
    while (picked.Count < n && r.Count > 0) {
      int i = random.Next(r.Count);
      picked.Add(r[i]);
      r.RemoveAt(i);
    }
    picked.Sort((a, b) => a.Card.Pos.CompareTo(b.Card.Pos));
    return picked;
  }
}

}

namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using EvdeRo.Native;

/// <summary>A card's CardBaseInfo ctrler: its fight values are those of FightCard.</summary>
partial class EvdeRoCorePINVOKE {
  static FightCard FC(HandleRef self) {
    Ctrler c = Ptr.To<Ctrler>(self);
    return FightCard.Of(c.Entity.Define.Name, Math.Max(1, c.Property.Int("Level")), 0);
  }

  public static IntPtr getCardBaseInfoCtrler(HandleRef entity) { return Ptr.Of(Ptr.To<Entity>(entity).Find("CardBaseInfo")); }
  public static void CCtrlerCardBaseInfo_updateFightProperty(HandleRef self) {}
  public static float CCtrlerCardBaseInfo_getHP(HandleRef self) { return FC(self).HP; }
  public static IntPtr CCtrlerCardBaseInfo_getEquipAbilities(HandleRef self) { return Ptr.Of(Equip.Worn(Ptr.To<Ctrler>(self))); }
  public static float EquipAbilities_HP_get(HandleRef self) { return (float)V(self).Num("HP"); }
}

}
