// Replacement of the absent native library EvdeRoCore: PVE and event maps, the ladder, gank and rob on the client: requests, what the answers leave, fights' replays and awards.
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;

/// <summary>
/// What the server answers a fight request with: a code, the map or target fought, the enemy waves (a player's team
/// is one wave), and once fought the replay, the result (1 win, 0 loss, -1 not fought) and what it gave or cost.
/// Info carries the rest of an answer (stars, lists, gank state).
/// </summary>
public class Battle {
  public const int PVE = 0, Ladder = 1, Gank = 2, Rob = 3;
  public int Kind, Code, Type, Target = -1, Index = -1, NewIndex = -1, Result = -1, Star, Coin, Exp, Gold, Score, LossCoin;
  public uint Prestige;
  public string Map = "";
  public readonly List<List<Entity>> Waves = new List<List<Entity>>();
  public readonly List<Entity> Cards = new List<Entity>(), Equips = new List<Entity>();
  public Values Replay, Info = new Values();
  public EntityContainer Bag;

  public List<Entity> Targets { get { return Waves.Count > 0 ? Waves[0] : new List<Entity>(); } }

  public Entity Enemy(int wave, int pos) {
    return wave < 0 || wave >= Waves.Count ? null : Waves[wave].Find(e => CardRules.Info(e).Int("FightPos") == pos);
  }
}

/// <summary>
/// The fight rules, worked out on a player: the server's record, or the client's copy (the checks made before a
/// request is sent). Codes are the indexes of the scripts' text tables (PVEErrorInfo, PVPErrorInfo, GankUI1,
/// RobUI).
/// </summary>
public static class BattleRules {
  public const int Elite = 1, Activity = 2;

  public static int Now { get { return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); } }
  static Values P(Entity player) { return CardRules.Player(player); }
  static Values Misc(string name) { return Core.Instance.Misc.Data.Sub(name) ?? new Values(); }

  /// <summary>A daily window (DailyOpenTime, DailyCloseTime: seconds of the day): when it closes if open now, else 0; when it opens next.</summary>
  public static void Window(Values cfg, out int close, out int next) {
    long day = new DateTimeOffset(DateTime.Today).ToUnixTimeSeconds(), open = day + cfg.Int("DailyOpenTime"), end = day + cfg.Int("DailyCloseTime");
    close = Now >= open && Now < end ? (int)end : 0;
    next = (int)(Now < open ? open : open + 86400);
  }

  public static bool Open(Values cfg) {
    int close, next;
    Window(cfg, out close, out next);
    return close > 0;
  }

  /// <summary>The team: the player's cards whose FightPos is 0-4 (the team formation's model).</summary>
  public static List<Entity> Fighters(Entity player) { return player.Cards.Entities.FindAll(CardRules.Fighting); }

  /// <summary>The define name of the team's leader (else its first card), or "".</summary>
  public static string MainCard(Entity player) {
    List<Entity> team = Fighters(player);
    Entity lead = team.Find(e => CardRules.Info(e).Bool("IsLeader")) ?? (team.Count > 0 ? team[0] : null);
    return lead == null ? "" : lead.Define.Name;
  }

  //---- PVE (EPVEError): 2 no map, 3 map not reached, 4 level too low, 5 power too little, 6 no times left,
  //     8 card bag full, 13 no event, 14 event not open, 16 equipment bag full.

  public static Values MapRow(string map) { return Core.Instance.PVE.MapLibrary.Data.Sub(map); }

  /// <summary>The event category (ActivityPVECategory) whose maps hold the map, or null.</summary>
  public static Values ActivityOf(string map) {
    Values all = Core.Instance.PVE.ActivityCategory.Data;
    foreach (string k in all.Keys) {
      Values maps = all.Sub(k).Sub("Map") ?? new Values();
      if (maps.Keys.Exists(i => maps.Str(i) == map)) return all.Sub(k);
    }
    return null;
  }

  public static Values ActivityById(int id) {
    Values all = Core.Instance.PVE.ActivityCategory.Data;
    string key = all.Keys.Find(k => all.Sub(k).Int("ActivityId") == id);
    return key == null ? null : all.Sub(key);
  }

  /// <summary>Entries into an event left: its EnterTimes less those used (PlayerActivityRecord "APVEEnterTimes").</summary>
  public static int EnterTimesLeft(Values record, int id) {
    Values cat = ActivityById(id), used = record.Sub("APVEEnterTimes");
    return cat == null ? 0 : Math.Max(0, cat.Int("EnterTimes") - (used == null ? 0 : used.Int(id.ToString())));
  }

  static EntityContainer EquipBag(Entity player) {
    return player == Core.Instance.Players.Mine ? player.Equips : Core.Instance.Server.EquipBag(player);
  }

  public static int CanEnter(Entity player, string map, int type) {
    Values row = MapRow(map), list = Core.Instance.PVE.MapList.Data.Sub(map), p = P(player), r = CardRules.Record(player);
    if (row == null || list == null) return 2;
    if (type == Activity) {
      Values cat = ActivityOf(map);
      if (cat == null) return 13;
      if (!Open(cat)) return 14;
      if (EnterTimesLeft(r, cat.Int("ActivityId")) <= 0) return 6;
    } else {
      if (list.Int("Level") > p.Int("Level")) return 4;
      if (list.Int("Index") > p.Int(type == Elite ? "PVEElite" : "PVE")) return 3;
      if (type == Elite && r.Int("EliteActivity") >= Core.Instance.Misc.Data.Int("MaxEliteTimes")) return 6;
    }
    if (row.Int("Power") > p.Int("Power")) return 5;
    if (CardRules.Room(player, player.Cards) < 1) return 8;
    return EquipBag(player).Entities.Count >= Core.Instance.Misc.Data.Int("EquipBagCapacity") ? 16 : 0;
  }

  //---- ladder (PVP_ErrorCode_*): 1 no such target, 2 no times left, 3 target has no card, 4 cooling, 5 not
  //     cooling, 6 gold too little, 7 the team costs more than the player's cost. Misc "Ladder" holds its numbers.

  public static Values Ladder { get { return Misc("Ladder"); } }

  public static int CoolingLeft(Entity player) { return Math.Max(0, CardRules.Record(player).Int("LadderCoolingEnd") - Now); }

  public static int CanPK(Entity player) {
    if (CoolingLeft(player) > 0) return 4;
    if (CardRules.Record(player).Int("LadderActivity") >= Core.Instance.Misc.Data.Int("MaxLadderTimes")) return 2;
    int cost = 0;
    foreach (Entity e in Fighters(player)) cost += CardRules.Info(e).Int("Cost");
    return cost > CardRules.Cost(player) ? 7 : 0;
  }

  public static int CanCleanCooling(Entity player) {
    if (CoolingLeft(player) <= 0) return 5;
    return P(player).Int("Gold") < Ladder.Int("CoolingGold") ? 6 : 0;
  }

  //---- gank (GankSystem_ErrorCode_*): 2 no such target, 4 target beaten, 5 no bribes left, 6 gold too little,
  //     7 not open. Config/GankSystem holds its numbers and rounds.

  public static Values GankConfig { get { return Core.Instance.Gank.Data; } }

  public static Values Round(int index) { return (GankConfig.Sub("Rounds") ?? new Values()).Sub(index.ToString()) ?? new Values(); }

  public static Values GankTarget(EntityContainer bag, int id) {
    Entity e = bag.Entities.Find(t => t.Find("GankTargetBaseInfo").Property.Int("TargetId") == id);
    return e == null ? null : e.Find("GankTargetBaseInfo").Property;
  }

  public static int CanGank(EntityContainer bag, int id) {
    if (!Open(GankConfig)) return 7;
    Values t = GankTarget(bag, id);
    return t == null ? 2 : t.Int("State") != 0 ? 4 : 0;
  }

  public static int CanBribe(Entity player, Values gank, EntityContainer bag, int id) {
    int code = CanGank(bag, id);
    if (code != 0) return code;
    if (gank.Int("BribeTimes") >= GankConfig.Int("MaxBribeTimes")) return 5;
    return P(player).Int("Gold") < GankConfig.Int("GoldForBribing") ? 6 : 0;
  }

  //---- rob (RobSystem_ErrorCode_*): 2 no such target, 4 morale too little. Config/RobSystem holds its numbers.

  public static Values RobConfig { get { return Core.Instance.Rob.Data; } }

  /// <summary>The coin a player loses when robbed: AwardCoinRate of its coin, at most MaxLossCoin.</summary>
  public static int LossOf(Entity player) {
    return Math.Min((int)(P(player).Int("Coin") * RobConfig.Num("AwardCoinRate")), RobConfig.Int("MaxLossCoin"));
  }

  public static int CanRob(Entity player, EntityContainer bag, int id) {
    if (P(player).Int("Morale") < RobConfig.Int("LossMorale")) return 4;
    return bag.Entities.Exists(e => e.Find("RobTargetBaseInfo").Property.Int("TargetId") == id) ? 0 : 2;
  }
}

/// <summary>
/// The client's side of the four fight systems: each request is checked on my copy, sent, and answered on a later
/// run(); the answer leaves its battle or lists here and raises the listeners.
/// </summary>
static class Battles {
  public static Entity Me { get { return Core.Instance.Players.Mine; } }

  public static void Ask(Func<Server, Entity, Battle> serve, Action<Battle> answer) {
    Entity record = Core.Instance.Players.Record;
    Core.Instance.Server.Request(() => serve(Core.Instance.Server, record), answer);
  }

  /// <summary>My copy of a card or equipment the server gave (the client's bags hold copies of the same name).</summary>
  public static Entity Mine(Entity given, bool card) {
    Entity m = Me == null ? null : (card ? Me.Cards : Me.Equips).Find(given.Name);
    return m ?? given;
  }
}

/// <summary>Listener slots: 0 after enter map, 1 enter map fail, 3 PVE result, 6 evaluation, 7 activity info.</summary>
public partial class PVE {
  public readonly List<Director> Listeners = new List<Director>();
  /// <summary>My stars by map index ({NormalStar, EliteStar}), and the events' windows by id ({CloseTime, NextOpenTime}).</summary>
  public readonly Values Evaluation = new Values(), ActivityInfo = new Values();
  public Battle Cur = new Battle();

  partial void OnClear() { Cur = new Battle(); }

  void Raise(int slot, params object[] args) {
    List<object> all = new List<object> { Ptr.Of(this) };
    all.AddRange(args);
    Director.RaiseAll(Listeners, slot, all.ToArray());
  }

  /// <summary>Entering a map gives up the map entered before.</summary>
  public int Start(string map, int type) {
    int code = Battles.Me == null ? 2 : BattleRules.CanEnter(Battles.Me, map, type);
    if (code == 0) Cur = new Battle();
    if (code == 0) Battles.Ask((s, r) => s.EnterMap(r, map, type), b => {
      if (b.Code == 0) Cur = b;
      if (b.Code == 0) Raise(0, map); else Raise(1, map, b.Code);
    });
    return code;
  }

  public bool Go() {
    if (Cur.Map == "" || Cur.Result >= 0) return false;
    Battles.Ask((s, r) => s.FightPVE(r), b => {
      Cur = b;
      Evaluation.CopyFrom(b.Info, true);
      Raise(3, b.Map, b.Result, Ptr.Of(b.Replay));
    });
    return true;
  }

  public bool Query(bool activity) {
    Battles.Ask((s, r) => activity ? s.ActivityInfo() : s.EvaluationOf(r), b => {
      (activity ? ActivityInfo : Evaluation).CopyFrom(b.Info, true);
      Raise(activity ? 7 : 6);
    });
    return true;
  }
}

/// <summary>
/// The ladder: the lists last queried ({Top, Near}: items {Index, UserId, NickName, Level, CardName}), my place, and
/// the fight under way. Listener slots: 0 list updated, 1 start PK, 2 PK fought, 4 cooling cleaned.
/// </summary>
public partial class PVPTopList {
  public readonly List<Director> Listeners = new List<Director>();
  public Values List = new Values();
  public Battle Cur = new Battle { Kind = Battle.Ladder };

  partial void OnClear() { List = new Values(); Cur = new Battle { Kind = Battle.Ladder }; }

  public Values Items(string which) { return List.Sub(which) ?? new Values(); }

  void Raise(int slot, params object[] args) {
    List<object> all = new List<object> { Ptr.Of(this) };
    all.AddRange(args);
    Director.RaiseAll(Listeners, slot, all.ToArray());
  }

  public void Query() {
    Battles.Ask((s, r) => s.LadderList(r), b => { List = b.Info; Raise(0, 0); });
  }

  public int StartPK(int index) {
    int code = BattleRules.CanPK(Battles.Me);
    if (code == 0) Cur = new Battle { Kind = Battle.Ladder };
    if (code == 0) Battles.Ask((s, r) => s.StartPK(r, index), b => {
      if (b.Code == 0) Cur = b;
      Raise(1, index, b.Code);
    });
    return code;
  }

  public bool GoPK() {
    if (Cur.Index < 0 || Cur.Result >= 0) return false;
    Battles.Ask((s, r) => s.GoPK(r), b => {
      Cur = b;
      List.Set("MyIndex", b.NewIndex);
      Raise(2, b.Result, b.NewIndex, Ptr.Of(b.Replay));
    });
    return true;
  }

  public int CleanCooling() {
    int code = BattleRules.CanCleanCooling(Battles.Me);
    if (code == 0) Battles.Ask((s, r) => s.CleanLadderCooling(r), b => Raise(4, b.Code));
    return code;
  }
}

/// <summary>
/// Gank on the client: my gank state as last answered (RoundIndex, KillTimes, HolyShitTimes, AccumulatedHolyShitTimes,
/// Score, BribeTimes, Place, BestPlace, Top: the top list), my copy of the targets, the fight under way. Listener
/// slots: 0 base info, 1 top list, 2 targets, 3 start, 4 go, 6 bribe, 7 top list changed.
/// </summary>
public partial class GankSystem {
  public readonly List<Director> Listeners = new List<Director>();
  public Values State = new Values();
  public readonly EntityContainer Targets = new EntityContainer();
  public Battle Cur = new Battle { Kind = Battle.Gank };

  void Take(Battle b, params int[] slots) {
    if (b.Info.Count > 0) State = b.Info;
    if (b.Bag != null) Targets.Update(b.Bag);
    foreach (int slot in slots)
      if (slot == 7) Director.RaiseAll(Listeners, slot, Ptr.Of(this)); else Director.RaiseAll(Listeners, slot, Ptr.Of(this), b.Code);
  }

  public int Ask(int slot, Func<Server, Entity, Battle> serve) {
    Battles.Ask(serve, b => Take(b, slot));
    return 0;
  }

  public int Refresh() {
    int code = BattleRules.Open(Data) ? 0 : 7;
    return code == 0 ? Ask(2, (s, r) => s.RefreshGankTargets(r)) : code;
  }

  public int Start(int id) {
    int code = BattleRules.CanGank(Targets, id);
    if (code == 0) Cur = new Battle { Kind = Battle.Gank };
    if (code == 0) Battles.Ask((s, r) => s.StartGank(r, id), b => {
      if (b.Code == 0) Cur = b;
      Take(b, 3);
    });
    return code;
  }

  public int Go() {
    if (Cur.Target < 0 || Cur.Result >= 0) return 3;
    Battles.Ask((s, r) => s.GoGank(r), b => {
      Cur = b;
      Take(b, 4, 7);
    });
    return 0;
  }

  public int Bribe(int id) {
    int code = BattleRules.CanBribe(Battles.Me, State, Targets, id);
    return code == 0 ? Ask(6, (s, r) => s.Bribe(r, id)) : code;
  }
}

/// <summary>Rob on the client: my copy of the targets and the fight under way. Listener slots: 0 targets, 1 start, 2 go.</summary>
public partial class RobSystem {
  public readonly List<Director> Listeners = new List<Director>();
  public readonly EntityContainer Targets = new EntityContainer();
  public Battle Cur = new Battle { Kind = Battle.Rob };

  public int ChangeTargets(bool first) {
    Battles.Ask((s, r) => s.RobTargetsOf(r, first), b => {
      Targets.Update(b.Bag);
      Director.RaiseAll(Listeners, 0, Ptr.Of(this), b.Code);
    });
    return 0;
  }

  public int Start(int id) {
    int code = BattleRules.CanRob(Battles.Me, Targets, id);
    if (code == 0) Cur = new Battle { Kind = Battle.Rob };
    if (code == 0) Battles.Ask((s, r) => s.StartRob(r, id), b => {
      if (b.Code == 0) Cur = b;
      Director.RaiseAll(Listeners, 1, Ptr.Of(this), b.Code);
    });
    return code;
  }

  public int Go() {
    if (Cur.Target < 0 || Cur.Result >= 0) return 3;
    Battles.Ask((s, r) => s.GoRob(r), b => {
      Cur = b;
      Targets.Update(b.Bag);
      Director.RaiseAll(Listeners, 2, Ptr.Of(this), b.Code);
    });
    return 0;
  }
}

}

namespace EvdeRo {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  static IntPtr Nth(List<Entity> list, int i) { return i < 0 || i >= list.Count ? IntPtr.Zero : Ptr.Of(list[i]); }
  static IntPtr Item(Values list, int i) { return Ptr.Of(list.Sub(i.ToString())); }
  static void Connect(HandleRef self, Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }

  // PVE and event maps
  static PVE Pve(HandleRef self) { return Ptr.To<PVE>(self); }
  static Battle PB(HandleRef self) { return Pve(self).Cur; }
  public static int IPVE_start(HandleRef self, string map, int type) { return Pve(self).Start(map, type); }
  public static bool IPVE_go(HandleRef self) { return Pve(self).Go(); }
  public static bool IPVE_queryActivityInfo(HandleRef self) { return Pve(self).Query(true); }
  public static bool IPVE_queryEvaluation(HandleRef self) { return Pve(self).Query(false); }
  public static IntPtr IPVE_getCurActivityInfo(HandleRef self) { return Ptr.Of(Pve(self).ActivityInfo); }
  public static IntPtr IPVE_getCurEvaluation(HandleRef self) { return Ptr.Of(Pve(self).Evaluation); }
  public static string IPVE_getCurMap(HandleRef self) { return PB(self).Map; }
  public static int IPVE_getCurPVEType(HandleRef self) { return PB(self).Type; }
  public static IntPtr IPVE_getNpcEntity(HandleRef self, int round, short pos) { return Ptr.Of(PB(self).Enemy(round, pos)); }
  public static int IPVE_getCurResult(HandleRef self) { return PB(self).Result; }
  public static ushort IPVE_getCurStar(HandleRef self) { return (ushort)PB(self).Star; }
  public static int IPVE_getCurAwardCoin(HandleRef self) { return PB(self).Coin; }
  public static int IPVE_getCurAwardExp(HandleRef self) { return PB(self).Exp; }
  public static int IPVE_getCurAwardGold(HandleRef self) { return PB(self).Gold; }
  public static uint IPVE_getCurAwardPrestige(HandleRef self) { return PB(self).Prestige; }
  public static int IPVE_getCurAwardCardCount(HandleRef self) { return PB(self).Cards.Count; }
  public static IntPtr IPVE_getCurAwardCard(HandleRef self, int i) { List<Entity> l = PB(self).Cards; return i < 0 || i >= l.Count ? IntPtr.Zero : Ptr.Of(Battles.Mine(l[i], true)); }
  public static int IPVE_getCurAwardEquipCount(HandleRef self) { return PB(self).Equips.Count; }
  public static IntPtr IPVE_getCurAwardEquip(HandleRef self, int i) { List<Entity> l = PB(self).Equips; return i < 0 || i >= l.Count ? IntPtr.Zero : Ptr.Of(Battles.Mine(l[i], false)); }
  public static void IPVE_registerListner(HandleRef self, HandleRef l) { Listen(Pve(self).Listeners, l); }
  public static void IPVE_unregisterListner(HandleRef self, HandleRef l) { Pve(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_IPVEListener() { return Ptr.Of(new Director()); }
  public static IntPtr IPVEListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IPVEListener_director_connect(HandleRef self, params Delegate[] d) { Connect(self, d); }
  public static void delete_IPVEListener(HandleRef self) { Ptr.Free(self); }
  public static int CCtrlerPlayerActivityRecord_getRemainderAPVEEnterTimers(HandleRef self, int id) { return BattleRules.EnterTimesLeft(Ptr.To<Ctrler>(self).Property, id); }

  // the map items' places and the time values the timers show (a time_t is its unix seconds)
  public static IntPtr IStrKeyValueContainer_getVector2(HandleRef self, string key) { return Ptr.Of(new VectorValue(V(self).Vec(key, 2))); }
  public static float CVector2_x_get(HandleRef self) { return Ptr.To<VectorValue>(self).V[0]; }
  public static float CVector2_y_get(HandleRef self) { return Ptr.To<VectorValue>(self).V[1]; }
  public static void delete_CVector2(HandleRef self) { Ptr.Free(self); }
  public static IntPtr IntToTime(int time) { return (IntPtr)time; }

  // the ladder
  static PVPTopList Pvp(HandleRef self) { return Ptr.To<PVPTopList>(self); }
  public static void IPVPTopList_queryTopList(HandleRef self) { Pvp(self).Query(); }
  public static int IPVPTopList_getMyIndex(HandleRef self) { return Pvp(self).List.Get("MyIndex") == null ? -1 : Pvp(self).List.Int("MyIndex"); }
  public static int IPVPTopList_getTopTenCount(HandleRef self) { return Pvp(self).Items("Top").Count; }
  public static IntPtr IPVPTopList_getTopTenItem(HandleRef self, int i) { return Item(Pvp(self).Items("Top"), i); }
  public static int IPVPTopList_getNearestCount(HandleRef self) { return Pvp(self).Items("Near").Count; }
  public static IntPtr IPVPTopList_getNearestItem(HandleRef self, int i) { return Item(Pvp(self).Items("Near"), i); }
  public static int SPVPTopListItem_Index_get(HandleRef self) { return V(self).Int("Index"); }
  public static int SPVPTopListItem_UserId_get(HandleRef self) { return V(self).Int("UserId"); }
  public static int SPVPTopListItem_Level_get(HandleRef self) { return V(self).Int("Level"); }
  public static string SPVPTopListItem_NickName_get(HandleRef self) { return V(self).Str("NickName"); }
  public static string SPVPTopListItem_CardName_get(HandleRef self) { return V(self).Str("CardName"); }
  public static int IPVPTopList_startPK(HandleRef self, int index) { return Pvp(self).StartPK(index); }
  public static bool IPVPTopList_goPK(HandleRef self) { return Pvp(self).GoPK(); }
  public static int IPVPTopList_getTargetCardCount(HandleRef self) { return Pvp(self).Cur.Targets.Count; }
  public static IntPtr IPVPTopList_getTargetCard(HandleRef self, int i) { return Nth(Pvp(self).Cur.Targets, i); }
  public static int IPVPTopList_getCurResult(HandleRef self) { return Pvp(self).Cur.Result; }
  public static int IPVPTopList_getCurCoin(HandleRef self) { return Pvp(self).Cur.Coin; }
  public static int IPVPTopList_getCurExp(HandleRef self) { return Pvp(self).Cur.Exp; }
  public static uint IPVPTopList_getCurPrestige(HandleRef self) { return Pvp(self).Cur.Prestige; }
  public static int IPVPTopList_getCoolingRemainderTime(HandleRef self) { return Battles.Me == null ? 0 : BattleRules.CoolingLeft(Battles.Me); }
  public static int IPVPTopList_getGoldForCleaningCooling(HandleRef self) { return BattleRules.Ladder.Int("CoolingGold"); }
  public static int IPVPTopList_cleanCooling(HandleRef self) { return Pvp(self).CleanCooling(); }
  public static void IPVPTopList_registerListener(HandleRef self, HandleRef l) { Listen(Pvp(self).Listeners, l); }
  public static void IPVPTopList_unregisterListener(HandleRef self, HandleRef l) { Pvp(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_IPVPTopListListener() { return Ptr.Of(new Director()); }
  public static IntPtr IPVPTopListListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IPVPTopListListener_director_connect(HandleRef self, params Delegate[] d) { Connect(self, d); }
  public static void delete_IPVPTopListListener(HandleRef self) { Ptr.Free(self); }

  // gank
  static GankSystem Gk(HandleRef self) { return Ptr.To<GankSystem>(self); }
  static Values GS(HandleRef self) { return Gk(self).State; }
  public static int IGankSystem_queryBaseInfo(HandleRef self) { return Gk(self).Ask(0, (s, r) => s.GankInfo(r)); }
  public static int IGankSystem_queryTopList(HandleRef self) { return Gk(self).Ask(1, (s, r) => s.GankInfo(r)); }
  public static int IGankSystem_refreshTargets(HandleRef self) { return Gk(self).Refresh(); }
  public static int IGankSystem_start(HandleRef self, int id) { return Gk(self).Start(id); }
  public static int IGankSystem_go(HandleRef self) { return Gk(self).Go(); }
  public static int IGankSystem_bribe(HandleRef self, int id) { return Gk(self).Bribe(id); }
  public static IntPtr IGankSystem_getBaseInfo(HandleRef self) { return self.Handle; }
  public static int IGankBaseInfo_getCloseTime(HandleRef self) { int close, next; BattleRules.Window(T(self).Data, out close, out next); return close; }
  public static int IGankBaseInfo_getNextOpenTime(HandleRef self) { int close, next; BattleRules.Window(T(self).Data, out close, out next); return next; }
  public static IntPtr IGankBaseInfo_getDailyOpenTime(HandleRef self) { return SecToHMS(T(self).Data.Int("DailyOpenTime")); }
  public static IntPtr IGankBaseInfo_getDailyCloseTime(HandleRef self) { return SecToHMS(T(self).Data.Int("DailyCloseTime")); }
  public static int IGankSystem_getPlace(HandleRef self) { return GS(self).Int("Place"); }
  public static int IGankSystem_getBestPlace(HandleRef self) { return GS(self).Int("BestPlace"); }
  public static int IGankSystem_getScore(HandleRef self) { return GS(self).Int("Score"); }
  public static int IGankSystem_getKillTimes(HandleRef self) { return GS(self).Int("KillTimes"); }
  public static int IGankSystem_getHolyShitTimes(HandleRef self) { return GS(self).Int("HolyShitTimes"); }
  public static int IGankSystem_getAccumulatedHolyShitTimes(HandleRef self) { return GS(self).Int("AccumulatedHolyShitTimes"); }
  public static int IGankSystem_getRoundIndex(HandleRef self) { return GS(self).Int("RoundIndex"); }
  public static string IGankSystem_getRoundName(HandleRef self) { return BattleRules.Round(GS(self).Int("RoundIndex")).Str("Name"); }
  public static string IGankSystem_getRoundDescription(HandleRef self) { return BattleRules.Round(GS(self).Int("RoundIndex")).Str("Description"); }
  public static IntPtr IGankSystem_getTopList(HandleRef self) { return Ptr.Of(GS(self).Sub("Top") ?? new Values()); }
  public static int IGankTopList_getCount(HandleRef self) { return V(self).Count; }
  public static IntPtr IGankTopList_getItem(HandleRef self, int i) { Values c = new Values(); c.CopyFrom(V(self).Sub(i.ToString()) ?? new Values(), false); return Ptr.Of(c); }
  public static void delete_GankTopListItem(HandleRef self) { Ptr.Free(self); }
  public static int GankTopListItem_Place_get(HandleRef self) { return V(self).Int("Place"); }
  public static string GankTopListItem_NickName_get(HandleRef self) { return V(self).Str("NickName"); }
  public static int GankTopListItem_Score_get(HandleRef self) { return V(self).Int("Score"); }
  public static int GankTopListItem_HolyShitTimes_get(HandleRef self) { return V(self).Int("HolyShitTimes"); }
  public static string GankTopListItem_MainCardName_get(HandleRef self) { return V(self).Str("MainCardName"); }
  public static IntPtr getMyGankTargetBagCtrler() { return Ptr.Of(Core.Instance.Gank.Targets); }
  public static IntPtr CCtrlerGankTargetBag_getContainer(HandleRef self) { return self.Handle; }
  public static int IGankSystem_getTargetCardCount(HandleRef self) { return Gk(self).Cur.Targets.Count; }
  public static IntPtr IGankSystem_getTargetCard(HandleRef self, int i) { return Nth(Gk(self).Cur.Targets, i); }
  public static IntPtr IGankSystem_getReplay(HandleRef self) { return Ptr.Of(Gk(self).Cur.Replay); }
  public static int IGankSystem_getFightResult(HandleRef self) { return Gk(self).Cur.Result; }
  public static int IGankSystem_getAwardCoin(HandleRef self) { return Gk(self).Cur.Coin; }
  public static int IGankSystem_getAwardExp(HandleRef self) { return Gk(self).Cur.Exp; }
  public static int IGankSystem_getAwardGold(HandleRef self) { return Gk(self).Cur.Gold; }
  public static void IGankSystem_registerListener(HandleRef self, HandleRef l) { Listen(Gk(self).Listeners, l); }
  public static void IGankSystem_unregisterListener(HandleRef self, HandleRef l) { Gk(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_IGankSystemListener() { return Ptr.Of(new Director()); }
  public static IntPtr IGankSystemListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IGankSystemListener_director_connect(HandleRef self, params Delegate[] d) { Connect(self, d); }
  public static void delete_IGankSystemListener(HandleRef self) { Ptr.Free(self); }

  // rob
  static RobSystem Rb(HandleRef self) { return Ptr.To<RobSystem>(self); }
  static Values RTI(HandleRef self) { return Ptr.To<Ctrler>(self).Property; }
  public static int IRobSystem_changeTargets(HandleRef self, bool first) { return Rb(self).ChangeTargets(first); }
  public static int IRobSystem_start(HandleRef self, int id) { return Rb(self).Start(id); }
  public static int IRobSystem_go(HandleRef self) { return Rb(self).Go(); }
  public static int IRobSystem_getWillLossCoin(HandleRef self) { return Battles.Me == null ? 0 : BattleRules.LossOf(Battles.Me); }
  public static int IRobSystem_getTargetCardCount(HandleRef self) { return Rb(self).Cur.Targets.Count; }
  public static IntPtr IRobSystem_getTargetCard(HandleRef self, int i) { return Nth(Rb(self).Cur.Targets, i); }
  public static IntPtr IRobSystem_getReplay(HandleRef self) { return Ptr.Of(Rb(self).Cur.Replay); }
  public static int IRobSystem_getFightResult(HandleRef self) { return Rb(self).Cur.Result; }
  public static int IRobSystem_getAwardCoin(HandleRef self) { return Rb(self).Cur.Coin; }
  public static int IRobSystem_getAwardExp(HandleRef self) { return Rb(self).Cur.Exp; }
  public static uint IRobSystem_getAwardPrestige(HandleRef self) { return Rb(self).Cur.Prestige; }
  public static int IRobSystem_getLossCoin(HandleRef self) { return Rb(self).Cur.LossCoin; }
  public static IntPtr getMyRobTargetBagCtrler() { return Ptr.Of(Core.Instance.Rob.Targets); }
  public static IntPtr CCtrlerRobTargetBag_getContainer(HandleRef self) { return self.Handle; }
  public static IntPtr getMyRobTargetBaseInfoCtrler(HandleRef entity) { return Ptr.Of(Ptr.To<Entity>(entity).Find("RobTargetBaseInfo")); }
  public static int CCtrlerRobTargetBaseInfo_getRobTargetId(HandleRef self) { return RTI(self).Int("TargetId"); }
  public static int CCtrlerRobTargetBaseInfo_getRobTargetLevel(HandleRef self) { return RTI(self).Int("Level"); }
  public static string CCtrlerRobTargetBaseInfo_getRobTargetNickName(HandleRef self) { return RTI(self).Str("NickName"); }
  public static string CCtrlerRobTargetBaseInfo_getRobTargetMainCardName(HandleRef self) { return RTI(self).Str("MainCardName"); }
  public static int CCtrlerRobTargetBaseInfo_getMyAwardCoin(HandleRef self) { return RTI(self).Int("AwardCoin"); }
  public static int CCtrlerPlayerBaseInfo_getMorale(HandleRef self) { return Ptr.To<Ctrler>(self).Property.Int("Morale"); }
  public static int CCtrlerPlayerBaseInfo_getMoraleUpperLimit(HandleRef self) { return Core.Instance.PlayerLevels.Get(Ptr.To<Ctrler>(self).Property.Int("Level"), "MoraleUpperLimit"); }
  public static void IRobSystem_registerListener(HandleRef self, HandleRef l) { Listen(Rb(self).Listeners, l); }
  public static void IRobSystem_unregisterListener(HandleRef self, HandleRef l) { Rb(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_IRobSystemListener() { return Ptr.Of(new Director()); }
  public static IntPtr IRobSystemListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IRobSystemListener_director_connect(HandleRef self, params Delegate[] d) { Connect(self, d); }
  public static void delete_IRobSystemListener(HandleRef self) { Ptr.Free(self); }
}

}
