/*
 * Keeps a native pointer in a HandleRef so binding code can pass it between native calls, while
 * nothing on the managed side can call or inspect its target.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_r_q_const__std__string_p_EvdeRoElement__IElementDefine_p_EvdeRoElement__IEntity_p_EvdeRoCommon__IStrKeyValueContainer__p_EvdeRoElement__ICtrler {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_r_q_const__std__string_p_EvdeRoElement__IElementDefine_p_EvdeRoElement__IEntity_p_EvdeRoCommon__IStrKeyValueContainer__p_EvdeRoElement__ICtrler(IntPtr cPtr, bool futureUse) {
    // The pointer and this wrapper go into one HandleRef, which keeps the wrapper reachable while
    // a native call uses the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_r_q_const__std__string_p_EvdeRoElement__IElementDefine_p_EvdeRoElement__IEntity_p_EvdeRoCommon__IStrKeyValueContainer__p_EvdeRoElement__ICtrler() {
    // A derived instance made this way carries a zero pointer and no wrapper.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_r_q_const__std__string_p_EvdeRoElement__IElementDefine_p_EvdeRoElement__IEntity_p_EvdeRoCommon__IStrKeyValueContainer__p_EvdeRoElement__ICtrler obj) {
    // Binding code unwraps the pointer through this; for a null wrapper it gets a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
