/*
 * Holds a native pointer made by the binding layer and returns it through getCPtr whenever a
 * native call needs it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_EvdeRoCommon__ILock {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_EvdeRoCommon__ILock(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_EvdeRoCommon__ILock() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_EvdeRoCommon__ILock obj) {
    // Returning the stored HandleRef carries this wrapper along with the pointer, so it stays
    // alive through the call.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
