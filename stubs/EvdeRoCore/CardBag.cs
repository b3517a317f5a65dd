// Replacement of the absent native library EvdeRoCore: entity containers (a player's card bag), their listeners and visitors.
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

/// <summary>
/// Entities in the order they came in, found by name (a card's name is its unique id).
/// Listener slots: 0 after add, 1 before remove, 2 after init.
/// </summary>
public partial class EntityContainer {
  public readonly List<Entity> Entities = new List<Entity>();
  public readonly List<Director> Listeners = new List<Director>();

  public Entity Find(string name) {
    return Entities.Find(e => e.Name == name);
  }

  public void Add(Entity e) {
    Entities.Add(e);
    Director.RaiseAll(Listeners, 0, Ptr.Of(this), Ptr.Of(e));
  }

  public void Remove(Entity e) {
    Director.RaiseAll(Listeners, 1, Ptr.Of(this), Ptr.Of(e));
    Entities.Remove(e);
  }

  /// <summary>The client's copy takes the server's: new entities come in as copies, gone ones go, the rest take its values.</summary>
  public void Update(EntityContainer from) {
    foreach (Entity e in Entities.ToArray()) if (from.Find(e.Name) == null) Remove(e);
    foreach (Entity s in from.Entities) {
      Entity e = Find(s.Name);
      if (e == null) {
        e = new Entity(s.Name, s.Define);
        e.Root.Update(s.Root);
        Add(e);
      } else {
        e.Root.Update(s.Root);
      }
    }
  }
}

public partial class Entity {
  EntityContainer cards;

  /// <summary>A player's card bag.</summary>
  public EntityContainer Cards {
    get { return cards ?? (cards = new EntityContainer()); }
  }
}

/// <summary>The native side of an IEntityVisitor: the game's onAccept, or null; it returns false to stop the visit.</summary>
public class EntityVisitor {
  public Delegate Accept;

  public bool Visit(EntityContainer c) {
    foreach (Entity e in c.Entities.ToArray()) {
      if (Accept == null) continue;
      try {
        if (!(bool)Accept.DynamicInvoke(Ptr.Of(e))) return false;
      } catch (TargetInvocationException x) {
        ExceptionDispatchInfo.Capture(x.InnerException).Throw();
      }
    }
    return true;
  }
}

}

namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  static EntityContainer EC(HandleRef self) { return Ptr.To<EntityContainer>(self); }

  public static IntPtr IPlayerManager_getCardBagContainer(HandleRef self, HandleRef player) {
    Entity p = Ptr.To<Entity>(player);
    return p == null ? IntPtr.Zero : Ptr.Of(p.Cards);
  }

  public static IntPtr IEntityContainer_SWIGUpcast(IntPtr p) { return p; }
  public static int IEntityContainer_getCount(HandleRef self) { return EC(self).Entities.Count; }
  public static IntPtr IEntityContainer_getEntity(HandleRef self, string name) { return Ptr.Of(EC(self).Find(name)); }
  public static bool IEntityContainer_iterator(HandleRef self, HandleRef visitor) { return Ptr.To<EntityVisitor>(visitor).Visit(EC(self)); }

  public static void IEntityContainer_registerListener(HandleRef self, HandleRef listener) {
    Director d = Ptr.To<Director>(listener);
    if (d != null && !EC(self).Listeners.Contains(d)) EC(self).Listeners.Add(d);
  }

  public static void IEntityContainer_unregisterListener(HandleRef self, HandleRef listener) { EC(self).Listeners.Remove(Ptr.To<Director>(listener)); }

  public static IntPtr new_IEntityContainerListener() { return Ptr.Of(new Director()); }
  public static IntPtr IEntityContainerListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IEntityContainerListener_director_connect(HandleRef self, params Delegate[] delegates) { Ptr.To<Director>(self).Delegates = delegates; }
  public static void delete_IEntityContainerListener(HandleRef self) { Ptr.Free(self); }

  public static IntPtr new_IEntityVisitor() { return Ptr.Of(new EntityVisitor()); }
  public static void IEntityVisitor_director_connect(HandleRef self, Delegate accept) { Ptr.To<EntityVisitor>(self).Accept = accept; }
  public static void delete_IEntityVisitor(HandleRef self) { Ptr.Free(self); }
}

}
