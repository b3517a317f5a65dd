// Stands in for the game server's card services: starting cards, draws, selling, upgrade, evolve, team, skill refresh, market.
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;

/// <summary>
/// The card rules, worked out on a player and a card bag: the server's record and its cards, or the client's copy
/// (previews and the checks made before a request is sent). A card's values are its CardBaseInfo property.
/// </summary>
public static class CardRules {
  public const int MaxTeam = 5;

  public static Values Info(Entity card) { return card.Find("CardBaseInfo").Property; }
  public static Values Player(Entity player) { return player.Find("PlayerBaseInfo").Property; }
  public static Values Record(Entity player) { return player.Find("PlayerActivityRecord").Property; }
  public static bool Fighting(Entity card) { return Info(card).Int("FightPos") >= 0; }
  static Table Levels { get { return Core.Instance.CardLevels; } }

  /// <summary>The base info a card define gives, or null when the name is no card define.</summary>
  public static Values DefineInfo(string define) {
    ElementDefine d = Core.Instance.Elements.Library.Get(define);
    Values card = d == null ? null : d.Defaults.Sub("Card");
    return card == null ? null : card.Sub("CardBaseInfo");
  }

  /// <summary>The exp a card gives when fed to another: its ExtraExp and the exp it holds.</summary>
  public static int OfferedExp(Entity card) { return Info(card).Int("ExtraExp") + Info(card).Int("Exp"); }

  /// <summary>The highest level up to max whose CardLevelTable exp the card has reached.</summary>
  public static int LevelOf(int exp, int max) {
    int level = 1;
    while (level < max && Levels.Get(level + 1, "Exp") <= exp) level++;
    return level;
  }

  /// <summary>The cost a player may field (Role.cs: the level's Cost and the knighthood's ExtraCost).</summary>
  public static int Cost(Entity player) { return BaseInfo.Cost(Player(player)); }

  /// <summary>A VIP ability of the player's VIP level (VIPSystem "Levels").</summary>
  public static int VipAbility(Entity player, string name) {
    Values levels = Core.Instance.VIP.Data.Sub("Levels"), l = levels == null ? null : levels.Sub(BaseInfo.VIPLevel(Player(player)).ToString());
    return l == null || l.Sub("Ability") == null ? 0 : l.Sub("Ability").Int(name);
  }

  public static int Room(Entity player, EntityContainer bag) { return Player(player).Int("CardBagCapacity") - bag.Entities.Count; }

  //---- upgrade: 0 ok, 1 no target, 2 no stuff, 5 full level, 6 a stuff card is fighting, 7 coin too little.

  /// <summary>Fills the preview (UpgradedLevel, UpgradedHP, UpgradedAttack, TakenExp, NeedExpForFullLevel, ConsumedCoin).</summary>
  public static int Upgrade(Entity player, EntityContainer bag, string target, List<string> stuff, Values preview) {
    Entity t = target == null ? null : bag.Find(target);
    if (t == null) return 1;
    List<Entity> feed = Stuff(bag, t, stuff);
    if (feed.Count == 0) return 2;
    Values info = Info(t);
    int max = info.Int("MaxLevel"), taken = 0;
    foreach (Entity s in feed) taken += OfferedExp(s);
    int exp = Math.Min(info.Int("Exp") + taken, Levels.Get(max, "Exp")), level = LevelOf(exp, max);
    FightCard after = FightCard.Of(t.Define.Name, level, 0);
    preview.Set("UpgradedLevel", level);
    preview.Set("UpgradedHP", after == null ? 0 : after.HP);
    preview.Set("UpgradedAttack", after == null ? 0 : after.Attack);
    preview.Set("TakenExp", taken);
    preview.Set("NeedExpForFullLevel", Math.Max(0, Levels.Get(max, "Exp") - info.Int("Exp") - taken));
    preview.Set("ConsumedCoin", Levels.Get(info.Int("Level"), "Coin") * feed.Count);
    preview.Set("Exp", exp);
    if (info.Int("Level") >= max) return 5;
    if (feed.Exists(Fighting)) return 6;
    return preview.Int("ConsumedCoin") > Player(player).Int("Coin") ? 7 : 0;
  }

  static List<Entity> Stuff(EntityContainer bag, Entity target, List<string> names) {
    List<Entity> r = new List<Entity>();
    foreach (string n in names) {
      Entity s = bag.Find(n);
      if (s != null && s != target && !r.Contains(s)) r.Add(s);
    }
    return r;
  }

  //---- evolve: 0 ok, 1 no target, 5 no evolve relation, 6 coin too little, 7 not full level, 8 stuff missing,
  //     11 the team would cost more than the player's cost.

  /// <summary>The stuff a target needs (CardEvolveTable "Stuff"): each the first free card of that define, or null.</summary>
  public static List<KeyValuePair<string, Entity>> EvolveStuff(EntityContainer bag, Entity target) {
    List<KeyValuePair<string, Entity>> r = new List<KeyValuePair<string, Entity>>();
    Values rel = Core.Instance.CardEvolve.Data.Sub(target.Define.Name), names = rel == null ? null : rel.Sub("Stuff");
    if (names == null) return r;
    foreach (string k in names.Keys) {
      string n = names.Str(k);
      Entity s = bag.Entities.Find(e => e != target && e.Define.Name == n && !Fighting(e) && !r.Exists(p => p.Value == e));
      r.Add(new KeyValuePair<string, Entity>(n, s));
    }
    return r;
  }

  /// <summary>Fills the preview (EvolvedCardName, EvolvedLevel, EvolvedExp, EvolvedHP, EvolvedAttack, EvolvedCost).</summary>
  public static int Evolve(Entity player, EntityContainer bag, string target, Values preview) {
    Entity t = target == null ? null : bag.Find(target);
    if (t == null) return 1;
    Values rel = Core.Instance.CardEvolve.Data.Sub(t.Define.Name), info = Info(t);
    Values evolved = rel == null ? null : DefineInfo(rel.Str("Evolved"));
    if (evolved == null) return 5;
    int level = info.Int("Level");
    FightCard after = FightCard.Of(rel.Str("Evolved"), level, 0);
    preview.Set("EvolvedCardName", rel.Str("Evolved"));
    preview.Set("EvolvedLevel", level);
    preview.Set("EvolvedExp", info.Int("Exp"));
    preview.Set("EvolvedHP", after.HP);
    preview.Set("EvolvedAttack", after.Attack);
    preview.Set("EvolvedCost", evolved.Int("Cost"));
    if (level < info.Int("MaxLevel")) return 7;
    if (EvolveStuff(bag, t).Exists(p => p.Value == null)) return 8;
    if (rel.Int("Coin") > Player(player).Int("Coin")) return 6;
    int cost = 0;
    foreach (Entity e in bag.Entities) if (Fighting(e)) cost += Info(e).Int("Cost");
    return Fighting(t) && cost - info.Int("Cost") + evolved.Int("Cost") > Cost(player) ? 11 : 0;
  }

  //---- skill refresh: 0 ok, 2 no target, 3 quality too low, 4 no new skill, 5 no refreshes left, 6 gold too little.

  public static int RefreshesLeft(Entity player) {
    return Math.Max(0, VipAbility(player, "MaxAutoSkillRefreshTimes") - Record(player).Int("AutoSkillRefreshTimes"));
  }

  public static int CanRefresh(Entity player, EntityContainer bag, string target) {
    Entity t = target == null ? null : bag.Find(target);
    if (t == null) return 2;
    if (Info(t).Int("Quality") < Core.Instance.Refresher.Data.Int("MinValidCardQuality")) return 3;
    if (RefreshesLeft(player) <= 0) return 5;
    return Player(player).Int("Gold") < Core.Instance.Refresher.Data.Int("Gold") ? 6 : 0;
  }

  //---- draws (Slot_ErrorCode_*): 0 ok, 1 friendly bean too little, 2 gold too little, 3 card bag too small,
  //     8 activity not open, 9 no card left, 11 no purple card left, 13 too few cards left.

  public static int CanDraw(Entity player, EntityContainer bag, int kind, bool ten, int price) {
    if (Room(player, bag) < (ten ? 10 : 1)) return 3;
    if (kind == Slot.Friendly) return Player(player).Int("FriendlyBean") < price ? 1 : 0;
    return Player(player).Int("Gold") < price ? 2 : 0;
  }

  //---- market (ECardSaleResult): 0 ok, 1 card not there, 2 card cannot go on sale, 5 gold too little, 6 sale bag
  //     full, 7 no trades left, 9 price not valid, 10 card bag full.

  public static int TradesLeft(Entity player) {
    return Math.Max(0, VipAbility(player, "MaxTradeTimes") - Record(player).Int("TradeTimes"));
  }

  /// <summary>A card of the bag put on sale at a price (Config "Market" MaxSaleCards on sale at once).</summary>
  public static int CanSell(Entity player, EntityContainer bag, EntityContainer sale, string card, int price, bool countTrade) {
    Entity c = bag.Find(card);
    if (price <= 0) return 9;
    if (countTrade && TradesLeft(player) <= 0) return 7;
    Values m = Core.Instance.Config.Data.Sub("Market");
    if (sale.Entities.Count >= (m == null ? 0 : m.Int("MaxSaleCards"))) return 6;
    if (c == null) return 1;
    return Fighting(c) ? 2 : 0;
  }
}

/// <summary>One card on the market.</summary>
public class SaleItem {
  public int Index, Price;
  public Entity Card, Seller;
}

public partial class Entity {
  EntityContainer saleCards;

  /// <summary>A player's cards on the market; each holds its price under the root key "SalePrice".</summary>
  public EntityContainer SaleCards { get { return saleCards ?? (saleCards = new EntityContainer()); } }
}

public partial class Server {
  int cardSerial, saleSerial;
  readonly Random random = new Random();
  readonly Dictionary<Entity, string[]> newSkills = new Dictionary<Entity, string[]>();
  List<SaleItem> market = new List<SaleItem>();
  /// <summary>The timed draw: the activity open from TimedOpen to TimedClose, its card pool and the purple cards drawn.</summary>
  public DateTime TimedOpen, TimedClose;
  public int TimedActivity = -1;
  public readonly List<string> TimedPool = new List<string>(), TimedDrawn = new List<string>();

  Values Section(string name) { return config.Sub(name) ?? new Values(); }

  /// <summary>Server.Stop: the market, the timed draw and the skills drawn start afresh.</summary>
  void StopCards() {
    market.Clear();
    TimedActivity = -1;
    newSkills.Clear();
  }

  /// <summary>
  /// Gives the player (the server's record) a new card of that card define, at a level (its exp that level's), no
  /// capacity check; returns it, or null when there is no such card define. Its entity name is its unique id.
  /// </summary>
  public Entity GiveCard(Entity player, string define, int level) {
    ElementDefine d = Core.Instance.Elements.Library.Get(define);
    if (d == null || CardRules.DefineInfo(define) == null) return null;
    Entity card = new Entity((100000 + ++cardSerial).ToString(), d);
    Values info = CardRules.Info(card);
    level = Math.Max(1, Math.Min(level, info.Int("MaxLevel")));
    info.Set("Level", level);
    info.Set("Exp", Core.Instance.CardLevels.Get(level, "Exp"));
    player.Cards.Add(card);
    return card;
  }

  /// <summary>The account's starting cards and market cards from the config ("Cards", "Sale": [{Name, Level, ...}]).</summary>
  public void GiveStartCards(ServerAccount a) {
    if (a.Start == null || a.Player.Cards.Entities.Count > 0) return;
    Values cards = a.Start.Sub("Cards") ?? new Values();
    foreach (string k in cards.Keys) {
      Values c = cards.Sub(k);
      Entity card = GiveCard(a.Player, c.Str("Name"), c.Int("Level"));
      foreach (string p in c.Keys) if (p != "Name" && p != "Level" && card != null) CardRules.Info(card).Set(p, c.Get(p));
    }
    Values sale = a.Start.Sub("Sale") ?? new Values();
    foreach (string k in sale.Keys) {
      Entity card = GiveCard(a.Player, sale.Sub(k).Str("Name"), sale.Sub(k).Int("Level"));
      if (card != null) Sell(a.Player, card.Name, sale.Sub(k).Int("Price"), false);
    }
  }

  /// <summary>Every configured seller's record is made, so that its sales are on the market.</summary>
  List<SaleItem> Market {
    get {
      foreach (ServerAccount a in Accounts.ToArray()) if (a.Start != null && a.Start.Sub("Sale") != null) Player(a);
      return market;
    }
  }

  //---- selling cards for coin, upgrade, evolve, team

  /// <summary>Sells the named cards that are in the bag and not fighting, for their Price in coin.</summary>
  public void SaleCards(Entity player, List<string> names) {
    foreach (string n in names) {
      Entity c = player.Cards.Find(n);
      if (c == null || CardRules.Fighting(c)) continue;
      CardRules.Player(player).Set("Coin", CardRules.Player(player).Int("Coin") + CardRules.Info(c).Int("Price"));
      player.Cards.Remove(c);
    }
  }

  public int Upgrade(Entity player, string target, List<string> stuff) {
    Values preview = new Values();
    int code = CardRules.Upgrade(player, player.Cards, target, stuff, preview);
    if (code != 0) return code;
    Values p = CardRules.Player(player), info = CardRules.Info(player.Cards.Find(target));
    p.Set("Coin", p.Int("Coin") - preview.Int("ConsumedCoin"));
    foreach (string s in stuff) if (s != target && player.Cards.Find(s) != null) player.Cards.Remove(player.Cards.Find(s));
    info.Set("Exp", preview.Int("Exp"));
    info.Set("Level", preview.Int("UpgradedLevel"));
    return 0;
  }

  /// <summary>The target and its stuff leave the bag; a card of the evolved define takes the target's level, exp and place.</summary>
  public int Evolve(Entity player, string target) {
    Values preview = new Values();
    int code = CardRules.Evolve(player, player.Cards, target, preview);
    if (code != 0) return code;
    Entity t = player.Cards.Find(target);
    Values old = CardRules.Info(t), p = CardRules.Player(player);
    p.Set("Coin", p.Int("Coin") - Core.Instance.CardEvolve.Data.Sub(t.Define.Name).Int("Coin"));
    foreach (KeyValuePair<string, Entity> s in CardRules.EvolveStuff(player.Cards, t)) player.Cards.Remove(s.Value);
    player.Cards.Remove(t);
    Entity e = GiveCard(player, preview.Str("EvolvedCardName"), old.Int("Level"));
    foreach (string k in new[] { "Exp", "FightPos", "ArmyPos", "IsLeader" }) CardRules.Info(e).Set(k, old.Get(k));
    return 0;
  }

  /// <summary>
  /// The team the client set: each card's FightPos, ArmyPos and IsLeader. Taken when at most five cards fight at
  /// distinct positions 0-4 with at most one leader, within the player's cost: 0; else 2 and nothing changes.
  /// </summary>
  public int SubmitTeam(Entity player, Dictionary<string, object[]> team) {
    List<int> used = new List<int>();
    int cost = 0, leaders = 0;
    foreach (KeyValuePair<string, object[]> t in team) {
      Entity c = player.Cards.Find(t.Key);
      int pos = Convert.ToInt32(t.Value[0]);
      if (c == null || pos < 0) continue;
      if (pos >= CardRules.MaxTeam || used.Contains(pos)) return 2;
      used.Add(pos);
      cost += CardRules.Info(c).Int("Cost");
      leaders += (bool)t.Value[2] ? 1 : 0;
    }
    if (leaders > 1 || cost > CardRules.Cost(player)) return 2;
    foreach (KeyValuePair<string, object[]> t in team) {
      Entity c = player.Cards.Find(t.Key);
      if (c == null) continue;
      bool fighting = Convert.ToInt32(t.Value[0]) >= 0;
      CardRules.Info(c).Set("FightPos", fighting ? Convert.ToInt32(t.Value[0]) : -1);
      CardRules.Info(c).Set("ArmyPos", fighting ? Convert.ToInt32(t.Value[1]) : -1);
      CardRules.Info(c).Set("IsLeader", fighting && (bool)t.Value[2]);
    }
    return 0;
  }

  //---- skill refresh (AutoSkillRefresher table, AutoSkillLibrary)

  /// <summary>Draws a new auto skill for the card, other than its own: of quality 3 with HighQualityProbability, else lower.</summary>
  public int RefreshSkill(Entity player, string target, out string skill) {
    skill = "";
    int code = CardRules.CanRefresh(player, player.Cards, target);
    if (code != 0) return code;
    Values p = CardRules.Player(player), r = CardRules.Record(player), lib = Core.Instance.Skills.Auto.Data;
    string own = CardRules.Info(player.Cards.Find(target)).Str("AutoSkill");
    bool high = random.NextDouble() < Core.Instance.Refresher.Data.Num("HighQualityProbability");
    List<string> pick = new List<string>(lib.Keys).FindAll(k => k != own && (lib.Sub(k).Int("Quality") >= 3) == high);
    if (pick.Count == 0) pick = new List<string>(lib.Keys).FindAll(k => k != own);
    if (pick.Count == 0) return 4;
    skill = pick[random.Next(pick.Count)];
    newSkills[player] = new[] { target, skill };
    p.Set("Gold", p.Int("Gold") - Core.Instance.Refresher.Data.Int("Gold"));
    r.Set("AutoSkillRefreshTimes", r.Int("AutoSkillRefreshTimes") + 1);
    return 0;
  }

  public int ReplaceSkill(Entity player, string target) {
    Entity t = target == null ? null : player.Cards.Find(target);
    if (t == null) return 2;
    string[] drawn;
    if (!newSkills.TryGetValue(player, out drawn) || drawn[0] != target) return 4;
    newSkills.Remove(player);
    CardRules.Info(t).Set("AutoSkill", drawn[1]);
    return 0;
  }

  //---- draws (config "Slots": Friendly/Gold {Once, Series, Cards: {define: weight}}, Timed {Once, Series, GapHours,
  //     Activities: [{Name, Description, Hours, Pool, Purple: [define], Cards: {define: weight}}]})

  public Values SlotConfig(int kind) {
    return Section("Slots").Sub(kind == Slot.Friendly ? "Friendly" : kind == Slot.Gold ? "Gold" : "Timed") ?? new Values();
  }

  /// <summary>The timed activities roll on: when one closes, the next opens GapHours later for its Hours, with a new pool.</summary>
  public Values TimedActivityNow() {
    Values t = SlotConfig(Slot.Timed), list = t.Sub("Activities");
    if (list == null || list.Count == 0) return null;
    if (TimedActivity < 0) NextActivity(0, DateTime.Now);
    while (DateTime.Now >= TimedClose) NextActivity((TimedActivity + 1) % list.Count, TimedClose.AddHours(t.Num("GapHours")));
    return list.Sub(TimedActivity.ToString());
  }

  void NextActivity(int index, DateTime open) {
    Values a = SlotConfig(Slot.Timed).Sub("Activities").Sub(index.ToString()), purple = a.Sub("Purple") ?? new Values();
    TimedActivity = index;
    TimedOpen = open;
    TimedClose = open.AddHours(a.Num("Hours"));
    TimedPool.Clear();
    TimedDrawn.Clear();
    foreach (string k in purple.Keys) TimedPool.Add(purple.Str(k));
    while (TimedPool.Count < a.Int("Pool")) TimedPool.Add(Pick(a.Sub("Cards")));
    for (int i = TimedPool.Count - 1; i > 0; i--) {
      int j = random.Next(i + 1);
      string x = TimedPool[i]; TimedPool[i] = TimedPool[j]; TimedPool[j] = x;
    }
  }

  public bool TimedIsOpen() { return TimedActivityNow() != null && DateTime.Now >= TimedOpen; }

  string Pick(Values weights) {
    int total = 0;
    foreach (string k in weights.Keys) total += weights.Int(k);
    int n = random.Next(Math.Max(1, total));
    foreach (string k in weights.Keys) if ((n -= weights.Int(k)) < 0) return k;
    return weights.Keys[0];
  }

  /// <summary>Draws one or ten cards into the player's bag for beans (friendly) or gold; the names of the new cards.</summary>
  public int Draw(Entity player, int kind, bool ten, List<string> newCards) {
    Values c = SlotConfig(kind), a = kind == Slot.Timed ? TimedActivityNow() : null;
    int price = c.Int(ten ? "Series" : "Once"), count = ten ? 10 : 1;
    if (kind == Slot.Timed) {
      if (!TimedIsOpen()) return 8;
      if (TimedPool.Count == 0) return 9;
      if (TimedPool.Count < count) return 13;
      if (TimedDrawn.Count >= (a.Sub("Purple") ?? new Values()).Count) return 11;
    }
    int code = CardRules.CanDraw(player, player.Cards, kind, ten, price);
    if (code != 0) return code;
    Values p = CardRules.Player(player);
    string bean = kind == Slot.Friendly ? "FriendlyBean" : "Gold";
    p.Set(bean, p.Int(bean) - price);
    for (int i = 0; i < count; i++) {
      string define = kind == Slot.Timed ? TimedPool[0] : Pick(c.Sub("Cards") ?? new Values());
      if (kind == Slot.Timed) {
        TimedPool.RemoveAt(0);
        Values purple = a.Sub("Purple") ?? new Values();
        foreach (string k in purple.Keys) if (purple.Str(k) == define && !TimedDrawn.Contains(define)) TimedDrawn.Add(define);
      }
      Entity card = GiveCard(player, define, 1);
      if (card != null) newCards.Add(card.Name);
    }
    return 0;
  }

  //---- market (config "Market": {MaxSaleCards})

  public List<SaleItem> QueryMarket(Entity player, int quality, string name) {
    return Market.FindAll(i => i.Seller != player && (quality < 0 || CardRules.Info(i.Card).Int("Quality") == quality)
      && (string.IsNullOrEmpty(name) || i.Card.Define.Name == name));
  }

  public int Buy(Entity player, int index) {
    SaleItem item = Market.Find(i => i.Index == index);
    if (item == null || item.Seller == player) return 1;
    Values p = CardRules.Player(player), s = CardRules.Player(item.Seller);
    if (p.Int("Gold") < item.Price) return 5;
    if (CardRules.Room(player, player.Cards) < 1) return 10;
    Market.Remove(item);
    item.Seller.SaleCards.Remove(item.Card);
    p.Set("Gold", p.Int("Gold") - item.Price);
    s.Set("Gold", s.Int("Gold") + item.Price);
    item.Card.Root.Set("SalePrice", 0);
    player.Cards.Add(item.Card);
    return 0;
  }

  /// <summary>Puts a card of the bag on the market at a price; a player's own sale counts one of the day's trades.</summary>
  public int Sell(Entity player, string card, int price, bool countTrade) {
    int code = CardRules.CanSell(player, player.Cards, player.SaleCards, card, price, countTrade);
    if (code != 0) return code;
    Entity c = player.Cards.Find(card);
    player.Cards.Remove(c);
    c.Root.Set("SalePrice", price);
    player.SaleCards.Add(c);
    market.Add(new SaleItem { Index = ++saleSerial, Price = price, Card = c, Seller = player });
    Values r = CardRules.Record(player);
    if (countTrade) r.Set("TradeTimes", r.Int("TradeTimes") + 1);
    return 0;
  }

  public int Unsell(Entity player, string card) {
    Entity c = player.SaleCards.Find(card);
    if (c == null) return 1;
    if (CardRules.Room(player, player.Cards) < 1) return 10;
    Market.RemoveAll(i => i.Card == c);
    player.SaleCards.Remove(c);
    c.Root.Set("SalePrice", 0);
    player.Cards.Add(c);
    return 0;
  }
}

}
