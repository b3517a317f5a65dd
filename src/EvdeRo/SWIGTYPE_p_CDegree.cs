/*
 * Keeps a native pointer in a HandleRef so other binding code can pass it back into native calls
 * unchanged.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_CDegree {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_CDegree(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_CDegree() {
    // A derived class built through this constructor holds a zero pointer and no wrapper object.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_CDegree obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
