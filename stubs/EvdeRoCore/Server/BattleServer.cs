// Stands in for the game server's fights: PVE and event maps, the ladder, gank and rob, each fought from both teams' cards, and what they give.
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;

public partial class Entity {
  /// <summary>
  /// On the server's record of a player: the fight started and not yet fought (or just fought), the ladder rank (0:
  /// not on it yet), PVE stars by map index ({NormalStar, EliteStar}), the gank state, the gank and rob targets.
  /// </summary>
  public Battle Fighting;
  public int LadderRank;
  public Values Stars, Gank;
  public EntityContainer GankTargets, RobTargets;
}

/// <summary>
/// The other players of the ladder, gank and rob are the players the server holds that have a role. A fight is
/// Fight.Run of the player's team (its cards with FightPos 0-4) against the enemy waves; the answers carry the
/// battle (Battle) and what the client shows of the server's state.
/// </summary>
public partial class Server {
  readonly Random fightRandom = new Random();
  int enemySerial;

  static Values P(Entity player) { return CardRules.Player(player); }
  static void Plus(Values v, string key, int n) { v.Set(key, v.Int(key) + n); }
  static int UserId(Entity player) { return int.Parse(player.Name); }

  List<Entity> RolePlayers() {
    List<Entity> r = new List<Entity>();
    foreach (ServerAccount a in Accounts.ToArray())
      if ((a.Player != null || a.Start != null) && P(Player(a)).Str("NickName") != "") r.Add(a.Player);
    return r;
  }

  Entity RolePlayer(int userId) { return RolePlayers().Find(e => UserId(e) == userId); }

  /// <summary>Other players with a team, in a random order.</summary>
  List<Entity> Others(Entity player) {
    List<Entity> r = RolePlayers().FindAll(e => e != player && BattleRules.Fighters(e).Count > 0);
    for (int i = r.Count - 1; i > 0; i--) {
      int j = fightRandom.Next(i + 1);
      Entity x = r[i]; r[i] = r[j]; r[j] = x;
    }
    return r;
  }

  /// <summary>A side as it fights: each card's define at its level and place, with the HP of the equipment it wears.</summary>
  static List<FightCard> Team(List<Entity> cards) {
    List<FightCard> team = new List<FightCard>();
    foreach (Entity e in cards) {
      Values i = CardRules.Info(e);
      FightCard c = FightCard.Of(e.Define.Name, Math.Max(1, i.Int("Level")), (short)i.Int("FightPos"));
      if (c == null) continue;
      c.HP += (int)Equip.Worn(e.Find("CardBaseInfo")).Num("HP");
      team.Add(c);
    }
    return team;
  }

  /// <summary>An enemy card: of a card define, or a copy of a player's card, at a level (and place).</summary>
  Entity Enemy(ElementDefine define, Entity copyOf, int level, int pos) {
    Entity e = new Entity("Enemy" + (++enemySerial), copyOf == null ? define : copyOf.Define);
    if (copyOf != null) e.Root.Update(copyOf.Root);
    Values i = CardRules.Info(e);
    i.Set("Level", level);
    if (copyOf == null) i.Set("FightPos", pos);
    return e;
  }

  Battle Fought(Entity player, Battle b) {
    b.Replay = Fight.Run(Team(BattleRules.Fighters(player)), b.Waves.ConvertAll(Team), fightRandom.Next());
    b.Result = Fight.Won(b.Replay) ? 1 : 0;
    return b;
  }

  /// <summary>
  /// The battle's coin, gold, prestige and exp to the player; reaching a level's Exp (PlayerLevelTable) raises the
  /// level, and with it the card bag, the friend limit and the power (IncCardBagCapacity, IncFriendUpperLimit, PresentPower).
  /// </summary>
  static void Give(Entity player, Battle b) {
    Values p = P(player);
    Table t = Core.Instance.PlayerLevels;
    Plus(p, "Coin", b.Coin);
    Plus(p, "Gold", b.Gold);
    Plus(p, "Prestige", (int)b.Prestige);
    Plus(p, "Exp", b.Exp);
    while (p.Int("Level") < t.Max && t.Get(p.Int("Level") + 1, "Exp") <= p.Int("Exp")) {
      int level = p.Int("Level") + 1;
      p.Set("Level", level);
      Plus(p, "CardBagCapacity", t.Get(level, "IncCardBagCapacity"));
      Plus(p, "FriendUpperLimit", t.Get(level, "IncFriendUpperLimit"));
      Plus(p, "Power", t.Get(level, "PresentPower"));
    }
  }

  string AnyOf(Values list) {
    return list == null || list.Count == 0 ? null : list.Str(list.Keys[fightRandom.Next(list.Count)]);
  }

  //---- PVE (MapLibrary: Power, Exp, Coin, Gold, EnemyLevel, Enemies: one wave of card defines or a list of waves,
  //     Drop, DropEquip). An elite map's enemies are of twice the level and give twice the exp and coin.

  public Battle EnterMap(Entity player, string map, int type) {
    Battle b = new Battle { Map = map, Type = type, Code = BattleRules.CanEnter(player, map, type) };
    if (b.Code != 0) return b;
    Values row = BattleRules.MapRow(map), enemies = row.Sub("Enemies") ?? new Values();
    int level = row.Int("EnemyLevel") * (type == BattleRules.Elite ? 2 : 1);
    foreach (Values wave in enemies.Sub("0") == null ? new List<Values> { enemies } : enemies.Keys.ConvertAll(enemies.Sub)) {
      List<Entity> w = new List<Entity>();
      foreach (string k in wave.Keys) {
        ElementDefine d = Core.Instance.Elements.Library.Get(wave.Str(k));
        if (d != null) w.Add(Enemy(d, null, level, w.Count));
      }
      b.Waves.Add(w);
    }
    player.Fighting = b;
    return b;
  }

  /// <summary>
  /// The fight on the map entered: it costs the map's Power (and an elite or event entry); a win gives the awards,
  /// a card of Drop and an equipment of DropEquip, opens the next map (PVE/PVEElite) and keeps the best stars.
  /// </summary>
  public Battle FightPVE(Entity player) {
    Battle b = player.Fighting;
    if (b == null || b.Kind != Battle.PVE || b.Result >= 0) b = new Battle { Code = 1 };
    else {
      Values row = BattleRules.MapRow(b.Map), p = P(player), r = CardRules.Record(player);
      int index = Core.Instance.PVE.MapList.Data.Sub(b.Map).Int("Index"), times = b.Type == BattleRules.Elite ? 2 : 1;
      Plus(p, "Power", -row.Int("Power"));
      if (b.Type == BattleRules.Elite) Plus(r, "EliteActivity", 1);
      if (b.Type == BattleRules.Activity) Plus(r.Sub("APVEEnterTimes") ?? r.Add("APVEEnterTimes"), BattleRules.ActivityOf(b.Map).Str("ActivityId"), 1);
      Fought(player, b);
      if (b.Result == 1) {
        b.Star = Stars(b.Replay, BattleRules.Fighters(player).Count);
        b.Coin = row.Int("Coin") * times;
        b.Exp = row.Int("Exp") * times;
        b.Gold = row.Int("Gold");
        b.Prestige = (uint)row.Int("Prestige");
        Give(player, b);
        string drop = AnyOf(row.Sub("Drop")), equip = AnyOf(row.Sub("DropEquip"));
        Entity card = drop == null ? null : GiveCard(player, drop, 1);
        EquipBag(player);
        Entity e = equip == null ? null : AddEquip(player, equip);
        if (card != null) b.Cards.Add(card);
        if (e != null) b.Equips.Add(e);
        if (b.Type != BattleRules.Activity) {
          string key = b.Type == BattleRules.Elite ? "PVEElite" : "PVE", star = b.Type == BattleRules.Elite ? "EliteStar" : "NormalStar";
          if (index >= p.Int(key)) p.Set(key, index + 1);
          Values s = StarsOf(player).Sub(index.ToString()) ?? StarsOf(player).Add(index.ToString());
          if (b.Star > s.Int(star)) s.Set(star, b.Star);
        }
      }
    }
    b.Info = new Values();
    b.Info.CopyFrom(StarsOf(player), false);
    return b;
  }

  /// <summary>3 stars for a win with no card of the team killed, 2 with at most half of them killed, else 1.</summary>
  static int Stars(Values replay, int team) {
    List<string> dead = new List<string>();
    foreach (string k in replay.Keys) {
      Values r = replay.Sub(k), hits = r.Sub("4");
      if (hits == null || r.Bool("2")) continue;
      foreach (string t in hits.Keys) if (hits.Sub(t).Int("4") == 0 && !dead.Contains(t)) dead.Add(t);
    }
    return dead.Count == 0 ? 3 : dead.Count * 2 <= team ? 2 : 1;
  }

  Values StarsOf(Entity player) { return player.Stars ?? (player.Stars = new Values()); }

  public Battle EvaluationOf(Entity player) {
    Battle b = new Battle();
    b.Info.CopyFrom(StarsOf(player), false);
    return b;
  }

  /// <summary>Each event's window today (ActivityPVECategory DailyOpenTime, DailyCloseTime), by ActivityId.</summary>
  public Battle ActivityInfo() {
    Battle b = new Battle();
    Values all = Core.Instance.PVE.ActivityCategory.Data;
    foreach (string k in all.Keys) {
      int close, next;
      BattleRules.Window(all.Sub(k), out close, out next);
      Values a = b.Info.Add(all.Sub(k).Str("ActivityId"));
      a.Set("CloseTime", close);
      a.Set("NextOpenTime", next);
    }
    return b;
  }

  //---- the ladder (Misc "Ladder": WinPrestige, LosePrestige, Coin, Exp, CoolingSeconds, CoolingGold)

  /// <summary>The players with a role by rank; those not on it yet come in last, by level.</summary>
  List<Entity> Ladder() {
    List<Entity> all = RolePlayers(), fresh = all.FindAll(e => e.LadderRank == 0);
    fresh.Sort((a, b) => P(a).Int("Level") != P(b).Int("Level") ? P(b).Int("Level").CompareTo(P(a).Int("Level")) : UserId(a).CompareTo(UserId(b)));
    int last = 0;
    foreach (Entity e in all) last = Math.Max(last, e.LadderRank);
    foreach (Entity e in fresh) e.LadderRank = ++last;
    all.Sort((a, b) => a.LadderRank.CompareTo(b.LadderRank));
    return all;
  }

  /// <summary>The top ten and the ten around the player ({Index, UserId, NickName, Level, CardName}), and its place.</summary>
  public Battle LadderList(Entity player) {
    List<Entity> all = Ladder();
    int me = all.IndexOf(player), from = Math.Max(0, Math.Min(me - 5, all.Count - 10));
    Battle b = new Battle();
    b.Info.Set("MyIndex", me);
    Values top = b.Info.Add("Top"), near = b.Info.Add("Near");
    for (int i = 0; i < all.Count; i++)
      foreach (Values list in new[] { i < 10 ? top : null, me >= 0 && i >= from && i < from + 10 ? near : null }) {
        if (list == null) continue;
        Values item = list.Add(list.Count.ToString());
        item.Set("Index", i);
        item.Set("UserId", UserId(all[i]));
        item.Set("NickName", P(all[i]).Str("NickName"));
        item.Set("Level", P(all[i]).Int("Level"));
        item.Set("CardName", BattleRules.MainCard(all[i]));
      }
    return b;
  }

  public Battle StartPK(Entity player, int index) {
    List<Entity> all = Ladder();
    Battle b = new Battle { Kind = Battle.Ladder, Index = index, Code = BattleRules.CanPK(player) };
    if (b.Code == 0 && (index < 0 || index >= all.Count || all[index] == player)) b.Code = 1;
    if (b.Code != 0) return b;
    b.Target = UserId(all[index]);
    b.Waves.Add(BattleRules.Fighters(all[index]));
    if (b.Targets.Count == 0) b.Code = 3;
    else player.Fighting = b;
    return b;
  }

  /// <summary>A win over a player placed higher takes its place; every PK counts one of the day's and starts the cooling.</summary>
  public Battle GoPK(Entity player) {
    Battle b = player.Fighting;
    if (b == null || b.Kind != Battle.Ladder || b.Result >= 0) return new Battle { Kind = Battle.Ladder, Code = 1 };
    Values ladder = BattleRules.Ladder, r = CardRules.Record(player);
    Entity target = RolePlayer(b.Target);
    Fought(player, b);
    if (b.Result == 1 && target != null && target.LadderRank < player.LadderRank) {
      int rank = target.LadderRank;
      target.LadderRank = player.LadderRank;
      player.LadderRank = rank;
    }
    b.NewIndex = Ladder().IndexOf(player);
    b.Prestige = (uint)ladder.Int(b.Result == 1 ? "WinPrestige" : "LosePrestige");
    b.Coin = b.Result * ladder.Int("Coin");
    b.Exp = b.Result * ladder.Int("Exp");
    Give(player, b);
    Plus(r, "LadderActivity", 1);
    r.Set("LadderCoolingEnd", BattleRules.Now + ladder.Int("CoolingSeconds"));
    return b;
  }

  public Battle CleanLadderCooling(Entity player) {
    Battle b = new Battle { Code = BattleRules.CanCleanCooling(player) };
    if (b.Code != 0) return b;
    Plus(P(player), "Gold", -BattleRules.Ladder.Int("CoolingGold"));
    CardRules.Record(player).Set("LadderCoolingEnd", 0);
    return b;
  }

  //---- gank (Config/GankSystem: TargetCount, MaxBribeTimes, GoldForBribing, HolyShitKills, HolyShitGold, Rounds:
  //     [{Name, Description, EnemyLevel, Score, Coin, Exp}]). Targets are other players, their team at the round's
  //     level; when all of a round's are beaten the next refresh starts the next round. A config player starts with
  //     its "GankScore".

  Values GankOf(Entity player) {
    if (player.Gank != null) return player.Gank;
    ServerAccount a = Accounts.Find(x => x.Player == player);
    player.Gank = new Values();
    player.Gank.Set("Score", a == null || a.Start == null ? 0 : a.Start.Int("GankScore"));
    return player.Gank;
  }

  EntityContainer GankBag(Entity player) { return player.GankTargets ?? (player.GankTargets = new EntityContainer()); }

  /// <summary>What the client shows: my gank state with my place and best place, the top list of players with a score, my targets.</summary>
  Battle GankAnswer(Entity player, int code) {
    List<Entity> all = RolePlayers().FindAll(e => GankOf(e).Int("Score") > 0);
    all.Sort((a, b) => GankOf(a).Int("Score") != GankOf(b).Int("Score") ? GankOf(b).Int("Score").CompareTo(GankOf(a).Int("Score")) : UserId(a).CompareTo(UserId(b)));
    Values g = GankOf(player);
    int place = all.IndexOf(player) + 1;
    g.Set("Place", place);
    if (place > 0 && (g.Int("BestPlace") == 0 || place < g.Int("BestPlace"))) g.Set("BestPlace", place);
    Battle b = new Battle { Kind = Battle.Gank, Code = code, Bag = GankBag(player) };
    b.Info.CopyFrom(g, false);
    Values top = b.Info.Add("Top");
    foreach (Entity e in all) {
      Values item = top.Add(top.Count.ToString());
      item.Set("Place", top.Count);
      item.Set("NickName", P(e).Str("NickName"));
      item.Set("Score", GankOf(e).Int("Score"));
      item.Set("HolyShitTimes", GankOf(e).Int("AccumulatedHolyShitTimes"));
      item.Set("MainCardName", BattleRules.MainCard(e));
    }
    return b;
  }

  public Battle GankInfo(Entity player) { return GankAnswer(player, 0); }

  public Battle RefreshGankTargets(Entity player) {
    if (!BattleRules.Open(BattleRules.GankConfig)) return GankAnswer(player, 7);
    EntityContainer bag = GankBag(player);
    Values g = GankOf(player), rounds = BattleRules.GankConfig.Sub("Rounds") ?? new Values();
    if (bag.Entities.Count > 0 && bag.Entities.TrueForAll(e => e.Find("GankTargetBaseInfo").Property.Int("State") != 0)) {
      g.Set("RoundIndex", (g.Int("RoundIndex") + 1) % Math.Max(1, rounds.Count));
      foreach (Entity e in bag.Entities.ToArray()) bag.Remove(e);
    }
    if (bag.Entities.Count == 0) {
      Values round = BattleRules.Round(g.Int("RoundIndex"));
      List<Entity> others = Others(player);
      for (int i = 0; i < Math.Min(others.Count, BattleRules.GankConfig.Int("TargetCount")); i++) {
        Entity t = new Entity("Gank" + (++enemySerial), Core.Instance.Elements.Library.Get("GankTarget"));
        Values v = t.Find("GankTargetBaseInfo").Property;
        v.Set("TargetId", enemySerial);
        v.Set("UserId", UserId(others[i]));
        v.Set("NickName", P(others[i]).Str("NickName"));
        v.Set("Level", round.Int("EnemyLevel"));
        v.Set("MainCardName", BattleRules.MainCard(others[i]));
        v.Set("State", 0);
        v.Set("RoundIndex", g.Int("RoundIndex"));
        bag.Add(t);
      }
    }
    return GankAnswer(player, bag.Entities.Count == 0 ? 2 : 0);
  }

  public Battle StartGank(Entity player, int id) {
    Battle b = GankAnswer(player, BattleRules.CanGank(GankBag(player), id));
    Values t = b.Code == 0 ? BattleRules.GankTarget(GankBag(player), id) : null;
    Entity target = t == null ? null : RolePlayer(t.Int("UserId"));
    if (b.Code == 0 && target == null) b.Code = 2;
    if (b.Code != 0) return b;
    b.Target = id;
    b.Waves.Add(BattleRules.Fighters(target).ConvertAll(c => Enemy(null, c, t.Int("Level"), 0)));
    player.Fighting = b;
    return b;
  }

  /// <summary>A win beats the target and scores the round's Score, coin and exp; every HolyShitKills kills in a row give HolyShitGold. A loss ends the run of kills.</summary>
  public Battle GoGank(Entity player) {
    Battle b = player.Fighting;
    if (b == null || b.Kind != Battle.Gank || b.Result >= 0) return GankAnswer(player, 3);
    Values g = GankOf(player), cfg = BattleRules.GankConfig, round = BattleRules.Round(g.Int("RoundIndex")), t = BattleRules.GankTarget(GankBag(player), b.Target);
    Fought(player, b);
    if (b.Result == 1) {
      if (t != null) t.Set("State", 1);
      Plus(g, "KillTimes", 1);
      b.Score = round.Int("Score");
      b.Coin = round.Int("Coin");
      b.Exp = round.Int("Exp");
      Plus(g, "Score", b.Score);
      if (g.Int("KillTimes") % Math.Max(1, cfg.Int("HolyShitKills")) == 0) {
        Plus(g, "HolyShitTimes", 1);
        Plus(g, "AccumulatedHolyShitTimes", 1);
        b.Gold = cfg.Int("HolyShitGold");
      }
      Give(player, b);
    } else {
      g.Set("KillTimes", 0);
      g.Set("HolyShitTimes", 0);
    }
    b.Info = GankAnswer(player, 0).Info;
    return b;
  }

  /// <summary>Gold buys the target off: it counts as beaten and scores the round's Score.</summary>
  public Battle Bribe(Entity player, int id) {
    Values g = GankOf(player);
    int code = BattleRules.CanBribe(player, g, GankBag(player), id);
    if (code == 0) {
      Plus(P(player), "Gold", -BattleRules.GankConfig.Int("GoldForBribing"));
      Plus(g, "BribeTimes", 1);
      Plus(g, "Score", BattleRules.Round(g.Int("RoundIndex")).Int("Score"));
      BattleRules.GankTarget(GankBag(player), id).Set("State", 1);
    }
    return GankAnswer(player, code);
  }

  //---- rob (Config/RobSystem: TargetCount, AwardCoinRate, MaxLossCoin, LossMorale, AwardExp, AwardPrestige)

  EntityContainer RobBag(Entity player) { return player.RobTargets ?? (player.RobTargets = new EntityContainer()); }

  /// <summary>New targets: other players with a team and the coin a win would take from each; the first query keeps those there are.</summary>
  public Battle RobTargetsOf(Entity player, bool first) {
    EntityContainer bag = RobBag(player);
    if (!first || bag.Entities.Count == 0) {
      foreach (Entity e in bag.Entities.ToArray()) bag.Remove(e);
      List<Entity> others = Others(player);
      for (int i = 0; i < Math.Min(others.Count, BattleRules.RobConfig.Int("TargetCount")); i++) {
        Entity t = new Entity("Rob" + UserId(others[i]), Core.Instance.Elements.Library.Get("RobTarget"));
        Values v = t.Find("RobTargetBaseInfo").Property;
        v.Set("TargetId", UserId(others[i]));
        v.Set("NickName", P(others[i]).Str("NickName"));
        v.Set("Level", P(others[i]).Int("Level"));
        v.Set("MainCardName", BattleRules.MainCard(others[i]));
        v.Set("AwardCoin", BattleRules.LossOf(others[i]));
        bag.Add(t);
      }
    }
    return new Battle { Kind = Battle.Rob, Code = bag.Entities.Count == 0 ? 2 : 0, Bag = bag };
  }

  public Battle StartRob(Entity player, int id) {
    Battle b = new Battle { Kind = Battle.Rob, Target = id, Code = BattleRules.CanRob(player, RobBag(player), id), Bag = RobBag(player) };
    Entity target = b.Code == 0 ? RolePlayer(id) : null;
    if (b.Code == 0 && target == null) b.Code = 2;
    if (b.Code != 0) return b;
    b.Waves.Add(BattleRules.Fighters(target));
    player.Fighting = b;
    return b;
  }

  /// <summary>Each rob costs LossMorale. A win takes the target's loss coin, a loss gives the robber's own; the target leaves the list.</summary>
  public Battle GoRob(Entity player) {
    Battle b = player.Fighting;
    if (b == null || b.Kind != Battle.Rob || b.Result >= 0) return new Battle { Kind = Battle.Rob, Code = 3, Bag = RobBag(player) };
    Values cfg = BattleRules.RobConfig;
    Entity target = RolePlayer(b.Target), robbed = RobBag(player).Entities.Find(e => e.Find("RobTargetBaseInfo").Property.Int("TargetId") == b.Target);
    Fought(player, b);
    Plus(P(player), "Morale", -cfg.Int("LossMorale"));
    if (b.Result == 1) {
      b.Coin = target == null ? 0 : BattleRules.LossOf(target);
      b.Exp = cfg.Int("AwardExp");
      b.Prestige = (uint)cfg.Int("AwardPrestige");
    } else {
      b.LossCoin = BattleRules.LossOf(player);
    }
    if (target != null) Plus(P(target), "Coin", b.LossCoin - b.Coin);
    Plus(P(player), "Coin", -b.LossCoin);
    Give(player, b);
    if (robbed != null) RobBag(player).Remove(robbed);
    return b;
  }
}

}
