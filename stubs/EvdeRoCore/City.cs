// Replacement of the absent native library EvdeRoCore: the town's parts (buildings, shop, mail, notices, prizes, gift codes, chat, friends).
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;

public partial class Core {
  public readonly NoticeManager Notices = new NoticeManager();
  public readonly ChatManager Chat = new ChatManager();
  public readonly FriendSystem FriendSystem = new FriendSystem();
  public readonly GiftSystem Gifts = new GiftSystem();
}

// Listener slots follow each listener's director_connect: buildings 0 clean queue, 1 upgrade, 2 levy, 3 clean levy;
// shop 0 buy, 1 bought by platform; mail 0 read, 1 take, 2 remove, 3 remove all; notices 0 income, 1 read; prizes 0
// take, 1 take all; gifts 0 query, 1 take; chat 0 broadcast, 1 system broadcast; friends as FriendSystem's.
public partial class BuildingManager { public readonly List<Director> Listeners = new List<Director>(); }
public partial class Shop { public readonly List<Director> Listeners = new List<Director>(); }
public partial class MailManager { public readonly List<Director> Listeners = new List<Director>(); }
public partial class PrizeManager { public readonly List<Director> Listeners = new List<Director>(); }
public class GiftSystem { public readonly List<Director> Listeners = new List<Director>(); }

public class NoticeManager {
  public readonly List<Director> Listeners = new List<Director>();

  /// <summary>A notice came to the server's record of a player: the client's player hears of its copy.</summary>
  public void Income(Entity record, Entity notice) {
    PlayerManager pm = Core.Instance.Players;
    Entity copy = pm.Record == record && pm.Mine != null ? pm.Mine.Notices.Find(notice.Name) : null;
    if (copy != null) Director.RaiseAll(Listeners, 0, Ptr.Of(this), Ptr.Of(copy.Id));
  }
}

/// <summary>The broadcasts heard this session ({NickName, ChatText}), and the system ones not yet shown.</summary>
public class ChatManager {
  public readonly List<Director> Listeners = new List<Director>();
  public readonly List<Values> Records = new List<Values>(), System = new List<Values>();

  public static Values Record(string nick, string text) {
    Values r = new Values();
    r.Set("NickName", nick);
    r.Set("ChatText", text);
    return r;
  }

  /// <summary>A new session: no records; the server's announcements come on a later run().</summary>
  public void Start() {
    Records.Clear();
    System.Clear();
    Server s = Core.Instance.Server;
    s.Request(() => s.SystemBroadcasts(), list => {
      foreach (string t in list) System.Add(Record("", t));
      if (list.Count > 0) Director.RaiseAll(Listeners, 1, Ptr.Of(this));
    });
  }

  /// <summary>Sends text to everyone online; on a later run() each hears it (here: the client's player).</summary>
  public bool Broadcast(string text) {
    Entity me = Core.Instance.Players.Record;
    if (me == null || string.IsNullOrEmpty(text)) return false;
    Core.Instance.Server.Request(() => CityRules.Base(me).Str("NickName"), nick => {
      Records.Add(Record(nick, text));
      Director.RaiseAll(Listeners, 0, Ptr.Of(this), nick, text);
    });
    return true;
  }
}

/// <summary>A list of PlayerInfo values (UserId, NickName, Level, MainCardName, IsOnline, ...).</summary>
public class PlayerList {
  public readonly List<Values> Items = new List<Values>();

  public void Take(List<Values> items) {
    Items.Clear();
    Items.AddRange(items);
  }
}

/// <summary>
/// My friends, the players asking me, the recommended and the searched players, as last answered by the server.
/// Listener slots: 0 my friends, 1 my applies, 2 search, 3 apply sent, 4 recommended, 5 removed, 6 accepted,
/// 7 rejected, 8 a new apply, 9 friendly beans taken.
/// </summary>
public class FriendSystem {
  public readonly List<Director> Listeners = new List<Director>();
  public readonly PlayerList Friends = new PlayerList(), Applies = new PlayerList(), Recommended = new PlayerList(), Searched = new PlayerList();

  void Raise(int slot, params object[] args) {
    object[] all = new object[args.Length + 1];
    all[0] = Ptr.Of(this);
    args.CopyTo(all, 1);
    Director.RaiseAll(Listeners, slot, all);
  }

  /// <summary>Asks for a list; on a later run() it takes the server's and the slot hears of it.</summary>
  public int Query(int slot, PlayerList list, Func<Entity, List<Values>> serve) {
    Entity me = Core.Instance.Players.Record;
    if (me == null) return 1;
    Core.Instance.Server.Request(() => serve(me), items => {
      list.Take(items);
      Raise(slot, 0, Ptr.Of(list));
    });
    return 0;
  }

  /// <summary>A change of my friends: on a later run() my friends and applies take the server's, then the slot hears the
  /// code and the player's id. Asking about myself is refused at once with self.</summary>
  public int Change(int slot, int id, int self, Func<Entity, int, int> serve) {
    Entity me = Core.Instance.Players.Record;
    Server s = Core.Instance.Server;
    if (me == null) return 1;
    if (id == Core.Instance.Account.UserId) return self;
    s.Request(() => new object[] { serve(me, id), s.MyFriends(me), s.MyApplies(me) }, r => {
      Friends.Take((List<Values>)r[1]);
      Applies.Take((List<Values>)r[2]);
      Raise(slot, r[0], id);
    });
    return 0;
  }

  public int TakeBean() {
    Entity me = Core.Instance.Players.Record;
    if (me == null) return 1;
    if (CityRules.Base(Core.Instance.Players.Mine).Int("FriendlyBeanInPool") <= 0) return 10;
    Core.Instance.Server.Request(() => { int beans; int code = Core.Instance.Server.TakeFriendlyBean(me, out beans); return new[] { code, beans }; },
      r => Raise(9, r[0], r[1]));
    return 0;
  }
}

public partial class PlayerManager {
  Entity citySession;

  /// <summary>After each answer my mail, notices and prizes take the server's; a new player starts with no chat or friend lists.</summary>
  public void SyncCity() {
    if (Mine == null || Record == null) return;
    if (citySession != Mine) {
      citySession = Mine;
      Core.Instance.Chat.Start();
      FriendSystem f = Core.Instance.FriendSystem;
      foreach (PlayerList l in new[] { f.Friends, f.Applies, f.Recommended, f.Searched }) l.Items.Clear();
    }
    Core.Instance.Server.UpdatePrizes(Record);
    Mine.Mails.Update(Record.Mails);
    Mine.Notices.Update(Record.Notices);
    Mine.Prizes.Update(Record.Prizes);
  }
}

}

namespace EvdeRo {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  static Server CiServer { get { return Core.Instance.Server; } }
  static Entity CiMine { get { return Core.Instance.Players.Mine; } }
  static Entity CiRecord { get { return Core.Instance.Players.Record; } }
  static Values CiInfo(HandleRef ctrler) { return Ptr.To<Ctrler>(ctrler).Property; }
  static string CiId(HandleRef id) { return Ptr.To<UniqueId>(id) == null ? null : Ptr.To<UniqueId>(id).Value; }
  static IntPtr CiCopy(Values v) { Values c = new Values(); if (v != null) c.CopyFrom(v, false); return Ptr.Of(c); }
  static IntPtr CiBag(Func<Entity, EntityContainer> bag) { return CiMine == null ? IntPtr.Zero : Ptr.Of(bag(CiMine)); }

  static void CiListen(List<Director> listeners, HandleRef listener) {
    Director d = Ptr.To<Director>(listener);
    if (d != null && !listeners.Contains(d)) listeners.Add(d);
  }

  /// <summary>Checks on my copy; if it passes, asks the server, whose code the slot hears on a later run(), then args().</summary>
  static int CiAsk(List<Director> listeners, object part, int slot, int check, Func<Entity, int> serve, Func<object[]> args = null) {
    if (CiRecord == null) return 1;
    if (check != 0) return check;
    Entity record = CiRecord;
    CiServer.Request(() => serve(record), code => {
      List<object> all = new List<object> { Ptr.Of(part), code };
      if (args != null) all.AddRange(args());
      Director.RaiseAll(listeners, slot, all.ToArray());
    });
    return 0;
  }

  public static IntPtr SecToHMS(int sec) {
    Values hms = new Values();
    sec = Math.Max(0, sec);
    hms.Set("Hour", sec / 3600);
    hms.Set("Min", sec / 60 % 60);
    hms.Set("Sec", sec % 60);
    return Ptr.Of(hms);
  }

  //---- buildings

  public static bool CCtrlerPlayerBaseInfo_checkBuildingEnabled(HandleRef self, int type) { return CityRules.Enabled(CiInfo(self), type); }
  public static IntPtr CCtrlerPlayerBaseInfo_getBuildingItem(HandleRef self, int type) { return CiCopy(Core.Instance.Buildings.Data.Sub("Buildings").Sub(type.ToString())); }
  public static int CCtrlerPlayerBaseInfo_getBuildingLevel(HandleRef self, int type) { return CityRules.Level(CiInfo(self), type); }
  public static IntPtr CCtrlerPlayerBaseInfo_getBuildingLevelItem(HandleRef self, int type) { return CiCopy(CityRules.Row(CityRules.Level(CiInfo(self), type))); }
  public static int CCtrlerPlayerBaseInfo_getBuildQueueCount(HandleRef self) { return CityRules.Queues(CiInfo(self)); }
  public static int CCtrlerPlayerBaseInfo_getBuildQueueRemainderCoolingTime(HandleRef self, int i) { return CityRules.QueueLeft(CiInfo(self), i); }
  public static int CCtrlerPlayerBaseInfo_getWillExpireBuildQueue(HandleRef self) { return Math.Max(0, CityRules.WillExpire(CiInfo(self))); }
  public static int CCtrlerPlayerBaseInfo_getGoldForCleaningBuildQueueCooling(HandleRef self, int seconds) { return CityRules.CleanGold(seconds); }
  public static int CCtrlerPlayerBaseInfo_getGoldForCleaningLevyCooling(HandleRef self) { return CityRules.CleanGold(CityRules.LevyLeft(CiInfo(self))); }
  public static int CCtrlerPlayerBaseInfo_getLevyRemainderCoolingTime(HandleRef self) { return CityRules.LevyLeft(CiInfo(self)); }

  static BuildingManager CiBM(HandleRef self) { return Ptr.To<BuildingManager>(self); }
  static Values CiMyBase { get { return CityRules.Base(CiMine); } }

  public static int IBuildingManager_getRemainderLevyTimes(HandleRef self) { return CiMine == null ? 0 : CityRules.Levies(CiMyBase); }

  public static int IBuildingManager_upgrade(HandleRef self, int type) {
    int queue = 0;
    return CiAsk(CiBM(self).Listeners, CiBM(self), 1, CiMine == null ? 1 : CityRules.CanUpgrade(CiMyBase, type),
      r => CiServer.Upgrade(r, type, out queue), () => new object[] { type, queue });
  }

  public static int IBuildingManager_levy(HandleRef self) {
    return CiAsk(CiBM(self).Listeners, CiBM(self), 2, CiMine == null ? 1 : CityRules.CanLevy(CiMyBase), r => CiServer.Levy(r));
  }

  public static int IBuildingManager_cleanLevyCooling(HandleRef self) {
    return CiAsk(CiBM(self).Listeners, CiBM(self), 3, CiMine == null ? 1 : CityRules.CanCleanLevy(CiMyBase), r => CiServer.CleanLevyCooling(r));
  }

  public static int IBuildingManager_cleanBuildQueueCooling(HandleRef self) {
    int queue = 0;
    return CiAsk(CiBM(self).Listeners, CiBM(self), 0, CiMine == null ? 1 : CityRules.CanCleanQueue(CiMyBase),
      r => CiServer.CleanBuildQueueCooling(r, out queue), () => new object[] { queue });
  }

  public static void IBuildingManager_registerListener(HandleRef self, HandleRef l) { CiListen(CiBM(self).Listeners, l); }
  public static void IBuildingManager_unregisterListener(HandleRef self, HandleRef l) { CiBM(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_IBuildingManagerListener() { return Ptr.Of(new Director()); }
  public static IntPtr IBuildingManagerListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IBuildingManagerListener_director_connect(HandleRef self, params Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }
  public static void delete_IBuildingManagerListener(HandleRef self) { Ptr.Free(self); }

  //---- shop

  public static int IShop_updateGoodsList(HandleRef self) {
    Shop shop = Ptr.To<Shop>(self);
    if (CiMine == null) return 1;
    foreach (string id in shop.Goods.Keys) {
      int left = CityRules.BuysLeft(CiMyBase, int.Parse(id));
      shop.Goods.Sub(id).Set("RemainderBuyTimes", left);
      shop.Goods.Sub(id).Set("CanBuy", left != 0);
    }
    return 0;
  }

  public static int IShop_buy(HandleRef self, int id) {
    Shop shop = Ptr.To<Shop>(self);
    return CiAsk(shop.Listeners, shop, 0, CiMine == null ? 1 : CityRules.CanBuy(CiMine, id), r => CiServer.ShopBuy(r, id), () => new object[] { id });
  }

  public static void IShop_registerListener(HandleRef self, HandleRef l) { CiListen(Ptr.To<Shop>(self).Listeners, l); }
  public static void IShop_unregisterListener(HandleRef self, HandleRef l) { Ptr.To<Shop>(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_IShopListener() { return Ptr.Of(new Director()); }
  public static IntPtr IShopListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IShopListener_director_connect(HandleRef self, params Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }
  public static void delete_IShopListener(HandleRef self) { Ptr.Free(self); }

  //---- mail

  public static IntPtr getMyMailBoxCtrler() { return CiBag(e => e.Mails); }
  public static IntPtr CCtrlerMailbox_getContainer(HandleRef self) { return self.Handle; }
  public static int CCtrlerMailbox_getMailCount(HandleRef self) { return Ptr.To<EntityContainer>(self).Entities.Count; }
  public static IntPtr getMyMailBaseInfoCtrler(HandleRef entity) { Entity e = Ptr.To<Entity>(entity); return e == null ? IntPtr.Zero : Ptr.Of(e.Find("MailBaseInfo")); }
  public static string CCtrlerMailBaseInfo_getMailTitle(HandleRef self) { return CiInfo(self).Str("Title"); }
  public static string CCtrlerMailBaseInfo_getMailContent(HandleRef self) { return CiInfo(self).Str("Content"); }
  public static string CCtrlerMailBaseInfo_getMailCardName(HandleRef self) { return CiInfo(self).Str("CardName"); }
  public static int CCtrlerMailBaseInfo_getMailCoin(HandleRef self) { return CiInfo(self).Int("Coin"); }
  public static int CCtrlerMailBaseInfo_getMailGold(HandleRef self) { return CiInfo(self).Int("Gold"); }
  public static int CCtrlerMailBaseInfo_getMailReceiveTime(HandleRef self) { return CiInfo(self).Int("ReceiveTime"); }
  public static int CCtrlerMailBaseInfo_getMailState(HandleRef self) { return CiInfo(self).Int("State"); }
  public static bool CCtrlerMailBaseInfo_hasMailAttachment(HandleRef self) { return CityRules.HasAttachment(CiInfo(self)); }

  static MailManager CiMM(HandleRef self) { return Ptr.To<MailManager>(self); }
  static Entity CiMail(HandleRef id) { return CiMine == null ? null : CiMine.Mails.Find(CiId(id)); }

  public static int IMailManager_readMail(HandleRef self, HandleRef id) {
    string mail = CiId(id);
    return CiAsk(CiMM(self).Listeners, CiMM(self), 0, CityRules.CanRead(CiMail(id)), r => CiServer.ReadMail(r, mail), () => new object[] { id.Handle });
  }

  public static int IMailManager_takeMailAttachment(HandleRef self, HandleRef id) {
    string mail = CiId(id);
    return CiAsk(CiMM(self).Listeners, CiMM(self), 1, CiMine == null ? 1 : CityRules.CanTake(CiMine, CiMail(id)),
      r => CiServer.TakeMail(r, mail), () => new object[] { id.Handle });
  }

  public static int IMailManager_removeMail(HandleRef self, HandleRef id) {
    string mail = CiId(id);
    return CiAsk(CiMM(self).Listeners, CiMM(self), 2, CiMail(id) == null ? 2 : 0, r => CiServer.RemoveMail(r, mail), () => new object[] { id.Handle });
  }

  public static int IMailManager_removeAllMails(HandleRef self) {
    return CiAsk(CiMM(self).Listeners, CiMM(self), 3, CiMine == null || CiMine.Mails.Entities.Count == 0 ? 2 : 0, r => CiServer.RemoveMail(r, null));
  }

  public static void IMailManager_registerListener(HandleRef self, HandleRef l) { CiListen(CiMM(self).Listeners, l); }
  public static void IMailManager_unregisterListener(HandleRef self, HandleRef l) { CiMM(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_IMailManagerListener() { return Ptr.Of(new Director()); }
  public static IntPtr IMailManagerListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IMailManagerListener_director_connect(HandleRef self, params Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }
  public static void delete_IMailManagerListener(HandleRef self) { Ptr.Free(self); }

  //---- notices

  public static IntPtr ICore_getNoticeManager(HandleRef self) { return Ptr.Of(Core.Instance.Notices); }
  public static IntPtr getMyNoticeBagCtrler() { return CiBag(e => e.Notices); }
  public static IntPtr CCtrlerNoticeBag_getContainer(HandleRef self) { return self.Handle; }
  public static IntPtr getMyNoticeBaseInfoCtrler(HandleRef entity) { Entity e = Ptr.To<Entity>(entity); return e == null ? IntPtr.Zero : Ptr.Of(e.Find("NoticeBaseInfo")); }
  public static string CCtrlerNoticeBaseInfo_getNoticeContent(HandleRef self) { return CiInfo(self).Str("Content"); }
  public static int CCtrlerNoticeBaseInfo_getNoticeReceiveTime(HandleRef self) { return CiInfo(self).Int("ReceiveTime"); }
  public static int CCtrlerNoticeBaseInfo_getNoticeState(HandleRef self) { return CiInfo(self).Int("State"); }
  public static int CCtrlerNoticeBaseInfo_getNoticeTag(HandleRef self) { return CiInfo(self).Int("Tag"); }

  public static int INoticeManager_readNotice(HandleRef self, HandleRef id) {
    NoticeManager nm = Ptr.To<NoticeManager>(self);
    string notice = CiId(id);
    bool mine = CiMine != null && CiMine.Notices.Find(notice) != null;
    return CiAsk(nm.Listeners, nm, 1, mine ? 0 : 1, r => CiServer.ReadNotice(r, notice), () => new object[] { id.Handle });
  }

  public static void INoticeManager_registerListener(HandleRef self, HandleRef l) { CiListen(Ptr.To<NoticeManager>(self).Listeners, l); }
  public static void INoticeManager_unregisterListener(HandleRef self, HandleRef l) { Ptr.To<NoticeManager>(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_INoticeManagerListener() { return Ptr.Of(new Director()); }
  public static IntPtr INoticeManagerListener_SWIGUpcast(IntPtr p) { return p; }
  public static void INoticeManagerListener_director_connect(HandleRef self, params Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }
  public static void delete_INoticeManagerListener(HandleRef self) { Ptr.Free(self); }

  //---- prizes and gift codes

  public static IntPtr IPlayerManager_getMyPrizeBag(HandleRef self) { return CiBag(e => e.Prizes); }
  public static IntPtr CCtrlerPrizeBag_getContainer(HandleRef self) { return self.Handle; }
  public static IntPtr getPrizeBaseInfoCtrler(HandleRef entity) { Entity e = Ptr.To<Entity>(entity); return e == null ? IntPtr.Zero : Ptr.Of(e.Find("PrizeBaseInfo")); }
  public static bool CCtrlerPrizeBaseInfo_canDisplay(HandleRef self) { return CiInfo(self).Bool("Display"); }
  public static string CCtrlerPrizeBaseInfo_getPrizeCardName(HandleRef self) { return CiInfo(self).Str("CardName"); }
  public static int CCtrlerPrizeBaseInfo_getPrizeCoin(HandleRef self) { return CiInfo(self).Int("Coin"); }
  public static int CCtrlerPrizeBaseInfo_getPrizeGold(HandleRef self) { return CiInfo(self).Int("Gold"); }
  public static string CCtrlerPrizeBaseInfo_getPrizeDescription(HandleRef self) { return CiInfo(self).Str("Description"); }
  public static string CCtrlerPrizeBaseInfo_getPrizeName(HandleRef self) { return CiInfo(self).Str("Name"); }
  public static int CCtrlerPrizeBaseInfo_getPrizeProgressCurrent(HandleRef self) { return CiInfo(self).Int("ProgressCurrent"); }
  public static int CCtrlerPrizeBaseInfo_getPrizeProgressMax(HandleRef self) { return CiInfo(self).Int("ProgressMax"); }
  public static int CCtrlerPrizeBaseInfo_getPrizeState(HandleRef self) { return CiInfo(self).Int("State"); }
  public static int CCtrlerPrizeBaseInfo_getPrizeTag(HandleRef self) { return CiInfo(self).Int("Tag"); }
  public static int CCtrlerPrizeBaseInfo_getPrizeType(HandleRef self) { return CiInfo(self).Int("Type"); }

  public static float CCtrlerPrizeBaseInfo_getPrizeProgressPercent(HandleRef self) {
    Values i = CiInfo(self);
    return i.Int("ProgressMax") == 0 ? 100f : i.Int("ProgressCurrent") * 100f / i.Int("ProgressMax");
  }

  public static int IPrizeManager_takePrize(HandleRef self, HandleRef id) {
    PrizeManager pm = Ptr.To<PrizeManager>(self);
    string prize = CiId(id);
    int check = CiMine == null ? 1 : CityRules.CanTakePrize(CiMine, CiMine.Prizes.Find(prize));
    return CiAsk(pm.Listeners, pm, 0, check, r => CiServer.TakePrize(r, prize), () => new object[] { id.Handle });
  }

  public static void IPrizeManager_registerListener(HandleRef self, HandleRef l) { CiListen(Ptr.To<PrizeManager>(self).Listeners, l); }
  public static void IPrizeManager_unregisterListener(HandleRef self, HandleRef l) { Ptr.To<PrizeManager>(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_IPrizeManagerListener() { return Ptr.Of(new Director()); }
  public static IntPtr IPrizeManagerListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IPrizeManagerListener_director_connect(HandleRef self, params Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }
  public static void delete_IPrizeManagerListener(HandleRef self) { Ptr.Free(self); }

  public static IntPtr ICore_getGiftSystem(HandleRef self) { return Ptr.Of(Core.Instance.Gifts); }

  public static int IGiftSystem_take(HandleRef self, string code) {
    GiftSystem g = Ptr.To<GiftSystem>(self);
    return CiAsk(g.Listeners, g, 1, 0, r => CiServer.TakeGift(r, code));
  }

  public static void IGiftSystem_registerListener(HandleRef self, HandleRef l) { CiListen(Ptr.To<GiftSystem>(self).Listeners, l); }
  public static void IGiftSystem_unregisterListener(HandleRef self, HandleRef l) { Ptr.To<GiftSystem>(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_IGiftSystemListener() { return Ptr.Of(new Director()); }
  public static IntPtr IGiftSystemListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IGiftSystemListener_director_connect(HandleRef self, params Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }
  public static void delete_IGiftSystemListener(HandleRef self) { Ptr.Free(self); }

  //---- chat

  static ChatManager CiChat(HandleRef self) { return Ptr.To<ChatManager>(self); }

  public static IntPtr ICore_getChatManager(HandleRef self) { return Ptr.Of(Core.Instance.Chat); }
  public static bool IChatManager_broadcast(HandleRef self, string text) { return CiChat(self).Broadcast(text); }
  public static int IChatManager_getChatRecordCount(HandleRef self) { return CiChat(self).Records.Count; }
  public static IntPtr IChatManager_getChatRecord(HandleRef self, int i) { return i < 0 || i >= CiChat(self).Records.Count ? IntPtr.Zero : CiCopy(CiChat(self).Records[i]); }
  public static int IChatManager_getSystemChatRecordCount(HandleRef self) { return CiChat(self).System.Count; }

  /// <summary>Takes the oldest system record not yet shown; the caller owns it.</summary>
  public static IntPtr IChatManager_pickSystemChatRecord(HandleRef self) {
    List<Values> s = CiChat(self).System;
    if (s.Count == 0) return IntPtr.Zero;
    Values r = s[0];
    s.RemoveAt(0);
    return Ptr.Of(r);
  }

  public static string SChatRecord_NickName_get(HandleRef self) { return V(self).Str("NickName"); }
  public static string SChatRecord_ChatText_get(HandleRef self) { return V(self).Str("ChatText"); }
  public static void delete_SChatRecord(HandleRef self) { Ptr.Free(self); }
  public static void IChatManager_registerListener(HandleRef self, HandleRef l) { CiListen(CiChat(self).Listeners, l); }
  public static void IChatManager_unregisterListener(HandleRef self, HandleRef l) { CiChat(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_IChatManagerListener() { return Ptr.Of(new Director()); }
  public static IntPtr IChatManagerListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IChatManagerListener_director_connect(HandleRef self, params Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }
  public static void delete_IChatManagerListener(HandleRef self) { Ptr.Free(self); }

  //---- friends

  static FriendSystem CiFS(HandleRef self) { return Ptr.To<FriendSystem>(self); }

  public static IntPtr ICore_getFriendSystem(HandleRef self) { return Ptr.Of(Core.Instance.FriendSystem); }
  public static IntPtr IFriendSystem_getMyFriends(HandleRef self) { return Ptr.Of(CiFS(self).Friends); }
  public static IntPtr IFriendSystem_getMyApplyFriends(HandleRef self) { return Ptr.Of(CiFS(self).Applies); }
  public static IntPtr IFriendSystem_getRecommendedPlayers(HandleRef self) { return Ptr.Of(CiFS(self).Recommended); }
  public static IntPtr IFriendSystem_getSearchPlayers(HandleRef self) { return Ptr.Of(CiFS(self).Searched); }
  public static int IFriendSystem_queryMyFriends(HandleRef self) { return CiFS(self).Query(0, CiFS(self).Friends, CiServer.MyFriends); }
  public static int IFriendSystem_queryMyApplyFriends(HandleRef self) { return CiFS(self).Query(1, CiFS(self).Applies, CiServer.MyApplies); }
  public static int IFriendSystem_queryRecommendedPlayers(HandleRef self) { return CiFS(self).Query(4, CiFS(self).Recommended, CiServer.Recommended); }
  public static int IFriendSystem_searchPlayers(HandleRef self, string key) { return CiFS(self).Query(2, CiFS(self).Searched, r => CiServer.Search(r, key)); }
  public static int IFriendSystem_sendApply(HandleRef self, int id) { return CiFS(self).Change(3, id, 2, CiServer.SendApply); }
  public static int IFriendSystem_acceptApply(HandleRef self, int id) { return CiFS(self).Change(6, id, 2, CiServer.AcceptApply); }
  public static int IFriendSystem_rejectApply(HandleRef self, int id) { return CiFS(self).Change(7, id, 6, CiServer.RejectApply); }
  public static int IFriendSystem_removeMyFriend(HandleRef self, int id) { return CiFS(self).Change(5, id, 8, CiServer.RemoveFriend); }
  public static int IFriendSystem_takeFriendlyBean(HandleRef self) { return CiFS(self).TakeBean(); }
  public static void IFriendSystem_registerListener(HandleRef self, HandleRef l) { CiListen(CiFS(self).Listeners, l); }
  public static void IFriendSystem_unregisterListener(HandleRef self, HandleRef l) { CiFS(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_IFriendSystemListener() { return Ptr.Of(new Director()); }
  public static IntPtr IFriendSystemListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IFriendSystemListener_director_connect(HandleRef self, params Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }
  public static void delete_IFriendSystemListener(HandleRef self) { Ptr.Free(self); }

  public static int IPlayerInfoList_getCount(HandleRef self) { return Ptr.To<PlayerList>(self).Items.Count; }
  public static IntPtr IPlayerInfoList_getItem(HandleRef self, int i) { List<Values> l = Ptr.To<PlayerList>(self).Items; return i < 0 || i >= l.Count ? IntPtr.Zero : Ptr.Of(l[i]); }
  public static int PlayerInfo_UserId_get(HandleRef self) { return V(self).Int("UserId"); }
  public static string PlayerInfo_NickName_get(HandleRef self) { return V(self).Str("NickName"); }
  public static int PlayerInfo_Level_get(HandleRef self) { return V(self).Int("Level"); }
  public static string PlayerInfo_MainCardName_get(HandleRef self) { return V(self).Str("MainCardName"); }
  public static bool PlayerInfo_IsOnline_get(HandleRef self) { return V(self).Bool("IsOnline"); }
  public static int PlayerInfo_LastSigninTime_get(HandleRef self) { return V(self).Int("LastSigninTime"); }
  public static int PlayerInfo_Activity_get(HandleRef self) { return V(self).Int("Activity"); }
  public static int PlayerInfo_FriendCount_get(HandleRef self) { return V(self).Int("FriendCount"); }
  public static int PlayerInfo_FriendUpperLimit_get(HandleRef self) { return V(self).Int("FriendUpperLimit"); }
}

}
