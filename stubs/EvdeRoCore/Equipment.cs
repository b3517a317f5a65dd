// Replacement of the absent native library EvdeRoCore: the equipment bag, equipment abilities, and clothing, enhancing, forging and renting equipment.
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;

public partial class Entity {
  EntityContainer equips;
  /// <summary>True once the server has given the player its starting equipment.</summary>
  public bool EquipsGiven;

  /// <summary>A player's equipment bag (also its CCtrlerEquipBag).</summary>
  public EntityContainer Equips {
    get { return equips ?? (equips = new EntityContainer()); }
  }
}

public partial class Ctrler {
  /// <summary>An EquipBaseInfo's abilities (0 the base one, then the random ones); a CardBaseInfo's EquipAbilities.</summary>
  public readonly List<Ability> Abilities = new List<Ability>();
  public Values Worn;
}

public partial class PlayerManager {
  /// <summary>My equipment bag takes the server's.</summary>
  void SyncEquips() {
    if (Mine != null) Mine.Equips.Update(Core.Instance.Server.EquipBag(Record));
  }
}

public partial class Core {
  public readonly EquipClothing EquipClothing = new EquipClothing();
  public readonly EquipEnhancing EquipEnhancing = new EquipEnhancing();
  public readonly EquipBuilding EquipBuilding = new EquipBuilding();
  public readonly EquipRenting EquipRenting = new EquipRenting();
}

/// <summary>An ability: type 1 critical, 2 dodge, 3 luck, 4 attack, 5 HP, 6 resistance; 4 and 5 whole numbers, the others fractions.</summary>
public class Ability {
  public int Type;
  public float Value;
}

/// <summary>The rules of equipment, the same for the client's checks and previews and for the server.</summary>
public static class Equip {
  public static Values Info(Entity e) {
    Ctrler c = e == null ? null : e.Find("EquipBaseInfo");
    return c == null ? null : c.Property;
  }

  /// <summary>The EquipBaseInfo defaults of an equipment define, or null.</summary>
  public static Values DefineInfo(string name) {
    ElementDefine d = Core.Instance.Elements.Library.Get(name);
    Values equip = d == null ? null : d.Defaults.Sub("Equip");
    return equip == null ? null : equip.Sub("EquipBaseInfo");
  }

  static Values Player(Entity player) { return player.Find("PlayerBaseInfo").Property; }

  /// <summary>The exp at which a level ends: the level table's Exp, counted from level 1.</summary>
  public static int ExpEnding(int level) { return Core.Instance.EquipLevels.Get(level, "Exp"); }

  public static int LevelOf(int exp, int max) {
    int l = 1;
    while (l < max && exp >= ExpEnding(l)) l++;
    return l;
  }

  /// <summary>The base ability's value at a level: AbilityValue + AbilityGrow × (level - 1).</summary>
  public static float BaseValue(Values info, int level) {
    return (float)(info.Num("AbilityValue") + info.Num("AbilityGrow") * (level - 1));
  }

  /// <summary>The ctrler's abilities from its values: the base one (AbilityType) at its level, then "RandAbilities" ({Type, Value}).</summary>
  public static List<Ability> Abilities(Ctrler c) {
    Values info = c.Property, rand = info.Sub("RandAbilities");
    int n = 1 + (rand == null ? 0 : rand.Count);
    while (c.Abilities.Count < n) c.Abilities.Add(new Ability());
    c.Abilities.RemoveRange(n, c.Abilities.Count - n);
    c.Abilities[0].Type = info.Int("AbilityType");
    c.Abilities[0].Value = BaseValue(info, Math.Max(1, info.Int("Level")));
    for (int i = 1; i < n; i++) {
      Values r = rand.Sub(rand.Keys[i - 1]);
      c.Abilities[i].Type = r.Int("Type");
      c.Abilities[i].Value = (float)r.Num("Value");
    }
    return c.Abilities;
  }

  /// <summary>What a card gets from the equipment on its army slot ("ArmyPos"): {"HP": the HP abilities' sum}.</summary>
  public static Values Worn(Ctrler card) {
    if (card.Worn == null) card.Worn = new Values();
    float hp = 0;
    EntityContainer bag = BagOf(card.Entity);
    int pos = card.Property.Int("ArmyPos");
    if (bag != null && pos >= 0)
      foreach (Entity e in bag.Entities)
        if (Info(e) != null && Info(e).Int("ArmyPos") == pos)
          foreach (Ability a in Abilities(e.Find("EquipBaseInfo"))) if (a.Type == 5) hp += a.Value;
    card.Worn.Set("HP", hp);
    return card.Worn;
  }

  /// <summary>The equipment bag of the player whose card bag holds the card: mine, or a player's on the server.</summary>
  static EntityContainer BagOf(Entity card) {
    Entity me = Core.Instance.Players.Mine;
    if (me != null && me.Cards.Entities.Contains(card)) return me.Equips;
    foreach (ServerAccount a in Core.Instance.Server.Accounts)
      if (a.Player != null && a.Player.Cards.Entities.Contains(card)) return Core.Instance.Server.EquipBag(a.Player);
    return null;
  }

  /// <summary>Clothing: 1 an item without id, 2 one not in the bag, 3 a rented one put on, else 0.</summary>
  public static int ClothingCode(EntityContainer bag, List<ClothingItem> items) {
    foreach (ClothingItem i in items) {
      if (i.Id == null) return 1;
      if (bag.Find(i.Id) == null) return 2;
      if (i.ArmyPos >= 0 && Info(bag.Find(i.Id)).Bool("IsRent")) return 3;
    }
    return 0;
  }

  /// <summary>What enhancing uses as stuff on its own: material pieces (Type 0, not universal).</summary>
  public static bool IsMaterial(Values info) {
    return info.Bool("IsPiece") && info.Int("Type") == 0 && !info.Bool("IsUniversal");
  }

  public static int Gain(Entity stuff) { return Info(stuff).Int("EnhanceExp") + Info(stuff).Int("Exp"); }

  public static bool IsUniversal(Entity e, int quality) {
    return Info(e).Bool("IsUniversal") && Info(e).Int("Quality") == quality;
  }

  /// <summary>The build table's row of a recipe that has the piece, or null.</summary>
  public static Values RecipeOf(string piece) {
    Values table = Core.Instance.EquipBuild.Data;
    foreach (string k in table.Keys) {
      Values pieces = table.Sub(k).Sub("Pieces");
      if (pieces != null && pieces.Keys.Exists(p => pieces.Str(p) == piece)) return table.Sub(k);
    }
    return null;
  }

  /// <summary>
  /// The bag's entities for a recipe's pieces, one each and none of used: the piece of that name, else (universal)
  /// a universal piece of the built equipment's quality; null where none is left. Those found go into used.
  /// </summary>
  public static List<Entity> Match(EntityContainer bag, string built, bool universal, List<Entity> used) {
    Values pieces = Core.Instance.EquipBuild.Data.Sub(built).Sub("Pieces");
    int quality = DefineInfo(built).Int("Quality");
    List<Entity> r = new List<Entity>();
    foreach (string k in pieces.Keys) {
      Entity e = bag.Entities.Find(x => !used.Contains(x) && x.Define.Name == pieces.Str(k));
      if (e == null && universal) e = bag.Entities.Find(x => !used.Contains(x) && IsUniversal(x, quality));
      if (e != null) used.Add(e);
      r.Add(e);
    }
    return r;
  }

  /// <summary>
  /// Forging from pieces (one entity for each of the recipe's, in its order): 10 one missing or not the recipe's,
  /// 9 more than one rented, 11 the player's level below the recipe's Level, 6 less coin than its Coin, else 0.
  /// </summary>
  public static int BuildCode(Entity player, string built, List<Entity> pieces) {
    Values row = Core.Instance.EquipBuild.Data.Sub(built), recipe = row == null ? null : row.Sub("Pieces");
    if (recipe == null || recipe.Count != pieces.Count) return 10;
    int quality = DefineInfo(built).Int("Quality"), rented = 0;
    for (int i = 0; i < pieces.Count; i++) {
      Entity e = pieces[i];
      if (e == null || pieces.IndexOf(e) != i || (e.Define.Name != recipe.Str(recipe.Keys[i]) && !IsUniversal(e, quality))) return 10;
      if (Info(e).Bool("IsRent")) rented++;
    }
    if (rented > 1) return 9;
    if (Player(player).Int("Level") < row.Int("Level")) return 11;
    return Player(player).Int("Coin") < row.Int("Coin") ? 6 : 0;
  }

  /// <summary>The VIP level's MaxEquipRentTimes less the times used ("EquipRentTimes" of the activity record).</summary>
  public static int RentTimesLeft(Entity player) {
    Values levels = Core.Instance.VIP.Data.Sub("Levels");
    Values level = levels == null ? null : levels.Sub(BaseInfo.VIPLevel(Player(player)).ToString());
    int max = level == null || level.Sub("Ability") == null ? 0 : level.Sub("Ability").Int("MaxEquipRentTimes");
    return Math.Max(0, max - player.Find("PlayerActivityRecord").Property.Int("EquipRentTimes"));
  }
}

/// <summary>
/// Enhancing a target with stuff: 3 no target, 8 the target among the stuff, 4 no stuff or one missing, rented or
/// worn, 5 the target at its max level, 6 less coin than the cost (the result is worked out for 5 and 6), else 0.
/// Each stuff gives its EnhanceExp and its own Exp; the level follows the exp up to MaxLevel; the cost is the
/// level table's Coin at the target's level for each stuff.
/// </summary>
public class Enhancement {
  public int Code, Level, Exp, Coin;
  public float Value;
  public Entity Target;
  public readonly List<Entity> Stuff = new List<Entity>();

  public Enhancement(Entity player, string target, List<string> stuff) {
    EntityContainer bag = player == null ? new EntityContainer() : player.Equips;
    Target = target == null ? null : bag.Find(target);
    Code = Target == null ? 3 : stuff.Contains(target) ? 8 : 0;
    foreach (string s in stuff) {
      Values i = Equip.Info(bag.Find(s));
      if (Code == 0 && (i == null || i.Bool("IsRent") || i.Int("ArmyPos") >= 0 || Stuff.Contains(bag.Find(s)))) Code = 4;
      else if (Code == 0) Stuff.Add(bag.Find(s));
    }
    if (Code == 0 && Stuff.Count == 0) Code = 4;
    if (Code != 0) return;
    Values info = Equip.Info(Target);
    int max = info.Int("MaxLevel"), from = Math.Max(1, info.Int("Level"));
    Exp = info.Int("Exp");
    foreach (Entity e in Stuff) Exp += Equip.Gain(e);
    Level = Math.Max(from, Equip.LevelOf(Exp, max));
    if (Level >= max && max > 1) Exp = Math.Min(Exp, Equip.ExpEnding(max - 1));
    Value = Equip.BaseValue(info, Level);
    Coin = Core.Instance.EquipLevels.Get(from, "Coin") * Stuff.Count;
    Code = from >= max ? 5 : player.Find("PlayerBaseInfo").Property.Int("Coin") < Coin ? 6 : 0;
  }
}

/// <summary>
/// A part of the core the player works with. What it holds (choices, targets, listeners) goes when the player
/// changes (a new login). Its requests are answered on a later run() through its listeners.
/// </summary>
public abstract class EquipPart {
  readonly List<Director> listeners = new List<Director>();
  Entity owner;

  /// <summary>My player, or null.</summary>
  public Entity Mine {
    get {
      Fresh();
      return Core.Instance.Players.Mine;
    }
  }

  /// <summary>Drops what it holds for a player who is gone.</summary>
  public void Fresh() {
    if (Core.Instance.Players.Mine == owner) return;
    owner = Core.Instance.Players.Mine;
    listeners.Clear();
    Drop();
  }

  /// <summary>What it holds goes; a forging's targets are worked out afresh for the new player.</summary>
  protected abstract void Drop();

  public void Listen(Director d, bool on) {
    if (d == null || (on && Mine == null)) return;
    listeners.Remove(d);
    if (on) listeners.Add(d);
  }

  protected void Raise(int slot, params object[] args) {
    object[] all = new object[args.Length + 1];
    all[0] = Ptr.Of(this);
    args.CopyTo(all, 1);
    Director.RaiseAll(listeners, slot, all);
  }

  /// <summary>Asks the server for my player's record; the answer raises the slot with the code.</summary>
  protected void Ask(Func<Server, Entity, int> serve, int slot) {
    Server s = Core.Instance.Server;
    Entity record = Core.Instance.Players.Record;
    s.Request(() => serve(s, record), code => Raise(slot, code));
  }
}

/// <summary>The native EquipClothingItem: an equipment's id, the army slot it goes to (-1: taken off) and its place there.</summary>
public class ClothingItem {
  public string Id;
  public short ArmyPos, ClothingPos;
}

/// <summary>IEquipClothing: items queued by addItem and sent by clothe. Listener slot 0: onClothe.</summary>
public class EquipClothing : EquipPart {
  public readonly List<ClothingItem> Items = new List<ClothingItem>();

  protected override void Drop() { Items.Clear(); }

  public int Clothe() {
    if (Mine == null) return 4;
    int code = Equip.ClothingCode(Mine.Equips, Items);
    if (code != 0) return code;
    List<ClothingItem> sent = new List<ClothingItem>(Items);
    Items.Clear();
    Ask((s, record) => s.Clothe(record, sent), 0);
    return 0;
  }
}

/// <summary>The native EquipEnhancingPreviewInfo.</summary>
public class PreviewInfo {
  public uint Level, Exp;
  public float Value;
  public int Coin;
}

/// <summary>IEquipEnhancing: a target and stuff by id; preview works the result out here, enhance asks the server. Listener slot 0: onEnhanceCompleted.</summary>
public class EquipEnhancing : EquipPart {
  public UniqueId Target;
  public readonly List<UniqueId> Stuff = new List<UniqueId>();

  protected override void Drop() {
    Target = null;
    Stuff.Clear();
  }

  List<string> Names() { return Stuff.ConvertAll(u => u.Value); }

  public Enhancement Work() { return new Enhancement(Mine, Target == null ? null : Target.Value, Names()); }

  public void SetTarget(UniqueId id) {
    if (Mine != null) Target = id;
  }

  public void Add(UniqueId id) {
    if (Mine != null && id != null) Stuff.Add(id);
  }

  /// <summary>Adds my free materials, not chosen yet, until the target would reach its max level.</summary>
  public void AutoAdd() {
    Entity target = Mine == null || Target == null ? null : Mine.Equips.Find(Target.Value);
    if (target == null) return;
    int max = Equip.Info(target).Int("MaxLevel"), full = max > 1 ? Equip.ExpEnding(max - 1) : 0, exp = Equip.Info(target).Int("Exp");
    foreach (UniqueId u in Stuff) if (Mine.Equips.Find(u.Value) != null) exp += Equip.Gain(Mine.Equips.Find(u.Value));
    foreach (Entity e in Mine.Equips.Entities) {
      Values i = Equip.Info(e);
      if (exp >= full) break;
      if (e == target || !Equip.IsMaterial(i) || i.Bool("IsRent") || i.Int("ArmyPos") >= 0 || Stuff.Exists(u => u.Value == e.Name)) continue;
      Stuff.Add(e.Id);
      exp += Equip.Gain(e);
    }
  }

  public int Enhance() {
    Enhancement w = Work();
    if (w.Code != 0) return w.Code;
    string target = Target.Value;
    List<string> stuff = Names();
    Stuff.Clear();
    Ask((s, record) => s.Enhance(record, target, stuff), 0);
    return 0;
  }
}

/// <summary>A forging target: the equipment shown (null while the player has none of its pieces), and its pieces.</summary>
public class BuildTarget {
  public Entity Equip;
  public readonly List<BuildPiece> Pieces = new List<BuildPiece>();
  public int Buildable;

  public bool Complete {
    get { return Pieces.TrueForAll(p => p.Equip != null); }
  }
}

/// <summary>The native EquipBuildingPiece: a recipe's piece and the bag's entity that fills it, or null.</summary>
public class BuildPiece {
  public string Name;
  public Entity Equip;
}

/// <summary>IEquipBuilding: the build table's recipes matched against my bag; build asks the server. Listener slot 0: onBuildCompleted.</summary>
public class EquipBuilding : EquipPart {
  public readonly List<BuildTarget> Targets = new List<BuildTarget>();
  readonly Dictionary<string, Entity> shown = new Dictionary<string, Entity>();
  readonly Dictionary<string, BuildTarget> kept = new Dictionary<string, BuildTarget>();

  protected override void Drop() { Update(false); }

  /// <summary>
  /// Each recipe with the pieces that fill it (universal pieces for missing ones if asked) and how many times it can be
  /// forged; a recipe keeps one target, refilled in place, so a target already handed out shows the update.
  /// </summary>
  public void Update(bool universal) {
    Targets.Clear();
    if (Mine == null) return;
    Values table = Core.Instance.EquipBuild.Data;
    foreach (string built in table.Keys) {
      ElementDefine d = Core.Instance.Elements.Library.Get(built);
      Values recipe = table.Sub(built).Sub("Pieces");
      if (d == null || recipe == null || recipe.Count == 0) continue;
      if (!shown.ContainsKey(built)) shown[built] = new Entity(built, d);
      if (!kept.ContainsKey(built)) kept[built] = new BuildTarget();
      BuildTarget t = kept[built];
      t.Pieces.Clear();
      t.Equip = null;
      t.Buildable = 0;
      List<Entity> found = Equip.Match(Mine.Equips, built, universal, new List<Entity>());
      for (int i = 0; i < recipe.Count; i++) t.Pieces.Add(new BuildPiece { Name = recipe.Str(recipe.Keys[i]), Equip = found[i] });
      if (Equip.Match(Mine.Equips, built, false, new List<Entity>()).Exists(e => e != null)) t.Equip = shown[built];
      List<Entity> used = new List<Entity>();
      while (Equip.Match(Mine.Equips, built, universal, used).TrueForAll(e => e != null)) t.Buildable++;
      Targets.Add(t);
    }
  }

  public int Build(string name) {
    BuildTarget t = Targets.Find(x => x.Equip != null && x.Equip.Name == name);
    if (t == null || !t.Complete) return 10;
    List<Entity> pieces = t.Pieces.ConvertAll(p => p.Equip);
    int code = Equip.BuildCode(Mine, name, pieces);
    if (code != 0) return code;
    List<string> ids = pieces.ConvertAll(e => e.Name);
    Ask((s, record) => s.Build(record, name, ids), 0);
    return 0;
  }
}

/// <summary>The native EquipRentingTarget: a player who can lend the piece, and its price.</summary>
public class RentTarget {
  public int UserId, Level, Price;
  public string NickName, MainCardName;
}

/// <summary>
/// IEquipRenting: the players who can lend a piece, and renting it. Listener slots: 0 onUpdateTargetsCompleted,
/// 1 onRentCompleted, 2 onNotifyRent (a piece of mine was rented).
/// </summary>
public class EquipRenting : EquipPart {
  public List<RentTarget> Targets = new List<RentTarget>();

  protected override void Drop() { Targets = new List<RentTarget>(); }

  /// <summary>13 when no rent times are left; else the list comes on a later run().</summary>
  public int UpdateTargets(string name) {
    if (Mine == null || Equip.RentTimesLeft(Mine) <= 0) return 13;
    Server s = Core.Instance.Server;
    Entity record = Core.Instance.Players.Record;
    s.Request(() => s.RentTargets(record, name), list => {
      Targets = list;
      Raise(0, 0);
    });
    return 0;
  }

  public int Rent(int userId, string name) {
    if (Mine == null || Equip.RentTimesLeft(Mine) <= 0) return 13;
    Ask((s, record) => s.Rent(record, userId, name), 1);
    return 0;
  }

  public void Notify(string name, int price) {
    Raise(2, name, price);
  }
}

}

namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  static EntityContainer EquipBag(HandleRef self) { return Ptr.To<EntityContainer>(self); }
  static T Part<T>(HandleRef self) where T : EquipPart { T p = Ptr.To<T>(self); p.Fresh(); return p; }
  static EquipClothing Clo(HandleRef self) { return Part<EquipClothing>(self); }
  static EquipEnhancing Enh(HandleRef self) { return Part<EquipEnhancing>(self); }
  static EquipBuilding Bld(HandleRef self) { return Part<EquipBuilding>(self); }
  static EquipRenting Rnt(HandleRef self) { return Part<EquipRenting>(self); }
  static BuildTarget BT(HandleRef self) { return Ptr.To<BuildTarget>(self); }
  static BuildPiece BP(HandleRef self) { return Ptr.To<BuildPiece>(self); }
  static RentTarget RT(HandleRef self) { return Ptr.To<RentTarget>(self); }
  static PreviewInfo PI(HandleRef self) { return Ptr.To<PreviewInfo>(self); }
  static ClothingItem CI(HandleRef self) { return Ptr.To<ClothingItem>(self); }
  static IntPtr At<T>(System.Collections.Generic.List<T> l, int i) { return i < 0 || i >= l.Count ? IntPtr.Zero : Ptr.Of(l[i]); }
  static void Listen(EquipPart part, HandleRef listener, bool on) { part.Listen(Ptr.To<Director>(listener), on); }

  public static IntPtr getMyEquipBagCtrler() { Entity me = Core.Instance.Players.Mine; return me == null ? IntPtr.Zero : Ptr.Of(me.Equips); }
  public static IntPtr CCtrlerEquipBag_getContainer(HandleRef self) { return self.Handle; }
  public static int CCtrlerEquipBag_getEquipCount(HandleRef self) { return EquipBag(self).Entities.Count; }
  public static int CCtrlerEquipBag_getCapacity(HandleRef self) { return Core.Instance.Misc.Data.Int("EquipBagCapacity"); }
  public static bool CCtrlerEquipBag_isFull(HandleRef self) { return CCtrlerEquipBag_getEquipCount(self) >= CCtrlerEquipBag_getCapacity(self); }

  public static IntPtr getMyEquipBaseInfoCtrler(HandleRef entity) { Entity e = Ptr.To<Entity>(entity); return e == null ? IntPtr.Zero : Ptr.Of(e.Find("EquipBaseInfo")); }
  public static IntPtr CCtrlerEquipBaseInfo_getBaseAbility(HandleRef self) { return Ptr.Of(Equip.Abilities(Ct(self))[0]); }
  public static int CCtrlerEquipBaseInfo_getRandAbilityCount(HandleRef self) { return Equip.Abilities(Ct(self)).Count - 1; }
  public static IntPtr CCtrlerEquipBaseInfo_getRandAbility(HandleRef self, int index) { return index < 0 ? IntPtr.Zero : At(Equip.Abilities(Ct(self)), index + 1); }
  public static int EquipAbility_Type_get(HandleRef self) { return Ptr.To<Ability>(self).Type; }
  public static float EquipAbility_Value_get(HandleRef self) { return Ptr.To<Ability>(self).Value; }
  public static int CCtrlerPlayerActivityRecord_getRemainderEquipRentTimes(HandleRef self) { return Equip.RentTimesLeft(Ct(self).Entity); }

  public static IntPtr ICore_getEquipClothing(HandleRef self) { return Ptr.Of(Co(self).EquipClothing); }
  public static IntPtr ICore_getEquipEnhancing(HandleRef self) { return Ptr.Of(Co(self).EquipEnhancing); }
  public static IntPtr ICore_getEquipBuilding(HandleRef self) { return Ptr.Of(Co(self).EquipBuilding); }
  public static IntPtr ICore_getEquipRenting(HandleRef self) { return Ptr.Of(Co(self).EquipRenting); }

  public static IntPtr new_EquipClothingItem() { return Ptr.Of(new ClothingItem()); }
  public static void delete_EquipClothingItem(HandleRef self) { Ptr.Free(self); }
  public static void EquipClothingItem_pEquipId_set(HandleRef self, HandleRef id) { CI(self).Id = UId(id) == null ? null : UId(id).Value; }
  public static void EquipClothingItem_ArmyPos_set(HandleRef self, short value) { CI(self).ArmyPos = value; }
  public static void EquipClothingItem_ClothingPos_set(HandleRef self, short value) { CI(self).ClothingPos = value; }
  public static void IEquipClothing_addItem(HandleRef self, HandleRef item) {
    if (Clo(self).Mine != null) Clo(self).Items.Add(new ClothingItem { Id = CI(item).Id, ArmyPos = CI(item).ArmyPos, ClothingPos = CI(item).ClothingPos });
  }
  public static void IEquipClothing_clearItems(HandleRef self) { Clo(self).Items.Clear(); }
  public static int IEquipClothing_clothe(HandleRef self) { return Clo(self).Clothe(); }
  public static void IEquipClothing_registerListener(HandleRef self, HandleRef listener) { Listen(Clo(self), listener, true); }
  public static void IEquipClothing_unregisterListener(HandleRef self, HandleRef listener) { Listen(Clo(self), listener, false); }

  public static void IEquipEnhancing_setTargetEquip(HandleRef self, HandleRef id) { Enh(self).SetTarget(UId(id)); }
  public static void IEquipEnhancing_addStuffEquip(HandleRef self, HandleRef id) { Enh(self).Add(UId(id)); }
  public static void IEquipEnhancing_clearStuffEquip(HandleRef self) { Enh(self).Stuff.Clear(); }
  public static void IEquipEnhancing_autoBatchAddStuffEquips(HandleRef self) { Enh(self).AutoAdd(); }
  public static int IEquipEnhancing_getStuffEquipCount(HandleRef self) { return Enh(self).Stuff.Count; }
  public static IntPtr IEquipEnhancing_getStuffEquip(HandleRef self, int index) { return At(Enh(self).Stuff, index); }
  public static int IEquipEnhancing_enhance(HandleRef self) { return Enh(self).Enhance(); }
  public static void IEquipEnhancing_registerListener(HandleRef self, HandleRef listener) { Listen(Enh(self), listener, true); }
  public static void IEquipEnhancing_unregisterListener(HandleRef self, HandleRef listener) { Listen(Enh(self), listener, false); }

  /// <summary>Fills the info for 0, 5 (max level) and 6 (too little coin).</summary>
  public static int IEquipEnhancing_preview(HandleRef self, HandleRef info) {
    Enhancement w = Enh(self).Work();
    if (w.Code == 0 || w.Code == 5 || w.Code == 6) {
      PI(info).Level = (uint)w.Level;
      PI(info).Exp = (uint)w.Exp;
      PI(info).Value = w.Value;
      PI(info).Coin = w.Coin;
    }
    return w.Code;
  }

  public static IntPtr new_EquipEnhancingPreviewInfo() { return Ptr.Of(new PreviewInfo()); }
  public static void delete_EquipEnhancingPreviewInfo(HandleRef self) { Ptr.Free(self); }
  public static uint EquipEnhancingPreviewInfo_EnhancedLevel_get(HandleRef self) { return PI(self).Level; }
  public static uint EquipEnhancingPreviewInfo_EnhancedExp_get(HandleRef self) { return PI(self).Exp; }
  public static float EquipEnhancingPreviewInfo_EnhancedBaseAbilityValue_get(HandleRef self) { return PI(self).Value; }
  public static int EquipEnhancingPreviewInfo_ConsumedCoin_get(HandleRef self) { return PI(self).Coin; }

  public static void IEquipBuilding_reset(HandleRef self) { Bld(self).Targets.Clear(); }
  public static void IEquipBuilding_updateTargets(HandleRef self, bool universal) { Bld(self).Update(universal); }
  public static int IEquipBuilding_getTargetCount(HandleRef self) { return Bld(self).Targets.Count; }
  public static IntPtr IEquipBuilding_getTarget(HandleRef self, int index) { return At(Bld(self).Targets, index); }
  public static int IEquipBuilding_build(HandleRef self, string name) { return Bld(self).Build(name); }
  public static void IEquipBuilding_registerListener(HandleRef self, HandleRef listener) { Listen(Bld(self), listener, true); }
  public static void IEquipBuilding_unregisterListener(HandleRef self, HandleRef listener) { Listen(Bld(self), listener, false); }
  public static IntPtr IEquipBuildingTarget_getEquipEntity(HandleRef self) { return Ptr.Of(BT(self).Equip); }
  public static int IEquipBuildingTarget_getPieceCount(HandleRef self) { return BT(self).Pieces.Count; }
  public static IntPtr IEquipBuildingTarget_getPiece(HandleRef self, int index) { return At(BT(self).Pieces, index); }
  public static bool IEquipBuildingTarget_isPieceCompleted(HandleRef self) { return BT(self).Complete; }
  public static int IEquipBuildingTarget_getBuildableCount(HandleRef self) { return BT(self).Buildable; }
  public static string EquipBuildingPiece_EquipName_get(HandleRef self) { return BP(self).Name; }
  public static IntPtr EquipBuildingPiece_pEquipEntity_get(HandleRef self) { return Ptr.Of(BP(self).Equip); }
  public static bool EquipBuildingPiece_IsRent_get(HandleRef self) { return BP(self).Equip != null && Equip.Info(BP(self).Equip).Bool("IsRent"); }

  public static int IEquipRenting_updateTargets(HandleRef self, string name) { return Rnt(self).UpdateTargets(name); }
  public static int IEquipRenting_getTargetCount(HandleRef self) { return Rnt(self).Targets.Count; }
  public static IntPtr IEquipRenting_getTarget(HandleRef self, int index) { return At(Rnt(self).Targets, index); }
  public static int IEquipRenting_rent(HandleRef self, int userId, string name) { return Rnt(self).Rent(userId, name); }
  public static void IEquipRenting_registerListener(HandleRef self, HandleRef listener) { Listen(Rnt(self), listener, true); }
  public static void IEquipRenting_unregisterListener(HandleRef self, HandleRef listener) { Listen(Rnt(self), listener, false); }
  public static int EquipRentingTarget_UserId_get(HandleRef self) { return RT(self).UserId; }
  public static string EquipRentingTarget_NickName_get(HandleRef self) { return RT(self).NickName; }
  public static int EquipRentingTarget_Level_get(HandleRef self) { return RT(self).Level; }
  public static string EquipRentingTarget_MainCardName_get(HandleRef self) { return RT(self).MainCardName; }
  public static int EquipRentingTarget_Price_get(HandleRef self) { return RT(self).Price; }

  public static IntPtr new_IEquipClothingListener() { return Ptr.Of(new Director()); }
  public static IntPtr IEquipClothingListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IEquipClothingListener_director_connect(HandleRef self, params Delegate[] delegates) { Ptr.To<Director>(self).Delegates = delegates; }
  public static void delete_IEquipClothingListener(HandleRef self) { Ptr.Free(self); }
  public static IntPtr new_IEquipEnhancingListener() { return Ptr.Of(new Director()); }
  public static IntPtr IEquipEnhancingListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IEquipEnhancingListener_director_connect(HandleRef self, params Delegate[] delegates) { Ptr.To<Director>(self).Delegates = delegates; }
  public static void delete_IEquipEnhancingListener(HandleRef self) { Ptr.Free(self); }
  public static IntPtr new_IEquipBuildingListener() { return Ptr.Of(new Director()); }
  public static IntPtr IEquipBuildingListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IEquipBuildingListener_director_connect(HandleRef self, params Delegate[] delegates) { Ptr.To<Director>(self).Delegates = delegates; }
  public static void delete_IEquipBuildingListener(HandleRef self) { Ptr.Free(self); }
  public static IntPtr new_IEquipRentingListener() { return Ptr.Of(new Director()); }
  public static IntPtr IEquipRentingListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IEquipRentingListener_director_connect(HandleRef self, params Delegate[] delegates) { Ptr.To<Director>(self).Delegates = delegates; }
  public static void delete_IEquipRentingListener(HandleRef self) { Ptr.Free(self); }
}

}
