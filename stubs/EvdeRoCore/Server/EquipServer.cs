// Stands in for the game server: players' equipment (a config player's starting "Equips"), clothing, enhancing and forging it, and renting other players' pieces.
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;

public partial class Server {
  int equipSerial = 200000;
  /// <summary>When each rented piece goes back.</summary>
  readonly Dictionary<Entity, DateTime> rentEnds = new Dictionary<Entity, DateTime>();

  /// <summary>A player's equipment bag: a config player starts with its "Equips"; rented pieces whose time is up are gone.</summary>
  public EntityContainer EquipBag(Entity player) {
    if (!player.EquipsGiven) {
      player.EquipsGiven = true;
      ServerAccount a = Accounts.Find(x => x.Player == player);
      Values start = a == null || a.Start == null ? null : a.Start.Sub("Equips");
      if (start != null) foreach (string k in start.Keys) AddEquip(player, start.Str(k));
    }
    foreach (Entity e in player.Equips.Entities.ToArray()) {
      DateTime end;
      if (rentEnds.TryGetValue(e, out end) && DateTime.UtcNow >= end) {
        rentEnds.Remove(e);
        player.Equips.Remove(e);
      }
    }
    return player.Equips;
  }

  /// <summary>A new equipment of the define into the player's bag; its name is a unique id.</summary>
  public Entity AddEquip(Entity player, string name) {
    ElementDefine d = Core.Instance.Elements.Library.Get(name);
    if (d == null) return null;
    Entity e = new Entity((++equipSerial).ToString(), d);
    player.Equips.Add(e);
    return e;
  }

  /// <summary>Puts each item on its army slot and place, or takes it off (ArmyPos -1); codes as Equip.ClothingCode.</summary>
  public int Clothe(Entity player, List<ClothingItem> items) {
    EntityContainer bag = EquipBag(player);
    int code = Equip.ClothingCode(bag, items);
    if (code != 0) return code;
    foreach (ClothingItem i in items) {
      Values info = Equip.Info(bag.Find(i.Id));
      info.Set("ArmyPos", i.ArmyPos < 0 ? -1 : (int)i.ArmyPos);
      info.Set("ClothingPos", i.ArmyPos < 0 ? -1 : (int)i.ClothingPos);
    }
    return 0;
  }

  /// <summary>The stuff is used up, the target takes the exp and level, the coin is paid; codes as Enhancement.</summary>
  public int Enhance(Entity player, string target, List<string> stuff) {
    EquipBag(player);
    Enhancement w = new Enhancement(player, target, stuff);
    if (w.Code != 0) return w.Code;
    foreach (Entity e in w.Stuff) player.Equips.Remove(e);
    Equip.Info(w.Target).Set("Exp", w.Exp);
    Equip.Info(w.Target).Set("Level", w.Level);
    Values info = player.Find("PlayerBaseInfo").Property;
    info.Set("Coin", info.Int("Coin") - w.Coin);
    return 0;
  }

  /// <summary>The pieces (by id, in the recipe's order) are used up, the equipment made, its Coin paid; codes as Equip.BuildCode.</summary>
  public int Build(Entity player, string built, List<string> pieceIds) {
    EntityContainer bag = EquipBag(player);
    List<Entity> pieces = pieceIds.ConvertAll(id => bag.Find(id));
    int code = Equip.BuildCode(player, built, pieces);
    if (code != 0) return code;
    foreach (Entity e in pieces) {
      bag.Remove(e);
      rentEnds.Remove(e);
    }
    AddEquip(player, built);
    Values info = player.Find("PlayerBaseInfo").Property;
    info.Set("Coin", info.Int("Coin") - Core.Instance.EquipBuild.Data.Sub(built).Int("Coin"));
    return 0;
  }

  /// <summary>The other players who can lend a piece of that name, at its recipe's RentPrice.</summary>
  public List<RentTarget> RentTargets(Entity me, string piece) {
    List<RentTarget> r = new List<RentTarget>();
    Values recipe = Equip.RecipeOf(piece);
    foreach (ServerAccount a in Accounts.ToArray()) {
      if (a.Player == me || Lendable(a, piece) == null) continue;
      Values info = a.Player.Find("PlayerBaseInfo").Property;
      r.Add(new RentTarget { UserId = a.UserId, NickName = info.Str("NickName"), Level = info.Int("Level"), MainCardName = Leader(a.Player),
        Price = recipe == null ? 0 : recipe.Int("RentPrice") });
    }
    return r;
  }

  /// <summary>The account's own piece of that name that is not worn, or null; its player is made if it has none yet.</summary>
  Entity Lendable(ServerAccount a, string piece) {
    return EquipBag(Player(a)).Entities.Find(e => e.Define.Name == piece && !Equip.Info(e).Bool("IsRent") && Equip.Info(e).Int("ArmyPos") < 0);
  }

  static string Leader(Entity player) {
    Entity lead = player.Cards.Entities.Find(c => c.Find("CardBaseInfo") != null && c.Find("CardBaseInfo").Property.Bool("IsLeader"));
    if (lead == null && player.Cards.Entities.Count > 0) lead = player.Cards.Entities[0];
    return lead == null ? "" : lead.Define.Name;
  }

  /// <summary>
  /// A copy of the lender's piece comes into my bag as rented until Misc EquipRentMinutes are up; I pay its price to
  /// the lender and use one rent time. 13 no times left, 12 no such piece to lend, 11 my level below its recipe's,
  /// 6 too little coin, else 0. A lender who is the client's player hears onNotifyRent.
  /// </summary>
  public int Rent(Entity me, int lenderId, string piece) {
    ServerAccount a = Accounts.Find(x => x.UserId == lenderId);
    Entity lent = a == null || a.Player == me ? null : Lendable(a, piece);
    Values recipe = Equip.RecipeOf(piece), mine = me.Find("PlayerBaseInfo").Property;
    int price = recipe == null ? 0 : recipe.Int("RentPrice");
    int code = Equip.RentTimesLeft(me) <= 0 ? 13 : lent == null || recipe == null ? 12 : mine.Int("Level") < recipe.Int("Level") ? 11
      : mine.Int("Coin") < price ? 6 : 0;
    if (code != 0) return code;
    Entity copy = AddEquip(me, piece);
    copy.Root.Update(lent.Root);
    Equip.Info(copy).Set("IsRent", true);
    rentEnds[copy] = DateTime.UtcNow.AddMinutes(Core.Instance.Misc.Data.Num("EquipRentMinutes"));
    Values theirs = a.Player.Find("PlayerBaseInfo").Property, times = me.Find("PlayerActivityRecord").Property;
    mine.Set("Coin", mine.Int("Coin") - price);
    theirs.Set("Coin", theirs.Int("Coin") + price);
    times.Set("EquipRentTimes", times.Int("EquipRentTimes") + 1);
    if (a.Player == Core.Instance.Players.Record) Request(() => 0, r => Core.Instance.EquipRenting.Notify(piece, price));
    return 0;
  }
}

}
