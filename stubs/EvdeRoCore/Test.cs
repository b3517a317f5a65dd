// Replacement of the absent native library EvdeRoCore: the test object (ITest) of the fight sandbox.
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  static int testCards;

  public static IntPtr ITest_newIntKeyContainer(HandleRef self) { return Ptr.Of(new Values()); }

  /// <summary>A new card entity of the define, named "Test&lt;n&gt;"; null when there is no such define.</summary>
  public static IntPtr ITest_addCard(HandleRef self, string defineName) {
    ElementDefine define = Core.Instance.Elements.Library.Get(defineName);
    return define == null ? IntPtr.Zero : Ptr.Of(new Entity("Test" + (++testCards), define));
  }
}

}
