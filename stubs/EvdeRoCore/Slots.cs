// Replacement of the absent native library EvdeRoCore: the card draws (friendly, gold and timed slots) and the time values they show.
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;

/// <summary>
/// A draw slot. queryBaseInfo asks the server for the prices (and the timed activity); extractCard draws one or ten
/// cards into my bag. Listener slots: 0 base info, 1 extract result. Info is the server's last answer:
/// Once, Series; for the timed slot ActivityId (-1 closed), Name, Description, Close, NextId, NextName,
/// NextDescription, NextOpen (seconds since 1970), Remainder, Purple {i: {Card, Extracted}}.
/// </summary>
public class Slot {
  public const int Friendly = 0, Gold = 1, Timed = 2;
  public readonly int Kind;
  public readonly List<Director> Listeners = new List<Director>();
  public readonly List<string> NewCards = new List<string>();
  public Values Info;
  public bool Series;

  public Slot(int kind) {
    Kind = kind;
  }

  public static long Seconds(DateTime t) { return new DateTimeOffset(t).ToUnixTimeSeconds(); }

  public int Query() {
    Core.Instance.Server.Request(() => Core.Instance.Server.SlotInfo(Kind), info => {
      Info = info;
      Director.RaiseAll(Listeners, 0, Ptr.Of(this));
    });
    return 0;
  }

  /// <summary>0, or the error found before asking: base info not queried yet, timed activity closed. Beans, gold and bag
  /// space are the server's to check: its answer comes through the listener.</summary>
  public int Extract(bool ten) {
    if (Info == null) return 10;
    if (Kind == Timed && Info.Int("ActivityId") < 0) return 8;
    Entity record = Core.Instance.Players.Record;
    Series = ten;
    Core.Instance.Server.Request(() => {
      List<string> cards = new List<string>();
      int r = Core.Instance.Server.Draw(record, Kind, ten, cards);
      return new object[] { r, cards, Core.Instance.Server.SlotInfo(Kind) };
    }, r => {
      NewCards.Clear();
      NewCards.AddRange((List<string>)r[1]);
      Info = (Values)r[2];
      Director.RaiseAll(Listeners, 1, Ptr.Of(this), (int)r[0]);
    });
    return 0;
  }
}

public partial class Core {
  public readonly Slot FriendlySlot = new Slot(Slot.Friendly), GoldSlot = new Slot(Slot.Gold), TimedSlot = new Slot(Slot.Timed);
}

public partial class Server {
  /// <summary>The slot's prices, and for the timed slot its activity now and next.</summary>
  public Values SlotInfo(int kind) {
    Values c = SlotConfig(kind), info = new Values();
    info.Set("Once", c.Int("Once"));
    info.Set("Series", c.Int("Series"));
    info.Set("ActivityId", -1);
    Values a = kind == Slot.Timed ? TimedActivityNow() : null;
    if (a == null) return info;
    bool open = TimedIsOpen();
    Values list = c.Sub("Activities"), next = open ? list.Sub(((TimedActivity + 1) % list.Count).ToString()) : a;
    info.Set("ActivityId", open ? TimedActivity : -1);
    info.Set("Name", a.Str("Name"));
    info.Set("Description", a.Str("Description"));
    info.Set("Close", (double)Slot.Seconds(TimedClose));
    info.Set("NextId", open ? (TimedActivity + 1) % list.Count : TimedActivity);
    info.Set("NextName", next.Str("Name"));
    info.Set("NextDescription", next.Str("Description"));
    info.Set("NextOpen", (double)Slot.Seconds(open ? TimedClose.AddHours(c.Num("GapHours")) : TimedOpen));
    info.Set("Remainder", TimedPool.Count);
    Values purple = info.Add("Purple"), names = a.Sub("Purple") ?? new Values();
    foreach (string k in names.Keys) {
      Values p = purple.Add(k);
      p.Set("Card", names.Str(k));
      p.Set("Extracted", TimedDrawn.Contains(names.Str(k)));
    }
    return info;
  }
}

}

namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using EvdeRo.Native;

/// <summary>
/// The slots' entries. A time_t* is carried as its value in the pointer itself (seconds since 1970, or a
/// difference of seconds): it is a plain value the game only passes back, never an object to free.
/// </summary>
partial class EvdeRoCorePINVOKE {
  static Slot SL(HandleRef self) { return Ptr.To<Slot>(self); }
  static Values SI(HandleRef self) { return SL(self).Info ?? new Values(); }
  static string NewCard(HandleRef self, int i) { Slot s = SL(self); return i < 0 || i >= s.NewCards.Count ? "" : s.NewCards[i]; }

  public static IntPtr ICore_getFriendlySlot(HandleRef self) { return Ptr.Of(Core.Instance.FriendlySlot); }
  public static IntPtr ICore_getGoldSlot(HandleRef self) { return Ptr.Of(Core.Instance.GoldSlot); }
  public static IntPtr ICore_getTimedSlot(HandleRef self) { return Ptr.Of(Core.Instance.TimedSlot); }

  public static int IFriendlySlot_queryBaseInfo(HandleRef self) { return SL(self).Query(); }
  public static int IFriendlySlot_extractCard(HandleRef self, bool ten) { return SL(self).Extract(ten); }
  public static int IFriendlySlot_getOnceBean(HandleRef self) { return SI(self).Int("Once"); }
  public static int IFriendlySlot_getSeriesBean(HandleRef self) { return SI(self).Int("Series"); }
  public static int IFriendlySlot_getNewCardCount(HandleRef self) { return SL(self).NewCards.Count; }
  public static string IFriendlySlot_getNewCardName(HandleRef self, int i) { return NewCard(self, i); }
  public static void IFriendlySlot_registerListner(HandleRef self, HandleRef l) { Listen(SL(self).Listeners, l); }
  public static void IFriendlySlot_unregisterListner(HandleRef self, HandleRef l) { SL(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_IFriendlySlotListener() { return Ptr.Of(new Director()); }
  public static IntPtr IFriendlySlotListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IFriendlySlotListener_director_connect(HandleRef self, params Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }
  public static void delete_IFriendlySlotListener(HandleRef self) { Ptr.Free(self); }

  public static int IGoldSlot_queryBaseInfo(HandleRef self) { return SL(self).Query(); }
  public static int IGoldSlot_extractCard(HandleRef self, bool ten) { return SL(self).Extract(ten); }
  public static int IGoldSlot_getOnceBean(HandleRef self) { return SI(self).Int("Once"); }
  public static int IGoldSlot_getSeriesBean(HandleRef self) { return SI(self).Int("Series"); }
  public static int IGoldSlot_getNewCardCount(HandleRef self) { return SL(self).NewCards.Count; }
  public static string IGoldSlot_getNewCardName(HandleRef self, int i) { return NewCard(self, i); }
  public static void IGoldSlot_registerListner(HandleRef self, HandleRef l) { Listen(SL(self).Listeners, l); }
  public static void IGoldSlot_unregisterListner(HandleRef self, HandleRef l) { SL(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_IGoldSlotListener() { return Ptr.Of(new Director()); }
  public static IntPtr IGoldSlotListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IGoldSlotListener_director_connect(HandleRef self, params Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }
  public static void delete_IGoldSlotListener(HandleRef self) { Ptr.Free(self); }

  public static int ITimedSlot_queryBaseInfo(HandleRef self) { return SL(self).Query(); }
  public static int ITimedSlot_extractCard(HandleRef self, bool ten) { return SL(self).Extract(ten); }
  public static int ITimedSlot_getOnceBean(HandleRef self) { return SI(self).Int("Once"); }
  public static int ITimedSlot_getSeriesBean(HandleRef self) { return SI(self).Int("Series"); }
  public static int ITimedSlot_getNewCardCount(HandleRef self) { return SL(self).NewCards.Count; }
  public static string ITimedSlot_getNewCardName(HandleRef self, int i) { return NewCard(self, i); }
  public static int ITimedSlot_getActivityId(HandleRef self) { return SL(self).Info == null ? -1 : SI(self).Int("ActivityId"); }
  public static string ITimedSlot_getActivityName(HandleRef self) { return SI(self).Str("Name"); }
  public static string ITimedSlot_getNextActivityName(HandleRef self) { return SI(self).Str("NextName"); }
  public static string ITimedSlot_getNextActivityDescription(HandleRef self) { return SI(self).Str("NextDescription"); }
  public static IntPtr ITimedSlot_getCloseTime(HandleRef self) { return (IntPtr)(long)SI(self).Num("Close"); }
  public static IntPtr ITimedSlot_getNextOpenTime(HandleRef self) { return (IntPtr)(long)SI(self).Num("NextOpen"); }
  public static int ITimedSlot_getRemainderCardCount(HandleRef self) { return SI(self).Int("Remainder"); }
  public static int ITimedSlot_getPurpleCardInfoCount(HandleRef self) { Values p = SI(self).Sub("Purple"); return p == null ? 0 : p.Count; }
  public static IntPtr ITimedSlot_getPurpleCardInfo(HandleRef self, int i) { return Ptr.Of(SI(self).Sub("Purple").Sub(i.ToString())); }
  public static string PurpleCardInfo_Card_get(HandleRef self) { return V(self).Str("Card"); }
  public static bool PurpleCardInfo_Extracted_get(HandleRef self) { return V(self).Bool("Extracted"); }
  public static void ITimedSlot_registerListner(HandleRef self, HandleRef l) { Listen(SL(self).Listeners, l); }
  public static void ITimedSlot_unregisterListner(HandleRef self, HandleRef l) { SL(self).Listeners.Remove(Ptr.To<Director>(l)); }
  public static IntPtr new_ITimedSlotListener() { return Ptr.Of(new Director()); }
  public static IntPtr ITimedSlotListener_SWIGUpcast(IntPtr p) { return p; }
  public static void ITimedSlotListener_director_connect(HandleRef self, params Delegate[] d) { Ptr.To<Director>(self).Delegates = d; }
  public static void delete_ITimedSlotListener(HandleRef self) { Ptr.Free(self); }

  public static IntPtr ICore_CalcNowToAfterTime(HandleRef self, HandleRef after) { return (IntPtr)((long)after.Handle - Slot.Seconds(DateTime.Now)); }

  /// <summary>A difference of seconds as hours, minutes and seconds (none below zero); the caller owns it.</summary>
  public static IntPtr TimeDiffToHMS(HandleRef diff) {
    long s = Math.Max(0, (long)diff.Handle);
    Values hms = new Values();
    hms.Set("Hour", (int)(s / 3600));
    hms.Set("Min", (int)(s / 60 % 60));
    hms.Set("Sec", (int)(s % 60));
    return Ptr.Of(hms);
  }
  public static int TimeHMS_Hour_get(HandleRef self) { return V(self).Int("Hour"); }
  public static int TimeHMS_Min_get(HandleRef self) { return V(self).Int("Min"); }
  public static int TimeHMS_Sec_get(HandleRef self) { return V(self).Int("Sec"); }
  public static void delete_TimeHMS(HandleRef self) { Ptr.Free(self); }
}

}
