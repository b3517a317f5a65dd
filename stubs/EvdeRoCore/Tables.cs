// Replacement of the absent native library EvdeRoCore: the config tables the core loads at start, and their getters.
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;

/// <summary>
/// A config table: the JSON object it was loaded from. Level tables are keyed 1..max.
/// </summary>
public class Table {
  public static readonly List<Table> All = new List<Table>();
  public readonly Values Data = new Values();

  public Table() {
    All.Add(this);
  }

  public virtual void Load(IntPtr buffer, int size) {
    Values.Load(Data, Core.Bytes(buffer, size), size);
  }

  public virtual void Clear() {
    Data.Clear();
  }

  public Values Row(int key) {
    return Data.Sub(key.ToString());
  }

  /// <summary>The highest numeric key, e.g. the max level.</summary>
  public int Max {
    get { return MaxKey(Data); }
  }

  public static int MaxKey(Values v) {
    int max = 0, n;
    foreach (string k in v.Keys) if (int.TryParse(k, out n) && n > max) max = n;
    return max;
  }

  /// <summary>A row's value; a level past the max reads the max level's row.</summary>
  public int Get(int key, string name) {
    Values row = Row(Math.Min(key, Max));
    return row == null ? 0 : row.Int(name);
  }
}

/// <summary>The three skill libraries, loaded straight from their tables.</summary>
public class SkillConfig {
  public readonly Table Manual = new Table(), Auto = new Table(), Component = new Table();
}

/// <summary>The PVE maps: display list, categories, fight library and event categories.</summary>
public partial class PVE {
  public readonly Table MapList = new Table(), MapCategory = new Table(), MapLibrary = new Table(), ActivityCategory = new Table();
}

/// <summary>
/// The shop's goods and the goods list the player sees: each item holds the wrapper's fields (Id, Name, Type,
/// Price, Quantity, RemainderBuyTimes, CanBuy), starting from the table.
/// </summary>
public partial class Shop : Table {
  public readonly Values Goods = new Values();

  public override void Load(IntPtr buffer, int size) {
    base.Load(buffer, size);
    Goods.Clear();
    foreach (string id in Data.Keys) {
      Values item = Goods.Add(id);
      item.CopyFrom(Data.Sub(id), false);
      item.Set("Id", int.Parse(id));
      item.Set("RemainderBuyTimes", item.Int("MaxBuyTimes"));
      item.Set("CanBuy", true);
    }
  }

  public override void Clear() {
    base.Clear();
    Goods.Clear();
  }
}

public partial class PrizeManager : Table {}
public partial class MailManager : Table {}
public partial class BuildingManager : Table {}
public partial class AutoSkillRefresher : Table {}
public partial class GankSystem : Table {}
public partial class RobSystem : Table {}
public partial class Test {}

}

namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  static Table T(HandleRef self) { return Ptr.To<Table>(self); }
  static void Load(HandleRef self, IntPtr buffer, int size) { T(self).Load(buffer, size); }

  public static void IMsgParser_loadMsgDefineFromBuffer(HandleRef self, IntPtr buffer, int size) { Load(self, buffer, size); }

  public static void IPlayerLevelTable_loadConfigFromBuffer(HandleRef self, IntPtr buffer, int size) { Load(self, buffer, size); }
  public static uint IPlayerLevelTable_getExpByLevel(HandleRef self, ushort level) { return (uint)T(self).Get(level, "Exp"); }
  public static ushort IPlayerLevelTable_getMaxLevel(HandleRef self) { return (ushort)T(self).Max; }

  public static void IPlayerKnighthoodTable_loadConfigFromBuffer(HandleRef self, IntPtr buffer, int size) { Load(self, buffer, size); }
  public static string IPlayerKnighthoodTable_getName(HandleRef self, ushort knighthood) { Values row = T(self).Row(knighthood); return row == null ? "" : row.Str("Name"); }
  public static uint IPlayerKnighthoodTable_getMaxPrestige(HandleRef self, ushort knighthood) { return (uint)T(self).Get(knighthood, "Prestige"); }
  public static ushort IPlayerKnighthoodTable_getMaxKnighthood(HandleRef self) { return (ushort)T(self).Max; }

  public static void ICardLevelTable_loadConfigFromBuffer(HandleRef self, IntPtr buffer, int size) { Load(self, buffer, size); }
  public static uint ICardLevelTable_getExpByLevel(HandleRef self, ushort level) { return (uint)T(self).Get(level, "Exp"); }

  public static void ICardEvolveTable_loadConfigFromBuffer(HandleRef self, IntPtr buffer, int size) { Load(self, buffer, size); }
  public static bool ICardEvolveTable_hasEvolveRelation(HandleRef self, string cardName) { return T(self).Data.Sub(cardName) != null; }

  public static void IEquipLevelTable_loadConfigFromBuffer(HandleRef self, IntPtr buffer, int size) { Load(self, buffer, size); }
  public static uint IEquipLevelTable_getExpByLevel(HandleRef self, ushort level) { return (uint)T(self).Get(level, "Exp"); }

  public static void IEquipBuildTable_loadConfigFromBuffer(HandleRef self, IntPtr buffer, int size) { Load(self, buffer, size); }

  public static IntPtr ISkillConfigManager_getManualSkillLibrary(HandleRef self) { return Ptr.Of(Ptr.To<SkillConfig>(self).Manual.Data); }
  public static IntPtr ISkillConfigManager_getAutoSkillLibrary(HandleRef self) { return Ptr.Of(Ptr.To<SkillConfig>(self).Auto.Data); }
  public static IntPtr ISkillConfigManager_getComponentSkillLibrary(HandleRef self) { return Ptr.Of(Ptr.To<SkillConfig>(self).Component.Data); }

  public static IntPtr IPVE_getMapList(HandleRef self) { return Ptr.Of(Ptr.To<PVE>(self).MapList.Data); }
  public static IntPtr IPVE_getMapCategory(HandleRef self) { return Ptr.Of(Ptr.To<PVE>(self).MapCategory.Data); }
  public static IntPtr IPVE_getMapLibrary(HandleRef self) { return Ptr.Of(Ptr.To<PVE>(self).MapLibrary.Data); }
  public static IntPtr IPVE_getActivityPVECategory(HandleRef self) { return Ptr.Of(Ptr.To<PVE>(self).ActivityCategory.Data); }

  public static void IShop_loadConfigFromBuffer(HandleRef self, IntPtr buffer, int size) { Load(self, buffer, size); }
  public static IntPtr IShop_getGoodsList(HandleRef self) { return Ptr.Of(Ptr.To<Shop>(self).Goods); }
  public static int IGoodsList_getCount(HandleRef self) { return V(self).Count; }
  public static IntPtr IGoodsList_getItem(HandleRef self, int index) { Values l = V(self); return index < 0 || index >= l.Count ? IntPtr.Zero : Ptr.Of(l.Sub(l.Keys[index])); }
  public static IntPtr IGoodsList_getItemById(HandleRef self, int id) { return Ptr.Of(V(self).Sub(K(id))); }
  public static int Goods_Id_get(HandleRef self) { return V(self).Int("Id"); }
  public static string Goods_Name_get(HandleRef self) { return V(self).Str("Name"); }
  public static int Goods_Type_get(HandleRef self) { return V(self).Int("Type"); }
  public static int Goods_Price_get(HandleRef self) { return V(self).Int("Price"); }
  public static int Goods_Quantity_get(HandleRef self) { return V(self).Int("Quantity"); }
  public static int Goods_RemainderBuyTimes_get(HandleRef self) { return V(self).Int("RemainderBuyTimes"); }
  public static bool Goods_CanBuy_get(HandleRef self) { return V(self).Bool("CanBuy"); }

  public static void IPrizeManager_loadFromBuffer(HandleRef self, IntPtr buffer, int size) { Load(self, buffer, size); }
  public static void IMailManager_loadFromBuffer(HandleRef self, IntPtr buffer, int size) { Load(self, buffer, size); }

  // The building and VIP tables and their items are the table's own containers. A building item is returned
  // by value: the caller owns a copy (an empty one for a missing row) and deletes it.
  static IntPtr Copy(Values row) {
    Values copy = new Values();
    if (row != null) copy.CopyFrom(row, false);
    return Ptr.Of(copy);
  }

  public static void IBuildingManager_loadFromBuffer(HandleRef self, IntPtr buffer, int size) { Load(self, buffer, size); }
  public static IntPtr IBuildingManager_getBuildingTable(HandleRef self) { return Ptr.Of(T(self).Data.Sub("Buildings")); }
  public static IntPtr IBuildingManager_getBuildingLevelTable(HandleRef self) { return Ptr.Of(T(self).Data.Sub("Levels")); }
  public static IntPtr IBuildingTable_getItem(HandleRef self, int type) { return Copy(V(self).Sub(K(type))); }
  public static IntPtr IBuildingLevelTable_getItem(HandleRef self, int level) { return Copy(V(self).Sub(K(level))); }
  public static void delete_BuildingItem(HandleRef self) { Ptr.Free(self); }
  public static void delete_BuildingLevelItem(HandleRef self) { Ptr.Free(self); }
  public static int IBuildingLevelTable_getMaxBuildingLevel(HandleRef self) { return Table.MaxKey(V(self)); }
  public static string BuildingItem_Name_get(HandleRef self) { return V(self).Str("Name"); }
  public static string BuildingItem_Description_get(HandleRef self) { return V(self).Str("Description"); }
  public static int BuildingLevelItem_Coin_get(HandleRef self) { return V(self).Int("Coin"); }
  public static int BuildingLevelItem_CoinUpperLimit_get(HandleRef self) { return V(self).Int("CoinUpperLimit"); }
  public static int BuildingLevelItem_IncCardBagCapacity_get(HandleRef self) { return V(self).Int("IncCardBagCapacity"); }
  public static int BuildingLevelItem_IncFriendUpperLimit_get(HandleRef self) { return V(self).Int("IncFriendUpperLimit"); }
  public static int BuildingLevelItem_RelatedLevel_get(HandleRef self) { return V(self).Int("RelatedLevel"); }
  public static int BuildingLevelItem_UpgradeConsumedCoin_get(HandleRef self) { return V(self).Int("UpgradeConsumedCoin"); }

  public static void IVIPSystem_loadFromBuffer(HandleRef self, IntPtr buffer, int size) { Load(self, buffer, size); }
  public static IntPtr IVIPSystem_getVIPLevelTable(HandleRef self) { return Ptr.Of(T(self).Data.Sub("Levels")); }
  public static IntPtr IVIPLevelTable_getItem(HandleRef self, int level) { return Ptr.Of(V(self).Sub(K(level))); }
  public static int IVIPLevelTable_getMaxVIPLevel(HandleRef self) { return Table.MaxKey(V(self)); }
  public static string VIPLevelItem_Name_get(HandleRef self) { return V(self).Str("Name"); }
  public static string VIPLevelItem_Description_get(HandleRef self) { return V(self).Str("Description"); }
  public static int VIPLevelItem_MinScore_get(HandleRef self) { return V(self).Int("MinScore"); }

  public static void IAutoSkillRefresher_loadFromBuffer(HandleRef self, IntPtr buffer, int size) { Load(self, buffer, size); }
  public static int IAutoSkillRefresher_getWillConsumeGold(HandleRef self) { return T(self).Data.Int("Gold"); }
  public static float IAutoSkillRefresher_getHighQualityProbability(HandleRef self) { return (float)T(self).Data.Num("HighQualityProbability"); }

  public static void IGankSystem_loadFromBuffer(HandleRef self, IntPtr buffer, int size) { Load(self, buffer, size); }
  public static int IGankSystem_getGoldForBribing(HandleRef self) { return T(self).Data.Int("GoldForBribing"); }
  public static int IGankSystem_getRoundCount(HandleRef self) { Values r = T(self).Data.Sub("Rounds"); return r == null ? 0 : r.Count; }

  public static void IRobSystem_loadFromBuffer(HandleRef self, IntPtr buffer, int size) { Load(self, buffer, size); }
  public static float IRobSystem_getAwardCoinRate(HandleRef self) { return (float)T(self).Data.Num("AwardCoinRate"); }

  public static IntPtr ITest_newStrKeyContainer(HandleRef self) { return Ptr.Of(new Values()); }
  public static void ITest_freeStrKeyContainer(HandleRef self, HandleRef container) { Ptr.Free(container); }
}

}
