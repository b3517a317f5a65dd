// Replacement of the absent native library EvdeRoCore: creating the role (createRole) and the player base info ctrler's reckoning.
namespace EvdeRo.Native {

public partial class PlayerManager {
  /// <summary>Asks the server; on a later run() onCreateRoleSuccess (slot 1) or onCreateRoleFail (slot 2).</summary>
  public bool CreateRole(string nick, string card) {
    if (Record == null) return false;
    Server s = Core.Instance.Server;
    Entity record = Record;
    s.Request(() => s.CreateRole(record, nick, card), ok => Director.RaiseAll(Listeners, ok ? 1 : 2, Ptr.Of(this), nick, card));
    return true;
  }

  /// <summary>
  /// The core keeps a player's Level as a ushort and Prestige as a uint, the types the HUD's listeners hear; the
  /// record's values take them before my copy takes the record's.
  /// </summary>
  void TypeRecord() {
    Values p = Record == null ? null : Record.Find("PlayerBaseInfo").Property;
    if (p != null && !(p.Get("Level") is ushort)) p.Set("Level", (ushort)p.Int("Level"));
    if (p != null && !(p.Get("Prestige") is uint)) p.Set("Prestige", (uint)p.Num("Prestige"));
  }
}

/// <summary>What CCtrlerPlayerBaseInfo works out from the player's values and the tables.</summary>
public static class BaseInfo {
  /// <summary>The highest row of a table whose column is at most the value (VIP level by score, knighthood by prestige).</summary>
  public static int Rank(Values rows, string column, double value, int lowest) {
    int best = lowest, n;
    foreach (string k in rows.Keys)
      if (int.TryParse(k, out n) && n > best && rows.Sub(k).Num(column) <= value) best = n;
    return best;
  }

  public static int VIPScore(Values p) { return p.Int("BaseVIPScore") + p.Int("RechargeVIPScore"); }

  public static int VIPLevel(Values p) {
    Values levels = Core.Instance.VIP.Data.Sub("Levels");
    return levels == null ? 0 : Rank(levels, "MinScore", VIPScore(p), 0);
  }

  public static int Knighthood(Values p) { return Rank(Core.Instance.Knighthoods.Data, "Prestige", p.Num("Prestige"), 1); }

  /// <summary>The team's cost limit: the level's Cost and the knighthood's ExtraCost.</summary>
  public static int Cost(Values p) {
    return Core.Instance.PlayerLevels.Get(p.Int("Level"), "Cost") + Core.Instance.Knighthoods.Get(Knighthood(p), "ExtraCost");
  }
}

}

namespace EvdeRo {

using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  static Values BI(HandleRef self) { return Ptr.To<Ctrler>(self).Property; }

  public static bool IPlayerManager_createRole(HandleRef self, string nick, string card) { return PM(self).CreateRole(nick, card); }
  public static int CCtrlerPlayerBaseInfo_getVIPLevel(HandleRef self) { return BaseInfo.VIPLevel(BI(self)); }
  public static int CCtrlerPlayerBaseInfo_getVIPScore(HandleRef self) { return BaseInfo.VIPScore(BI(self)); }
  public static ushort CCtrlerPlayerBaseInfo_getKnighthood(HandleRef self) { return (ushort)BaseInfo.Knighthood(BI(self)); }
  public static uint CCtrlerPlayerBaseInfo_getCost(HandleRef self) { return (uint)BaseInfo.Cost(BI(self)); }
  public static int CCtrlerPlayerBaseInfo_getFriendlyBeanInPool(HandleRef self) { return BI(self).Int("FriendlyBeanInPool"); }
  public static int CCtrlerPlayerBaseInfo_getFriendlyBeanPoolCapacity(HandleRef self) { return BI(self).Int("FriendlyBeanPoolCapacity"); }
}

}
