// Replacement of the absent native library EvdeRoCore: a native object is a managed object, its pointer a GCHandle.
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// One handle per object, so the same object always gives the same pointer.
/// </summary>
public static class Ptr {
  static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);

  public static IntPtr Of(object obj) {
    if (obj == null) return IntPtr.Zero;
    lock (handles) {
      IntPtr p;
      if (!handles.TryGetValue(obj, out p)) {
        p = GCHandle.ToIntPtr(GCHandle.Alloc(obj));
        handles[obj] = p;
      }
      return p;
    }
  }

  public static T To<T>(IntPtr p) where T : class {
    return p == IntPtr.Zero ? null : (T)GCHandle.FromIntPtr(p).Target;
  }

  public static T To<T>(HandleRef h) where T : class {
    return To<T>(h.Handle);
  }

  /// <summary>
  /// delete_X: frees the handle of an owned object.
  /// </summary>
  public static void Free(HandleRef h) {
    if (h.Handle == IntPtr.Zero) return;
    GCHandle g = GCHandle.FromIntPtr(h.Handle);
    lock (handles) handles.Remove(g.Target);
    g.Free();
  }
}

}
