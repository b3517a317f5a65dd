// Replacement of the absent native library EvdeRoCore: entities, their ctrlers, and the player manager with my player.
namespace EvdeRo.Native {

using System.Collections.Generic;

/// <summary>
/// An entity of an element define. Its root property holds one container under the define's name with the define's
/// default values; each define mixed in (at any depth) is a sub-container there and a ctrler of that name whose
/// property is that sub-container: a "Player" has root {"Player": {"PlayerBaseInfo": {...}, "PlayerActivityRecord": {...}}}
/// and the ctrlers PlayerBaseInfo and PlayerActivityRecord.
/// </summary>
public partial class Entity {
  public readonly string Name;
  public readonly ElementDefine Define;
  public readonly Values Root = new Values();
  public readonly List<Ctrler> Ctrlers = new List<Ctrler>();

  public Entity(string name, ElementDefine define) {
    Name = name;
    Define = define;
    Values own = Root.Add(define.Name);
    own.CopyFrom(define.Defaults, false);
    AddCtrlers(define, own);
  }

  void AddCtrlers(ElementDefine define, Values property) {
    Values mix = define.Source.Sub("Mix");
    if (mix == null) return;
    foreach (string k in mix.Keys) {
      ElementDefine d = Core.Instance.Elements.Library.Get(mix.Str(k));
      Values p = property.Sub(mix.Str(k));
      Ctrlers.Add(new Ctrler(this, mix.Str(k), d, p));
      if (d != null) AddCtrlers(d, p);
    }
  }

  public Ctrler Find(string name) {
    return Ctrlers.Find(c => c.Name == name);
  }
}

public partial class Ctrler {
  public readonly Entity Entity;
  public readonly string Name;
  public readonly ElementDefine Define;
  public readonly Values Property;

  public Ctrler(Entity entity, string name, ElementDefine define, Values property) {
    Entity = entity;
    Name = name;
    Define = define;
    Property = property;
  }
}

/// <summary>
/// The player manager. At login it makes my player, a copy of the server's record, and raises onAfterPlayerCreate;
/// after each answer of the server the copy takes the record's values (Server.Request).
/// Listener slots: 0 after player create, 1 create role success, 2 create role fail.
/// </summary>
public partial class PlayerManager {
  public readonly List<Director> Listeners = new List<Director>();
  public Entity Mine;
  /// <summary>The server's record of my player.</summary>
  public Entity Record;

  public void Create(Entity record) {
    Record = record;
    Mine = new Entity(record.Name, record.Define);
    Sync();
    Director.RaiseAll(Listeners, 0, Ptr.Of(this), Ptr.Of(Mine));
  }

  public void Sync() {
    TypeRecord();
    if (Mine != null) Mine.Root.Update(Record.Root);
    SyncCards();
    SyncEquips();
    SyncCity();
  }

  public void Reset() {
    Mine = Record = null;
  }

  public Ctrler MyCtrler(string name) {
    return Mine == null ? null : Mine.Find(name);
  }
}

public partial class PVPTopList {}

}

namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  static Entity En(HandleRef self) { return Ptr.To<Entity>(self); }
  static Ctrler Ct(HandleRef self) { return Ptr.To<Ctrler>(self); }
  static PlayerManager PM(HandleRef self) { return Ptr.To<PlayerManager>(self); }

  public static IntPtr IEntity_SWIGUpcast(IntPtr p) { return p; }
  public static string IEntity_getName(HandleRef self) { return En(self).Name; }
  public static IntPtr IEntity_getDefine__SWIG_0(HandleRef self) { return Ptr.Of(En(self).Define); }
  public static IntPtr IEntity_getRootProperty(HandleRef self) { return Ptr.Of(En(self).Root); }
  public static bool IEntity_hasInited(HandleRef self) { return true; }
  public static IntPtr IEntity_findCtrler(HandleRef self, string name) { return Ptr.Of(En(self).Find(name)); }
  public static string ICtrler_getName(HandleRef self) { return Ct(self).Name; }
  public static IntPtr ICtrler_getProperty(HandleRef self) { return Ptr.Of(Ct(self).Property); }
  public static IntPtr ICtrler_getDefine(HandleRef self) { return Ptr.Of(Ct(self).Define); }

  public static IntPtr getMyPlayerBaseInfoCtrler() { return Ptr.Of(Core.Instance.Players.MyCtrler("PlayerBaseInfo")); }
  public static IntPtr getMyPlayerActivityCtrler() { return Ptr.Of(Core.Instance.Players.MyCtrler("PlayerActivityRecord")); }

  public static IntPtr IPlayerManager_getMyPlayerEntity(HandleRef self) { return Ptr.Of(PM(self).Mine); }

  public static void IPlayerManager_registerListener(HandleRef self, HandleRef listener) {
    Director d = Ptr.To<Director>(listener);
    if (d != null && !PM(self).Listeners.Contains(d)) PM(self).Listeners.Add(d);
  }

  public static void IPlayerManager_unregisterListener(HandleRef self, HandleRef listener) { PM(self).Listeners.Remove(Ptr.To<Director>(listener)); }

  public static IntPtr new_IPlayerManagerListener() { return Ptr.Of(new Director()); }
  public static IntPtr IPlayerManagerListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IPlayerManagerListener_director_connect(HandleRef self, params Delegate[] delegates) { Ptr.To<Director>(self).Delegates = delegates; }
  public static void delete_IPlayerManagerListener(HandleRef self) { Ptr.Free(self); }
}

}
