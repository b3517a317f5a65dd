// Replacement of the absent native library EvdeRoCore: my cards' sync and selling, my team, the card upgrader, evolver and skill refresher.
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;

public partial class Core {
  public readonly FightBag FightBag = new FightBag();
  public readonly CardUpgrader Upgrader = new CardUpgrader();
  public readonly CardEvolver Evolver = new CardEvolver();

  /// <summary>Core.Clear: the card parts forget their listeners and what they held.</summary>
  void ClearCards() {
    foreach (List<Director> l in new[] { FightBag.Listeners, Upgrader.Listeners, Evolver.Listeners, Refresher.Listeners, FriendlySlot.Listeners,
      GoldSlot.Listeners, TimedSlot.Listeners, CardShop.Listeners, SaleBag.Listeners }) l.Clear();
    FightBag.Attach(null);
    Upgrader.Target = Evolver.Target = Refresher.Target = null;
    Upgrader.Stuff.Clear();
    Evolver.Stuff.Clear();
    Refresher.NewSkill = "";
    FriendlySlot.Info = GoldSlot.Info = TimedSlot.Info = null;
    CardShop.Last.Clear();
  }
}

public partial class PlayerManager {
  /// <summary>After each answer my cards and my cards on sale take the server's (Sync).</summary>
  public void SyncCards() {
    Core.Instance.FightBag.Attach(Mine);
    if (Mine == null || Record == null) return;
    Mine.Cards.Update(Record.Cards);
    Mine.SaleCards.Update(Record.SaleCards);
  }

  /// <summary>Sells cards for coin: false when one is not mine or is fighting; else the bag loses them on a later run().</summary>
  public bool SaleCard(List<string> names) {
    foreach (string n in names) if (Mine.Cards.Find(n) == null || CardRules.Fighting(Mine.Cards.Find(n))) return false;
    Entity record = Record;
    Core.Instance.Server.Request(() => { Core.Instance.Server.SaleCards(record, names); return 0; }, r => {});
    return true;
  }
}

/// <summary>
/// My team: the cards of my bag whose FightPos is 0-4. A change of a card's FightPos or IsLeader (set by the game,
/// or taken from the server) raises the listeners at once; a card becoming leader ends the others' lead. submit
/// sends the team to the server. Listener slots: 0 after add, 1 before remove, 2 leader changed, 3 submit result.
/// </summary>
public class FightBag {
  public readonly List<Director> Listeners = new List<Director>();
  readonly Director bagListener = new Director();
  readonly Dictionary<Entity, bool[]> state = new Dictionary<Entity, bool[]>();
  Entity owner;

  public FightBag() {
    bagListener.Delegates = new Delegate[] { (Action<IntPtr, IntPtr>)Added, (Action<IntPtr, IntPtr>)Removed };
  }

  public void Attach(Entity mine) {
    if (mine == owner) return;
    if (owner != null) owner.Cards.Listeners.Remove(bagListener);
    owner = mine;
    state.Clear();
    if (mine == null) return;
    mine.Cards.Listeners.Add(bagListener);
    foreach (Entity e in mine.Cards.Entities) Watch(e);
  }

  void Added(IntPtr bag, IntPtr card) {
    Entity e = Ptr.To<Entity>(card);
    Watch(e);
    if (state[e][0]) Raise(0, e);
  }

  void Removed(IntPtr bag, IntPtr card) {
    Entity e = Ptr.To<Entity>(card);
    bool[] s;
    if (state.TryGetValue(e, out s) && s[0]) Raise(1, e);
    state.Remove(e);
  }

  void Watch(Entity card) {
    Values info = CardRules.Info(card);
    state[card] = new[] { info.Int("FightPos") >= 0, info.Bool("IsLeader") };
    ContainerListener l = new ContainerListener { Delegates = new Delegate[13] };
    l.Delegates[1] = l.Delegates[3] = l.Delegates[7] = (Action<IntPtr, IntPtr>)((c, pair) => Changed(card, Ptr.To<KeyValue>(pair)));
    foreach (string key in new[] { "FightPos", "IsLeader" }) {
      if (!info.Listeners.ContainsKey(key)) info.Listeners[key] = new List<ContainerListener>();
      info.Listeners[key].Add(l);
    }
  }

  void Changed(Entity card, KeyValue kv) {
    bool[] s;
    if (!state.TryGetValue(card, out s)) return;
    bool now = kv.Key == "FightPos" ? Convert.ToInt32(kv.Value) >= 0 : (bool)kv.Value;
    int i = kv.Key == "FightPos" ? 0 : 1;
    if (now == s[i]) return;
    s[i] = now;
    if (i == 0) {
      Raise(now ? 0 : 1, card);
      return;
    }
    Director.RaiseAll(Listeners, 2, Ptr.Of(this), Ptr.Of(card), now);
    if (now)
      foreach (Entity e in owner.Cards.Entities.ToArray()) if (e != card && CardRules.Info(e).Bool("IsLeader")) CardRules.Info(e).Set("IsLeader", false);
  }

  void Raise(int slot, Entity card) { Director.RaiseAll(Listeners, slot, Ptr.Of(this), Ptr.Of(card)); }

  public List<Entity> Fighters() {
    List<Entity> r = owner == null ? new List<Entity>() : owner.Cards.Entities.FindAll(CardRules.Fighting);
    r.Sort((a, b) => CardRules.Info(a).Int("FightPos").CompareTo(CardRules.Info(b).Int("FightPos")));
    return r;
  }

  public int Cost() {
    int cost = 0;
    foreach (Entity e in Fighters()) cost += CardRules.Info(e).Int("Cost");
    return cost;
  }

  public int EmptyPos() {
    List<Entity> f = Fighters();
    for (int pos = 0; pos < CardRules.MaxTeam; pos++) if (!f.Exists(e => CardRules.Info(e).Int("FightPos") == pos)) return pos;
    return -1;
  }

  public void Submit() {
    Dictionary<string, object[]> team = new Dictionary<string, object[]>();
    foreach (Entity e in owner.Cards.Entities) {
      Values i = CardRules.Info(e);
      team[e.Name] = new object[] { i.Int("FightPos"), i.Int("ArmyPos"), i.Bool("IsLeader") };
    }
    Entity record = Core.Instance.Players.Record;
    Core.Instance.Server.Request(() => Core.Instance.Server.SubmitTeam(record, team), code => Director.RaiseAll(Listeners, 3, Ptr.Of(this), code));
  }
}

/// <summary>The card upgrader: a target card and up to six stuff cards (their ids). Listener slot 0: upgrade completed.</summary>
public class CardUpgrader {
  public readonly List<Director> Listeners = new List<Director>();
  public UniqueId Target;
  public readonly List<UniqueId> Stuff = new List<UniqueId>();

  public List<string> StuffNames() { return Stuff.ConvertAll(u => u.Value); }

  public int Preview(Values info) {
    Entity me = Core.Instance.Players.Mine;
    return CardRules.Upgrade(me, me.Cards, Target == null ? null : Target.Value, StuffNames(), info);
  }

  public int Upgrade() {
    int code = Preview(new Values());
    if (code != 0) return code;
    string target = Target.Value;
    List<string> stuff = StuffNames();
    Entity record = Core.Instance.Players.Record;
    Core.Instance.Server.Request(() => Core.Instance.Server.Upgrade(record, target, stuff), r => {
      if (r == 0) Stuff.Clear();
      Director.RaiseAll(Listeners, 0, Ptr.Of(this), r);
    });
    return 0;
  }
}

/// <summary>The card evolver: a target card; its stuff as the evolve table names it. Listener slot 0: evolve completed.</summary>
public class CardEvolver {
  public readonly List<Director> Listeners = new List<Director>();
  public UniqueId Target;
  /// <summary>The target's stuff: {CardName, IsValid, Id}, worked out when the target is set or previewed.</summary>
  public readonly List<Values> Stuff = new List<Values>();

  public static Entity Mine(string id) { return id == null ? null : Core.Instance.Players.Mine.Cards.Find(id); }

  public void FindStuff() {
    Stuff.Clear();
    Entity t = Mine(Target == null ? null : Target.Value);
    if (t == null) return;
    foreach (KeyValuePair<string, Entity> s in CardRules.EvolveStuff(Core.Instance.Players.Mine.Cards, t)) {
      Values v = new Values();
      v.Set("CardName", s.Key);
      v.Set("IsValid", s.Value != null);
      v.Set("Id", s.Value == null ? null : s.Value.Id);
      Stuff.Add(v);
    }
  }

  public int Preview(Values info) {
    FindStuff();
    Entity me = Core.Instance.Players.Mine;
    return CardRules.Evolve(me, me.Cards, Target == null ? null : Target.Value, info);
  }

  public int Evolve() {
    int code = Preview(new Values());
    if (code != 0) return code;
    string target = Target.Value;
    Entity record = Core.Instance.Players.Record;
    Core.Instance.Server.Request(() => Core.Instance.Server.Evolve(record, target), r => {
      if (r == 0) Target = null;
      FindStuff();
      Director.RaiseAll(Listeners, 0, Ptr.Of(this), r);
    });
    return 0;
  }
}

/// <summary>The skill refresher's state: the target card and the new auto skill drawn for it. Listener slots: 0 refresh, 1 replace.</summary>
public partial class AutoSkillRefresher {
  public readonly List<Director> Listeners = new List<Director>();
  public UniqueId Target;
  public string NewSkill = "";

  public int Refresh() {
    Entity me = Core.Instance.Players.Mine, record = Core.Instance.Players.Record;
    string target = Target == null ? null : Target.Value;
    int code = CardRules.CanRefresh(me, me.Cards, target);
    if (code != 0) return code;
    Core.Instance.Server.Request(() => {
      string skill;
      int r = Core.Instance.Server.RefreshSkill(record, target, out skill);
      return new object[] { r, skill };
    }, r => {
      if ((int)r[0] == 0) NewSkill = (string)r[1];
      Director.RaiseAll(Listeners, 0, Ptr.Of(this), (int)r[0]);
    });
    return 0;
  }

  public int Replace() {
    if (Target == null) return 2;
    if (NewSkill == "") return 4;
    Entity record = Core.Instance.Players.Record;
    string target = Target.Value;
    Core.Instance.Server.Request(() => Core.Instance.Server.ReplaceSkill(record, target), r => {
      if (r == 0) NewSkill = "";
      Director.RaiseAll(Listeners, 1, Ptr.Of(this), r);
    });
    return 0;
  }

  /// <summary>A new target (or none) gives up the skill drawn for the old one (the server keeps it for that card only).</summary>
  public void SetTarget(UniqueId id) {
    Target = id == null ? null : new UniqueId(id.Value);
    NewSkill = "";
  }
}

}

namespace EvdeRo {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  static UniqueId Copy(HandleRef id) { return UId(id) == null ? null : new UniqueId(UId(id).Value); }
  static Values CBI(HandleRef self) { return Ptr.To<Ctrler>(self).Property; }
  static IntPtr Id(UniqueId id) { return Ptr.Of(id); }
  static Entity Me { get { return Core.Instance.Players.Mine; } }

  public static void Listen(List<Director> listeners, HandleRef listener) {
    Director d = Ptr.To<Director>(listener);
    if (d != null && !listeners.Contains(d)) listeners.Add(d);
  }

  // a card's base info ctrler (getHP is in Server/Fight.cs): fight values at its level, from its define
  public static float CCtrlerCardBaseInfo_getAttack(HandleRef self) { return FC(self).Attack; }
  public static float CCtrlerCardBaseInfo_getBaseAttack(HandleRef self) { Values i = CBI(self); return i.Int("InitialAttack") + i.Int("GrowAttack") * (i.Int("Level") - 1); }
  public static float CCtrlerCardBaseInfo_getBaseHP(HandleRef self) { Values i = CBI(self); return i.Int("InitialHP") + i.Int("GrowHP") * (i.Int("Level") - 1); }
  public static float CCtrlerCardBaseInfo_getCurMis(HandleRef self) { return FC(self).Mis; }
  public static float CCtrlerCardBaseInfo_getCurBreakOut(HandleRef self) { return FC(self).BreakOut; }
  public static float CCtrlerCardBaseInfo_getCurLuck(HandleRef self) { return FC(self).Luck; }
  public static float CCtrlerCardBaseInfo_getCurFastness(HandleRef self) { return FC(self).Fastness; }
  public static float CCtrlerCardBaseInfo_getFightingCapacity(HandleRef self) { FightCard c = FC(self); return c.Attack + c.HP / 4; }
  public static uint CCtrlerCardBaseInfo_getOfferedExp(HandleRef self) { return (uint)CardRules.OfferedExp(Ptr.To<Ctrler>(self).Entity); }
  public static bool CCtrlerCardBaseInfo_isFighting(HandleRef self) { return CBI(self).Int("FightPos") >= 0; }
  public static bool CCtrlerCardBaseInfo_isFullLevel(HandleRef self) { return CBI(self).Int("Level") >= CBI(self).Int("MaxLevel"); }
  public static bool CCtrlerCardBaseInfo_isLeader(HandleRef self) { return CBI(self).Bool("IsLeader"); }

  // selling cards for coin
  public static IntPtr new_StringVector__SWIG_2(int capacity) { return Ptr.Of(new List<string>(capacity)); }
  public static void StringVector_Add(HandleRef self, string x) { Ptr.To<List<string>>(self).Add(x); }
  public static void delete_StringVector(HandleRef self) { Ptr.Free(self); }
  public static bool IPlayerManager_saleCard(HandleRef self, HandleRef names) { return PM(self).SaleCard(new List<string>(Ptr.To<List<string>>(names))); }

  // my team
  static FightBag FB(HandleRef self) { return Ptr.To<FightBag>(self); }
  public static IntPtr IPlayerManager_getFightCardBag(HandleRef self) { Core.Instance.FightBag.Attach(PM(self).Mine); return Ptr.Of(Core.Instance.FightBag); }
  public static IntPtr getMyFightCardBag() { return IPlayerManager_getFightCardBag(new HandleRef(null, Ptr.Of(Core.Instance.Players))); }
  public static int CCtrlerFightCardBag_getFightCount(HandleRef self) { return FB(self).Fighters().Count; }
  public static IntPtr CCtrlerFightCardBag_getFightEntity(HandleRef self, int index) { List<Entity> f = FB(self).Fighters(); return index < 0 || index >= f.Count ? IntPtr.Zero : Ptr.Of(f[index]); }
  public static int CCtrlerFightCardBag_getEmptyPos(HandleRef self) { return FB(self).EmptyPos(); }
  public static int CCtrlerFightCardBag_getCostCount(HandleRef self) { return FB(self).Cost(); }
  public static void CCtrlerFightCardBag_submit(HandleRef self) { FB(self).Submit(); }
  public static void CCtrlerFightCardBag_registListener(HandleRef self, HandleRef l) { Listen(FB(self).Listeners, l); }
  public static void CCtrlerFightCardBag_unregistListener(HandleRef self, HandleRef l) { FB(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_IFightCardBagListener() { return Ptr.Of(new Director()); }
  public static IntPtr IFightCardBagListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IFightCardBagListener_director_connect(HandleRef self, params Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }
  public static void delete_IFightCardBagListener(HandleRef self) { Ptr.Free(self); }

  // the upgrader
  static CardUpgrader CU(HandleRef self) { return Ptr.To<CardUpgrader>(self); }
  public static IntPtr ICore_getCardUpgrader(HandleRef self) { return Ptr.Of(Core.Instance.Upgrader); }
  public static void ICardUpgrader_setTargetCardId(HandleRef self, HandleRef id) { CU(self).Target = Copy(id); }
  public static IntPtr ICardUpgrader_getTargetCardId(HandleRef self) { return Id(CU(self).Target); }
  public static void ICardUpgrader_addStuffCardId(HandleRef self, HandleRef id) {
    if (UId(id) != null && !CU(self).Stuff.Exists(u => u.Value == UId(id).Value) && CU(self).Stuff.Count < 6) CU(self).Stuff.Add(Copy(id));
  }
  public static void ICardUpgrader_removeStuffCardId(HandleRef self, HandleRef id) { if (UId(id) != null) CU(self).Stuff.RemoveAll(u => u.Value == UId(id).Value); }
  public static int ICardUpgrader_getStuffCardIdCount(HandleRef self) { return CU(self).Stuff.Count; }
  public static int ICardUpgrader_getMaxStuffCardIdCount(HandleRef self) { return 6; }
  public static IntPtr ICardUpgrader_getStuffCardId(HandleRef self, int i) { return i < 0 || i >= CU(self).Stuff.Count ? IntPtr.Zero : Id(CU(self).Stuff[i]); }
  public static void ICardUpgrader_clearStuffCardIds(HandleRef self) { CU(self).Stuff.Clear(); }
  public static int ICardUpgrader_preview(HandleRef self, HandleRef info) { return CU(self).Preview(V(info)); }
  public static int ICardUpgrader_upgrade(HandleRef self) { return CU(self).Upgrade(); }
  public static void ICardUpgrader_reset(HandleRef self) { CU(self).Target = null; CU(self).Stuff.Clear(); }
  public static void ICardUpgrader_registerListener(HandleRef self, HandleRef l) { Listen(CU(self).Listeners, l); }
  public static void ICardUpgrader_unregisterListener(HandleRef self, HandleRef l) { CU(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_ICardUpgraderListener() { return Ptr.Of(new Director()); }
  public static IntPtr ICardUpgraderListener_SWIGUpcast(IntPtr p) { return p; }
  public static void ICardUpgraderListener_director_connect(HandleRef self, params Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }
  public static void delete_ICardUpgraderListener(HandleRef self) { Ptr.Free(self); }
  public static IntPtr new_CardUpgradePreviewInfo() { return Ptr.Of(new Values()); }
  public static void delete_CardUpgradePreviewInfo(HandleRef self) { Ptr.Free(self); }
  public static ushort CardUpgradePreviewInfo_UpgradedLevel_get(HandleRef self) { return (ushort)V(self).Int("UpgradedLevel"); }
  public static float CardUpgradePreviewInfo_UpgradedHP_get(HandleRef self) { return (float)V(self).Num("UpgradedHP"); }
  public static float CardUpgradePreviewInfo_UpgradedAttack_get(HandleRef self) { return (float)V(self).Num("UpgradedAttack"); }
  public static uint CardUpgradePreviewInfo_TakenExp_get(HandleRef self) { return (uint)V(self).Int("TakenExp"); }
  public static uint CardUpgradePreviewInfo_NeedExpForFullLevel_get(HandleRef self) { return (uint)V(self).Int("NeedExpForFullLevel"); }
  public static int CardUpgradePreviewInfo_ConsumedCoin_get(HandleRef self) { return V(self).Int("ConsumedCoin"); }

  // the evolver
  static CardEvolver CE(HandleRef self) { return Ptr.To<CardEvolver>(self); }
  public static IntPtr ICore_getCardEvolver(HandleRef self) { return Ptr.Of(Core.Instance.Evolver); }
  public static void ICardEvolver_setTargetCardId(HandleRef self, HandleRef id) { CE(self).Target = Copy(id); CE(self).FindStuff(); }
  public static IntPtr ICardEvolver_getTargetCardId(HandleRef self) { return Id(CE(self).Target); }
  public static int ICardEvolver_getStuffCardInfoCount(HandleRef self) { return CE(self).Stuff.Count; }
  public static IntPtr ICardEvolver_getStuffCardInfo(HandleRef self, int i) { return i < 0 || i >= CE(self).Stuff.Count ? IntPtr.Zero : Ptr.Of(CE(self).Stuff[i]); }
  public static bool ICardEvolver_hasEvolveRelation(HandleRef self, HandleRef id) {
    Entity c = UId(id) == null ? null : CardEvolver.Mine(UId(id).Value);
    return c != null && Core.Instance.CardEvolve.Data.Sub(c.Define.Name) != null;
  }
  public static bool ICardEvolver_isStuffCardComplete(HandleRef self, HandleRef id) {
    Entity c = UId(id) == null ? null : CardEvolver.Mine(UId(id).Value);
    return c != null && !CardRules.EvolveStuff(Me.Cards, c).Exists(s => s.Value == null);
  }
  public static int ICardEvolver_preview(HandleRef self, HandleRef info) { return CE(self).Preview(V(info)); }
  public static int ICardEvolver_evolve(HandleRef self) { return CE(self).Evolve(); }
  public static void ICardEvolver_reset(HandleRef self) { CE(self).Target = null; CE(self).Stuff.Clear(); }
  public static void ICardEvolver_registerListener(HandleRef self, HandleRef l) { Listen(CE(self).Listeners, l); }
  public static void ICardEvolver_unregisterListener(HandleRef self, HandleRef l) { CE(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_ICardEvolverListener() { return Ptr.Of(new Director()); }
  public static IntPtr ICardEvolverListener_SWIGUpcast(IntPtr p) { return p; }
  public static void ICardEvolverListener_director_connect(HandleRef self, params Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }
  public static void delete_ICardEvolverListener(HandleRef self) { Ptr.Free(self); }
  public static string StuffCardInfo_CardName_get(HandleRef self) { return V(self).Str("CardName"); }
  public static bool StuffCardInfo_IsValid_get(HandleRef self) { return V(self).Bool("IsValid"); }
  public static IntPtr StuffCardInfo_pCardId_get(HandleRef self) { return Ptr.Of(V(self).Get("Id")); }
  public static IntPtr new_CardEvolvePreviewInfo() { return Ptr.Of(new Values()); }
  public static void delete_CardEvolvePreviewInfo(HandleRef self) { Ptr.Free(self); }
  public static string CardEvolvePreviewInfo_EvolvedCardName_get(HandleRef self) { return V(self).Str("EvolvedCardName"); }
  public static ushort CardEvolvePreviewInfo_EvolvedLevel_get(HandleRef self) { return (ushort)V(self).Int("EvolvedLevel"); }
  public static uint CardEvolvePreviewInfo_EvolvedExp_get(HandleRef self) { return (uint)V(self).Int("EvolvedExp"); }
  public static float CardEvolvePreviewInfo_EvolvedHP_get(HandleRef self) { return (float)V(self).Num("EvolvedHP"); }
  public static float CardEvolvePreviewInfo_EvolvedAttack_get(HandleRef self) { return (float)V(self).Num("EvolvedAttack"); }
  public static uint CardEvolvePreviewInfo_EvolvedCost_get(HandleRef self) { return (uint)V(self).Int("EvolvedCost"); }

  // the skill refresher
  static AutoSkillRefresher AR(HandleRef self) { return Ptr.To<AutoSkillRefresher>(self); }
  public static void IAutoSkillRefresher_setTargetCardId(HandleRef self, HandleRef id) { AR(self).SetTarget(UId(id)); }
  public static IntPtr IAutoSkillRefresher_getTargetCardId(HandleRef self) { return Id(AR(self).Target); }
  public static string IAutoSkillRefresher_getCurrentAutoSkill(HandleRef self) {
    Entity c = AR(self).Target == null || Me == null ? null : Me.Cards.Find(AR(self).Target.Value);
    return c == null ? "" : CardRules.Info(c).Str("AutoSkill");
  }
  public static string IAutoSkillRefresher_getNewAutoSkill(HandleRef self) { return AR(self).NewSkill; }
  public static int IAutoSkillRefresher_getRemainderRefreshTimes(HandleRef self) { return Me == null ? 0 : CardRules.RefreshesLeft(Me); }
  public static int IAutoSkillRefresher_refresh(HandleRef self) { return AR(self).Refresh(); }
  public static int IAutoSkillRefresher_replace(HandleRef self) { return AR(self).Replace(); }
  public static void IAutoSkillRefresher_reset(HandleRef self) { AR(self).SetTarget(null); }
  public static void IAutoSkillRefresher_registerListener(HandleRef self, HandleRef l) { Listen(AR(self).Listeners, l); }
  public static void IAutoSkillRefresher_unregisterListener(HandleRef self, HandleRef l) { AR(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_IAutoSkillRefresherListener() { return Ptr.Of(new Director()); }
  public static IntPtr IAutoSkillRefresherListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IAutoSkillRefresherListener_director_connect(HandleRef self, params Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }
  public static void delete_IAutoSkillRefresherListener(HandleRef self) { Ptr.Free(self); }
}

}
