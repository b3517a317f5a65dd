/*
 * Holds a native pointer as a HandleRef and passes it to native calls through getCPtr, with no
 * managed access to what it points to.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_EvdeRoNetwork__INetCenter {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_EvdeRoNetwork__INetCenter(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_EvdeRoNetwork__INetCenter() {
    // Derived classes start with a zero pointer here.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_EvdeRoNetwork__INetCenter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
