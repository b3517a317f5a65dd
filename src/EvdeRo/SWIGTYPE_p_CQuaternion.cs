/*
 * Wraps a raw native pointer for handing between interop calls; getCPtr is the only member that
 * gives it out.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_CQuaternion {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_CQuaternion(IntPtr cPtr, bool futureUse) {
    // Using this as the HandleRef wrapper keeps the object from being collected while a native
    // call still uses the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_CQuaternion() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_CQuaternion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
