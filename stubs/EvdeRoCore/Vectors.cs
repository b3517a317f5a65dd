// Replacement of the absent native library EvdeRoCore: the CVector3 a container gives by value (skill config positions).
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  static float[] Vec(HandleRef self) { return Ptr.To<VectorValue>(self).V; }

  /// <summary>A copy the caller owns and deletes; a missing key gives (0, 0, 0).</summary>
  public static IntPtr IStrKeyValueContainer_getVector3(HandleRef self, string key) { return Ptr.Of(new VectorValue(V(self).Vec(key, 3))); }
  public static float CVector3_x_get(HandleRef self) { return Vec(self)[0]; }
  public static float CVector3_y_get(HandleRef self) { return Vec(self)[1]; }
  public static float CVector3_z_get(HandleRef self) { return Vec(self)[2]; }
  public static void delete_CVector3(HandleRef self) { Ptr.Free(self); }
}

}
