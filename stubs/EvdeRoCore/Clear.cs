// Replacement of the absent native library EvdeRoCore: dropping what the PVE maps and the ladder hold before an unlocked scene opens.
namespace EvdeRo.Native {

/// <summary>clear() forgets what the client learnt from the server (the parts that hold such state hook in OnClear); tables stay.</summary>
public partial class PVE {
  partial void OnClear();
  public void Clear() { OnClear(); }
}

public partial class PVPTopList {
  partial void OnClear();
  public void Clear() { OnClear(); }
}

}

namespace EvdeRo {

using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  public static void IPVE_clear(HandleRef self) { Ptr.To<PVE>(self).Clear(); }
  public static void IPVPTopList_clear(HandleRef self) { Ptr.To<PVPTopList>(self).Clear(); }
}

}
