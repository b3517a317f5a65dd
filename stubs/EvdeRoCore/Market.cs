// Replacement of the absent native library EvdeRoCore: the card market (browse, buy) and my sale bag (sell, unsell).
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;

/// <summary>One card of a market query, as the client got it: a copy of the card.</summary>
public class SaleCardView {
  public int Index, Price, UserId;
  public Entity Card;
}

/// <summary>
/// The market: querySaleCard asks the server for the cards others sell (a quality, -1 all; a card define name, ""
/// all); refresh asks again with the last filter; buy asks for one of them. Listener slots: 0 query result,
/// 1 bought (the card in my bag), 2 buy failed.
/// </summary>
public class CardShop {
  public readonly List<Director> Listeners = new List<Director>();
  public readonly List<SaleCardView> Last = new List<SaleCardView>();
  int quality = -1;
  string name = "";
  Entity owner;

  public void Query(int q, string n, int userId) {
    quality = q;
    name = n ?? "";
    Entity record = owner = Core.Instance.Players.Record;
    Core.Instance.Server.Request(() => Core.Instance.Server.QueryMarket(record, quality, name).ConvertAll(i => {
      Entity copy = new Entity(i.Card.Name, i.Card.Define);
      copy.Root.Update(i.Card.Root);
      return new SaleCardView { Index = i.Index, Price = i.Price, UserId = int.Parse(i.Seller.Name), Card = copy };
    }), items => {
      Last.Clear();
      Last.AddRange(items);
      Director.RaiseAll(Listeners, 0, Ptr.Of(this), quality, name, userId);
    });
  }

  /// <summary>Asks again with the last filter; another player's session starts from all cards.</summary>
  public void Refresh() {
    if (owner != Core.Instance.Players.Record) {
      Last.Clear();
      quality = -1;
      name = "";
    }
    Query(quality, name, 0);
  }

  /// <summary>0, or the error found on my copy: gold too little (5), card bag full (10).</summary>
  public int Buy(SaleCardView item) {
    Entity me = Core.Instance.Players.Mine, record = Core.Instance.Players.Record;
    if (CardRules.Player(me).Int("Gold") < item.Price) return 5;
    if (CardRules.Room(me, me.Cards) < 1) return 10;
    Core.Instance.Server.Request(() => Core.Instance.Server.Buy(record, item.Index), code => {
      if (code == 0 || code == 1) Last.Remove(item);
      if (code == 0) Director.RaiseAll(Listeners, 1, Ptr.Of(this), Ptr.Of(me.Cards.Find(item.Card.Name)));
      else Director.RaiseAll(Listeners, 2, Ptr.Of(this), code);
    });
    return 0;
  }
}

/// <summary>
/// My sale bag: my cards on the market (Entity.SaleCards, a copy of the server's); a card there is its own sale card
/// ctrler, its price under "SalePrice". Listener slots: 0 after sell, 1 after unsell.
/// </summary>
public class SaleBag {
  public readonly List<Director> Listeners = new List<Director>();

  public int Sell(string card, int price) {
    Entity me = Core.Instance.Players.Mine, record = Core.Instance.Players.Record;
    int code = CardRules.CanSell(me, me.Cards, me.SaleCards, card, price, true);
    if (code != 0) return code;
    Core.Instance.Server.Request(() => Core.Instance.Server.Sell(record, card, price, true),
      r => Director.RaiseAll(Listeners, 0, Ptr.Of(this), r, Ptr.Of(me.SaleCards.Find(card))));
    return 0;
  }

  public int Unsell(string card) {
    Entity me = Core.Instance.Players.Mine, record = Core.Instance.Players.Record, c = me.SaleCards.Find(card);
    if (c == null) return 1;
    if (CardRules.Room(me, me.Cards) < 1) return 10;
    Core.Instance.Server.Request(() => Core.Instance.Server.Unsell(record, card), r => Director.RaiseAll(Listeners, 1, Ptr.Of(this), r, Ptr.Of(c)));
    return 0;
  }
}

public partial class Core {
  public readonly CardShop CardShop = new CardShop();
  public readonly SaleBag SaleBag = new SaleBag();
}

}

namespace EvdeRo {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  static CardShop CS(HandleRef self) { return Ptr.To<CardShop>(self); }
  static SaleCardView SV(HandleRef self) { return Ptr.To<SaleCardView>(self); }
  static SaleBag SB(HandleRef self) { return Ptr.To<SaleBag>(self); }

  public static IntPtr ICore_getCardShop(HandleRef self) { return Ptr.Of(Core.Instance.CardShop); }
  public static void ICardShop_querySaleCard(HandleRef self, int quality, string name, int userId) { CS(self).Query(quality, name, userId); }
  public static void ICardShop_refresh(HandleRef self) { CS(self).Refresh(); }
  public static IntPtr ICardShop_getLastQuerySaleCards(HandleRef self) { return Ptr.Of(CS(self).Last); }
  public static int ICardShop_buy(HandleRef self, HandleRef item) { return CS(self).Buy(SV(item)); }
  public static void ICardShop_registerListener(HandleRef self, HandleRef l) { Listen(CS(self).Listeners, l); }
  public static void ICardShop_unregisterListener(HandleRef self, HandleRef l) { CS(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_ICardShopListener() { return Ptr.Of(new Director()); }
  public static IntPtr ICardShopListener_SWIGUpcast(IntPtr p) { return p; }
  public static void ICardShopListener_director_connect(HandleRef self, params Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }
  public static void delete_ICardShopListener(HandleRef self) { Ptr.Free(self); }

  public static int CSaleCardItems_getCount(HandleRef self) { return Ptr.To<List<SaleCardView>>(self).Count; }
  public static IntPtr CSaleCardItems_getItem(HandleRef self, int i) { List<SaleCardView> l = Ptr.To<List<SaleCardView>>(self); return i < 0 || i >= l.Count ? IntPtr.Zero : Ptr.Of(l[i]); }
  public static int CSaleCardItem_getIndex(HandleRef self) { return SV(self).Index; }
  public static int CSaleCardItem_getProice(HandleRef self) { return SV(self).Price; }
  public static int CSaleCardItem_getUserId(HandleRef self) { return SV(self).UserId; }
  public static IntPtr CSaleCardItem_getCardEntity(HandleRef self) { return Ptr.Of(SV(self).Card); }
  public static IntPtr CSaleCardItem_getCardUniqueId(HandleRef self) { return Ptr.Of(SV(self).Card.Id); }

  public static IntPtr getMySaleBagCtrler() { return Ptr.Of(Core.Instance.SaleBag); }
  public static IntPtr CCtrlerSaleBag_getContainer(HandleRef self) { return Ptr.Of(Me.SaleCards); }
  public static int CCtrlerSaleBag_sell(HandleRef self, HandleRef id, int price) { return UId(id) == null ? 1 : SB(self).Sell(UId(id).Value, price); }
  public static int CCtrlerSaleBag_unsell(HandleRef self, HandleRef id) { return UId(id) == null ? 1 : SB(self).Unsell(UId(id).Value); }
  public static void CCtrlerSaleBag_registerListener(HandleRef self, HandleRef l) { Listen(SB(self).Listeners, l); }
  public static void CCtrlerSaleBag_unregisterListener(HandleRef self, HandleRef l) { SB(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_ISaleBagListener() { return Ptr.Of(new Director()); }
  public static IntPtr ISaleBagListener_SWIGUpcast(IntPtr p) { return p; }
  public static void ISaleBagListener_director_connect(HandleRef self, params Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }
  public static void delete_ISaleBagListener(HandleRef self) { Ptr.Free(self); }
  public static IntPtr getSaleCardCtrler(HandleRef entity) { return entity.Handle; }
  public static IntPtr CCtrlerSaleCard_getCardEntity(HandleRef self) { return self.Handle; }
  public static int CCtrlerSaleCard_getPrice(HandleRef self) { return En(self).Root.Int("SalePrice"); }
  public static IntPtr CCtrlerSaleCard_getUniqueId(HandleRef self) { return Ptr.Of(En(self).Id); }

  public static int CCtrlerPlayerActivityRecord_getRemainderTradeTimes(HandleRef self) { return CardRules.TradesLeft(Ptr.To<Ctrler>(self).Entity); }
}

}
