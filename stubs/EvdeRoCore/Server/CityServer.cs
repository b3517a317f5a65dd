// Stands in for the game server's town services: buildings, shop, mail, notices, prizes, gift codes, chat and friends.
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;

/// <summary>
/// The town rules, worked out on a player: the server's record, or the client's copy (the checks made before a
/// request is sent). Error codes are the indexes of the scripts' text tables (BuildingErrorCode, ShopErrorCode ...).
/// </summary>
public static class CityRules {
  public static int Now { get { return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); } }
  static int Today { get { return Now / 86400; } }
  static Values Town { get { return Core.Instance.Buildings.Data; } }

  public static Values Base(Entity player) { return player.Find("PlayerBaseInfo").Property; }
  public static Values Info(Entity e, string ctrler) { return e.Find(ctrler).Property; }
  public static int Room(Entity player) { return Base(player).Int("CardBagCapacity") - player.Cards.Entities.Count; }

  /// <summary>Today's count under a key (levies, goods bought); another day's counts are 0.</summary>
  public static int Count(Values p, string key) {
    Values d = p.Sub("Daily");
    return d == null || d.Int("Day") != Today ? 0 : d.Int(key);
  }

  public static void Count(Values p, string key, int add) {
    Values d = p.Sub("Daily") ?? p.Add("Daily");
    if (d.Int("Day") != Today) foreach (string k in d.Keys.ToArray()) d.Set(k, 0);
    d.Set("Day", Today);
    d.Set(key, d.Int(key) + add);
  }

  //---- buildings (Config/Building): levels under "Buildings", build queues' end times under "BuildQueues".

  public static int Level(Values p, int type) {
    Values b = p.Sub("Buildings");
    return b == null || b.Get(type.ToString()) == null ? 1 : b.Int(type.ToString());
  }

  public static Values Row(int level) { return Town.Sub("Levels").Sub(level.ToString()) ?? new Values(); }
  public static int MaxLevel { get { return Table.MaxKey(Town.Sub("Levels")); } }
  public static int CleanGold(int seconds) { return (seconds + 59) / 60 * Town.Int("CleanCoolingGoldPerMinute"); }

  public static bool Enabled(Values p, int type) {
    Values b = Town.Sub("Buildings").Sub(type.ToString());
    return b != null && p.Int("Level") >= b.Int("OpenLevel");
  }

  public static int Queues(Values p) { return Town.Int("BuildQueueCount") + p.Int("ExtraBuildQueue"); }

  public static int QueueLeft(Values p, int i) {
    Values q = p.Sub("BuildQueues");
    return q == null ? 0 : Math.Max(0, q.Int(i.ToString()) - Now);
  }

  /// <summary>The queue that frees soonest, or -1 when none is cooling.</summary>
  public static int WillExpire(Values p) {
    int best = -1;
    for (int i = 0; i < Queues(p); i++)
      if (QueueLeft(p, i) > 0 && (best < 0 || QueueLeft(p, i) < QueueLeft(p, best))) best = i;
    return best;
  }

  public static int IdleQueue(Values p) {
    for (int i = 0; i < Queues(p); i++) if (QueueLeft(p, i) == 0) return i;
    return -1;
  }

  public static int LevyLeft(Values p) { return Math.Max(0, p.Int("LevyCoolingEnd") - Now); }
  public static int Levies(Values p) { return Math.Max(0, Town.Int("MaxLevyTimes") - Count(p, "Levies")); }

  /// <summary>0, 4 full level, 5 no idle queue, 6 locked, 7 town hall past the player's level, 8 past the town hall's, 9 coin too little.</summary>
  public static int CanUpgrade(Values p, int type) {
    if (!Enabled(p, type)) return 6;
    int level = Level(p, type);
    if (level >= MaxLevel) return 4;
    if (type == 0 && Row(level + 1).Int("RelatedLevel") > p.Int("Level")) return 7;
    if (type != 0 && level + 1 > Level(p, 0)) return 8;
    if (p.Int("Coin") < Row(level).Int("UpgradeConsumedCoin")) return 9;
    return IdleQueue(p) < 0 ? 5 : 0;
  }

  /// <summary>0, 10 no levies left today, 11 cooling.</summary>
  public static int CanLevy(Values p) { return Levies(p) == 0 ? 10 : LevyLeft(p) > 0 ? 11 : 0; }
  /// <summary>0, 12 not cooling, 3 gold too little.</summary>
  public static int CanCleanLevy(Values p) { return LevyLeft(p) == 0 ? 12 : p.Int("Gold") < CleanGold(LevyLeft(p)) ? 3 : 0; }

  /// <summary>0, 2 no queue cooling, 3 gold too little.</summary>
  public static int CanCleanQueue(Values p) {
    int i = WillExpire(p);
    return i < 0 ? 2 : p.Int("Gold") < CleanGold(QueueLeft(p, i)) ? 3 : 0;
  }

  //---- shop (Config/Shop: Type, Price, Quantity, MaxBuyTimes a day, -1 no limit)

  public static Values Goods(int id) { return Core.Instance.Shop.Data.Sub(id.ToString()); }

  public static int BuysLeft(Values p, int id) {
    int max = Goods(id).Int("MaxBuyTimes");
    return max < 0 ? -1 : Math.Max(0, max - Count(p, "Bought" + id));
  }

  /// <summary>0, 2 no such goods, 4 gold too little, 5 no buys left, 11 power full, 12 gold is bought through the store, 13 morale full.</summary>
  public static int CanBuy(Entity player, int id) {
    Values g = Goods(id), p = Base(player);
    if (g == null) return 2;
    int type = g.Int("Type");
    if (type == 1) return 12;
    if (BuysLeft(p, id) == 0) return 5;
    if (p.Int("Gold") < g.Int("Price")) return 4;
    if (type == 2 && p.Int("Power") >= Core.Instance.Elements.Library.Get("PlayerBaseInfo").Defaults.Int("Power")) return 11;
    if (type == 5 && p.Int("Morale") >= Core.Instance.PlayerLevels.Get(p.Int("Level"), "MoraleUpperLimit")) return 13;
    return 0;
  }

  //---- mail: State 0 new, 1 read and taken (or read, nothing to take), 2 read with the attachment still there.

  public static bool HasAttachment(Values m) { return m.Int("Coin") > 0 || m.Int("Gold") > 0 || m.Str("CardName") != ""; }

  /// <summary>0, 2 no mail, 4 not new.</summary>
  public static int CanRead(Entity mail) { return mail == null ? 2 : Info(mail, "MailBaseInfo").Int("State") != 0 ? 4 : 0; }

  /// <summary>0, 2 no mail, 3 card bag full, 5 taken, 6 nothing to take.</summary>
  public static int CanTake(Entity player, Entity mail) {
    if (mail == null) return 2;
    Values m = Info(mail, "MailBaseInfo");
    if (!HasAttachment(m)) return 6;
    if (m.Int("State") == 1) return 5;
    return m.Str("CardName") != "" && Room(player) < 1 ? 3 : 0;
  }

  //---- prizes: State 0 ready, 1 taken, 2 not reached yet.

  /// <summary>0, 2 no prize, 3 not ready, 4 card bag full.</summary>
  public static int CanTakePrize(Entity player, Entity prize) {
    if (prize == null) return 2;
    Values i = Info(prize, "PrizeBaseInfo");
    if (i.Int("State") != 0) return 3;
    return i.Str("CardName") != "" && Room(player) < 1 ? 4 : 0;
  }

  /// <summary>A prize row's progress: Type 0 logging in today, 1 the player's level, 2 the PVE progress.</summary>
  public static int Progress(Entity player, int type) {
    Values p = Base(player);
    return type == 0 ? 1 : type == 1 ? p.Int("Level") : type == 2 ? p.Int("PVE") : 0;
  }

  public static bool TakenToday(Values prize) { return prize.Int("TakenDay") == Today; }
  public static int TakenDay { get { return Today; } }

  /// <summary>Coin, gold and a card (the player's CardName at level 1) to the player's record.</summary>
  public static void Give(Entity player, Values gift) {
    Values p = Base(player);
    p.Set("Coin", p.Int("Coin") + gift.Int("Coin"));
    p.Set("Gold", p.Int("Gold") + gift.Int("Gold"));
    if (gift.Str("CardName") != "") Core.Instance.Server.GiveCard(player, gift.Str("CardName"), 1);
  }
}

public partial class Entity {
  EntityContainer mails, notices, prizes;
  /// <summary>Gift codes taken (server side).</summary>
  public readonly List<string> Gifts = new List<string>();

  public EntityContainer Mails { get { return mails ?? (mails = new EntityContainer()); } }
  public EntityContainer Notices { get { return notices ?? (notices = new EntityContainer()); } }
  public EntityContainer Prizes { get { return prizes ?? (prizes = new EntityContainer()); } }
}

public partial class ServerAccount {
  /// <summary>Friends (both ways), and the players who asked this one to be friends.</summary>
  public readonly List<ServerAccount> Friends = new List<ServerAccount>(), Applies = new List<ServerAccount>();
  public bool CityReady;
}

public partial class Server {
  int citySerial;

  /// <summary>
  /// A player's starting town state from the config entry: "Mails": [Config/Mail id], "Notices": [{Tag, Content}], and
  /// for every account once "Friends" and "Applies" (account names; applies are the players asking this one).
  /// </summary>
  public void GiveStartCity(ServerAccount a) {
    foreach (ServerAccount x in Accounts) {
      if (x.CityReady) continue;
      x.CityReady = true;
      foreach (ServerAccount f in Named(x, "Friends")) if (!x.Friends.Contains(f)) { x.Friends.Add(f); f.Friends.Add(x); }
      foreach (ServerAccount f in Named(x, "Applies")) if (!x.Applies.Contains(f)) x.Applies.Add(f);
    }
    Values mails = a.Start == null ? null : a.Start.Sub("Mails"), notices = a.Start == null ? null : a.Start.Sub("Notices");
    if (mails != null) foreach (string k in mails.Keys) SendMail(a.Player, mails.Int(k));
    if (notices != null) foreach (string k in notices.Keys) AddNotice(a.Player, notices.Sub(k).Int("Tag"), notices.Sub(k).Str("Content"));
  }

  IEnumerable<ServerAccount> Named(ServerAccount a, string key) {
    Values names = a.Start == null ? null : a.Start.Sub(key);
    if (names == null) yield break;
    foreach (string k in names.Keys) {
      ServerAccount f = Find(names.Str(k));
      if (f != null && f != a) yield return f;
    }
  }

  Entity NewEntity(string prefix, string define) {
    return new Entity(prefix + (++citySerial), Core.Instance.Elements.Library.Get(define));
  }

  //---- buildings

  /// <summary>Raises the building a level for its coin; a build queue cools for the level's UpgradeTime. The tavern's and
  /// obelisk's new level adds to the card bag and the friend list.</summary>
  public int Upgrade(Entity player, int type, out int queue) {
    Values p = CityRules.Base(player);
    queue = CityRules.IdleQueue(p);
    int code = CityRules.CanUpgrade(p, type);
    if (code != 0) return code;
    int level = CityRules.Level(p, type);
    Values now = CityRules.Row(level), next = CityRules.Row(level + 1);
    p.Set("Coin", p.Int("Coin") - now.Int("UpgradeConsumedCoin"));
    (p.Sub("Buildings") ?? p.Add("Buildings")).Set(type.ToString(), level + 1);
    (p.Sub("BuildQueues") ?? p.Add("BuildQueues")).Set(queue.ToString(), CityRules.Now + now.Int("UpgradeTime"));
    if (type == 1) p.Set("CardBagCapacity", p.Int("CardBagCapacity") + next.Int("IncCardBagCapacity") - now.Int("IncCardBagCapacity"));
    if (type == 3) p.Set("FriendUpperLimit", p.Int("FriendUpperLimit") + next.Int("IncFriendUpperLimit") - now.Int("IncFriendUpperLimit"));
    return 0;
  }

  /// <summary>The town hall's level gives its Coin; the levy cools for LevyCoolingTime.</summary>
  public int Levy(Entity player) {
    Values p = CityRules.Base(player);
    int code = CityRules.CanLevy(p);
    if (code != 0) return code;
    p.Set("Coin", p.Int("Coin") + CityRules.Row(CityRules.Level(p, 0)).Int("Coin"));
    CityRules.Count(p, "Levies", 1);
    p.Set("LevyCoolingEnd", CityRules.Now + Core.Instance.Buildings.Data.Int("LevyCoolingTime"));
    return 0;
  }

  public int CleanLevyCooling(Entity player) {
    Values p = CityRules.Base(player);
    int code = CityRules.CanCleanLevy(p);
    if (code != 0) return code;
    p.Set("Gold", p.Int("Gold") - CityRules.CleanGold(CityRules.LevyLeft(p)));
    p.Set("LevyCoolingEnd", 0);
    return 0;
  }

  public int CleanBuildQueueCooling(Entity player, out int queue) {
    Values p = CityRules.Base(player);
    queue = CityRules.WillExpire(p);
    int code = CityRules.CanCleanQueue(p);
    if (code != 0) return code;
    p.Set("Gold", p.Int("Gold") - CityRules.CleanGold(CityRules.QueueLeft(p, queue)));
    p.Sub("BuildQueues").Set(queue.ToString(), 0);
    return 0;
  }

  //---- shop: goods type 2 power, 3 ladder challenges, 4 a build queue, 5 morale, 6 card bag cells.

  public int ShopBuy(Entity player, int id) {
    int code = CityRules.CanBuy(player, id);
    if (code != 0) return code;
    Values g = CityRules.Goods(id), p = CityRules.Base(player), r = player.Find("PlayerActivityRecord").Property;
    int q = g.Int("Quantity"), type = g.Int("Type");
    p.Set("Gold", p.Int("Gold") - g.Int("Price"));
    CityRules.Count(p, "Bought" + id, 1);
    string key = type == 2 ? "Power" : type == 4 ? "ExtraBuildQueue" : type == 5 ? "Morale" : type == 6 ? "CardBagCapacity" : null;
    if (key != null) p.Set(key, p.Int(key) + q);
    if (type == 3) r.Set("LadderActivity", r.Int("LadderActivity") - q);
    return 0;
  }

  //---- mail (Config/Mail rows: Title, Content, Coin, Gold, CardName)

  /// <summary>Puts a system mail in the player's mailbox; null for no such mail.</summary>
  public Entity SendMail(Entity player, int id) {
    Values row = Core.Instance.Mail.Data.Sub(id.ToString());
    if (row == null) return null;
    Entity m = NewEntity("Mail", "Mail");
    Values info = CityRules.Info(m, "MailBaseInfo");
    info.Update(row);
    info.Set("ReceiveTime", CityRules.Now);
    player.Mails.Add(m);
    return m;
  }

  public int ReadMail(Entity player, string id) {
    Entity m = player.Mails.Find(id);
    int code = CityRules.CanRead(m);
    if (code != 0) return code;
    Values info = CityRules.Info(m, "MailBaseInfo");
    info.Set("State", CityRules.HasAttachment(info) ? 2 : 1);
    return 0;
  }

  public int TakeMail(Entity player, string id) {
    Entity m = player.Mails.Find(id);
    int code = CityRules.CanTake(player, m);
    if (code != 0) return code;
    Values info = CityRules.Info(m, "MailBaseInfo");
    CityRules.Give(player, info);
    info.Set("State", 1);
    return 0;
  }

  /// <summary>Removes one mail (id), or all (null); 2 when there is none.</summary>
  public int RemoveMail(Entity player, string id) {
    List<Entity> gone = player.Mails.Entities.FindAll(m => id == null || m.Name == id);
    foreach (Entity m in gone) player.Mails.Remove(m);
    return gone.Count == 0 ? 2 : 0;
  }

  //---- notices: Tag a NoticeTag, State 0 new, 1 read.

  public Entity AddNotice(Entity player, int tag, string content) {
    Entity n = NewEntity("Notice", "Notice");
    Values info = CityRules.Info(n, "NoticeBaseInfo");
    info.Set("Tag", tag);
    info.Set("Content", content);
    info.Set("ReceiveTime", CityRules.Now);
    player.Notices.Add(n);
    return n;
  }

  /// <summary>Something happened to the player (robbed, beaten on the ladder, a card sold ...): on a later run() the notice
  /// is in the player's notice bag and, if the player is the client's, onNoticeIncome tells it.</summary>
  public void Notice(Entity player, int tag, string content) {
    Request(() => AddNotice(player, tag, content), n => Core.Instance.Notices.Income(player, n));
  }

  public int ReadNotice(Entity player, string id) {
    Entity n = player.Notices.Find(id);
    if (n == null) return 1;
    CityRules.Info(n, "NoticeBaseInfo").Set("State", 1);
    return 0;
  }

  //---- prizes (Config/Prize rows: Type, Name, Description, Coin, Gold, CardName, Progress); the entity name is the row id.

  /// <summary>Brings the player's prize bag up to date: one prize a row, its progress and state from the player's values.
  /// A login prize (Type 0) can be taken again the next day.</summary>
  public void UpdatePrizes(Entity player) {
    Values rows = Core.Instance.Prizes.Data;
    foreach (string id in rows.Keys) {
      Values row = rows.Sub(id);
      Entity e = player.Prizes.Find(id);
      if (e == null) {
        e = new Entity(id, Core.Instance.Elements.Library.Get("Prize"));
        Values i = CityRules.Info(e, "PrizeBaseInfo");
        i.Update(row);
        i.Set("Tag", row.Int("Progress"));
        i.Set("ProgressMax", row.Int("Progress"));
        player.Prizes.Add(e);
      }
      Values info = CityRules.Info(e, "PrizeBaseInfo");
      int type = row.Int("Type"), max = row.Int("Progress"), now = CityRules.Progress(player, type);
      bool taken = info.Int("TakenDay") != 0 && (type != 0 || CityRules.TakenToday(info));
      info.Set("ProgressCurrent", Math.Min(now, max));
      info.Set("State", taken ? 1 : now >= max ? 0 : 2);
    }
  }

  public int TakePrize(Entity player, string id) {
    UpdatePrizes(player);
    Entity e = player.Prizes.Find(id);
    int code = CityRules.CanTakePrize(player, e);
    if (code != 0) return code;
    Values info = CityRules.Info(e, "PrizeBaseInfo");
    CityRules.Give(player, info);
    info.Set("TakenDay", CityRules.TakenDay);
    info.Set("State", 1);
    return 0;
  }

  //---- gift codes (config "GiftCodes": {code: {Coin, Gold, CardName}}): 0, or 2 for an unknown code or one taken.

  public int TakeGift(Entity player, string code) {
    Values gift = code == null ? null : (config.Sub("GiftCodes") ?? new Values()).Sub(code.Trim());
    if (gift == null || player.Gifts.Contains(code.Trim())) return 2;
    player.Gifts.Add(code.Trim());
    CityRules.Give(player, gift);
    return 0;
  }

  //---- chat (config "SystemBroadcasts": the server's announcements to each player logging in)

  public List<string> SystemBroadcasts() {
    List<string> r = new List<string>();
    Values b = config.Sub("SystemBroadcasts");
    if (b != null) foreach (string k in b.Keys) r.Add(b.Str(k));
    return r;
  }

  //---- friends: error codes FriendErrorCode.StrErrorCode (2 self, 3 my list full, 4 theirs full, 5 friends or asked
  //     already, 6 reject self, 7 not a friend or not asking, 8 remove self, 10 no friendly beans in the pool).

  public ServerAccount AccountOf(Entity player) { return Accounts.Find(a => a.Player == player); }
  ServerAccount ById(int id) { return Accounts.Find(a => a.UserId == id); }
  int FriendLimit(ServerAccount a) { return CityRules.Base(Player(a)).Int("FriendUpperLimit"); }
  static string Nick(Entity p) { return CityRules.Base(p).Str("NickName"); }

  /// <summary>What a friend list shows of a player (the fields of PlayerInfo); config "OfflineDays" and "Activity".</summary>
  public Values PlayerInfo(ServerAccount a) {
    Entity p = Player(a);
    Values b = CityRules.Base(p), i = new Values();
    Entity lead = p.Cards.Entities.Find(c => CityRules.Info(c, "CardBaseInfo").Bool("IsLeader"));
    i.Set("UserId", a.UserId);
    i.Set("NickName", b.Str("NickName"));
    i.Set("Level", b.Int("Level"));
    i.Set("MainCardName", lead == null ? "" : lead.Define.Name);
    i.Set("IsOnline", Core.Instance.Players.Record == p);
    i.Set("LastSigninTime", a.Start == null ? 0 : a.Start.Int("OfflineDays") * 86400);
    i.Set("Activity", a.Start == null ? 0 : a.Start.Int("Activity"));
    i.Set("FriendCount", a.Friends.Count);
    i.Set("FriendUpperLimit", b.Int("FriendUpperLimit"));
    return i;
  }

  List<Values> Infos(IEnumerable<ServerAccount> list) {
    List<Values> r = new List<Values>();
    foreach (ServerAccount a in list) r.Add(PlayerInfo(a));
    return r;
  }

  public List<Values> MyFriends(Entity me) { return Infos(AccountOf(me).Friends); }
  public List<Values> MyApplies(Entity me) { return Infos(AccountOf(me).Applies); }

  /// <summary>Up to five players with a role who are not my friends and have not asked me or been asked by me.</summary>
  public List<Values> Recommended(Entity me) {
    ServerAccount m = AccountOf(me);
    List<ServerAccount> r = Accounts.FindAll(a => a != m && !m.Friends.Contains(a) && !m.Applies.Contains(a) && !a.Applies.Contains(m)
      && Nick(Player(a)) != "");
    return Infos(r.GetRange(0, Math.Min(5, r.Count)));
  }

  /// <summary>Players with a role other than me whose nickname holds the key (any case).</summary>
  public List<Values> Search(Entity me, string key) {
    ServerAccount m = AccountOf(me);
    return Infos(Accounts.FindAll(a => a != m && Nick(Player(a)) != "" && Nick(Player(a)).IndexOf(key ?? "", StringComparison.OrdinalIgnoreCase) >= 0));
  }

  public int SendApply(Entity me, int id) {
    ServerAccount m = AccountOf(me), t = ById(id);
    if (t == m) return 2;
    if (t == null) return 7;
    if (m.Friends.Contains(t) || t.Applies.Contains(m)) return 5;
    if (m.Friends.Count >= FriendLimit(m)) return 3;
    if (t.Friends.Count >= FriendLimit(t)) return 4;
    t.Applies.Add(m);
    return 0;
  }

  public int AcceptApply(Entity me, int id) {
    ServerAccount m = AccountOf(me), t = ById(id);
    if (t == m) return 2;
    if (t == null || !m.Applies.Contains(t)) return 7;
    if (m.Friends.Count >= FriendLimit(m)) return 3;
    if (t.Friends.Count >= FriendLimit(t)) return 4;
    m.Applies.Remove(t);
    t.Applies.Remove(m);
    m.Friends.Add(t);
    t.Friends.Add(m);
    return 0;
  }

  public int RejectApply(Entity me, int id) {
    ServerAccount m = AccountOf(me), t = ById(id);
    if (t == m) return 6;
    return m.Applies.Remove(t) ? 0 : 7;
  }

  public int RemoveFriend(Entity me, int id) {
    ServerAccount m = AccountOf(me), t = ById(id);
    if (t == m) return 8;
    if (t == null || !m.Friends.Remove(t)) return 7;
    t.Friends.Remove(m);
    return 0;
  }

  /// <summary>The beans friends left in the pool go to the player's friendly beans; 10 when the pool is empty.</summary>
  public int TakeFriendlyBean(Entity me, out int beans) {
    Values p = CityRules.Base(me);
    beans = p.Int("FriendlyBeanInPool");
    if (beans <= 0) return 10;
    p.Set("FriendlyBean", p.Int("FriendlyBean") + beans);
    p.Set("FriendlyBeanInPool", 0);
    return 0;
  }
}

}
