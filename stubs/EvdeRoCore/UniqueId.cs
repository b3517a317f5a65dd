// Replacement of the absent native library EvdeRoCore: an entity's unique id (cards, equipment, mails, notices, prizes).
namespace EvdeRo.Native {

/// <summary>
/// An entity's unique id: its name, which the server makes unique; the client's copy of an entity has the server's
/// name, so ids sent to the server find its entities. One id object per entity, so its pointer stays the same.
/// </summary>
public class UniqueId {
  public readonly string Value;

  public UniqueId(string value) {
    Value = value;
  }
}

public partial class Entity {
  UniqueId id;

  public UniqueId Id {
    get { return id ?? (id = new UniqueId(Name)); }
  }
}

}

namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  static UniqueId UId(HandleRef h) { return Ptr.To<UniqueId>(h); }
  static IntPtr IdOf(HandleRef entity) { Entity e = Ptr.To<Entity>(entity); return e == null ? IntPtr.Zero : Ptr.Of(e.Id); }

  public static IntPtr getUniqueId(HandleRef entity) { return IdOf(entity); }
  public static IntPtr getCardUniqueId(HandleRef entity) { return IdOf(entity); }
  public static IntPtr IUniqueId_SWIGUpcast(IntPtr p) { return p; }
  public static string IUniqueId_toString(HandleRef self) { return UId(self).Value; }
  public static bool IUniqueId_equal(HandleRef self, HandleRef other) { return UId(other) != null && UId(self).Value == UId(other).Value; }
}

}
