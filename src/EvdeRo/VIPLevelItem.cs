/*
 * Wraps a native VIP level entry with a name, a description, the minimum score for the level and
 * its VIPAbility record. The two strings rethrow pending native errors, while MinScore and Ability
 * do not check. Each read of Ability returns a fresh VIPAbility that does not own its record, and
 * the setter passes the given record's handle to the native side.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class VIPLevelItem : IDisposable {
  internal VIPLevelItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public String Name {
    set {
      EvdeRoCorePINVOKE.VIPLevelItem_Name_set(swigCPtr, value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.VIPLevelItem_Name_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public String Description {
    set {
      EvdeRoCorePINVOKE.VIPLevelItem_Description_set(swigCPtr, value);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.VIPLevelItem_Description_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int MinScore {
    set {
      EvdeRoCorePINVOKE.VIPLevelItem_MinScore_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.VIPLevelItem_MinScore_get(swigCPtr);
      return ret;
    } 
  }

  public VIPAbility Ability {
    set {
      // A null value is sent as a zero handle by VIPAbility.getCPtr.
      EvdeRoCorePINVOKE.VIPLevelItem_Ability_set(swigCPtr, VIPAbility.getCPtr(value));
    } 
    get {
      IntPtr cPtr = EvdeRoCorePINVOKE.VIPLevelItem_Ability_get(swigCPtr);
      // A zero pointer gives null; otherwise the VIPAbility wrapper does not own the native
      // record, so disposing it leaves this level item untouched.
      VIPAbility ret = (cPtr == IntPtr.Zero) ? null : new VIPAbility(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a new native entry, which Dispose or the finalizer frees.
  /// </summary>
  public VIPLevelItem() : this(EvdeRoCorePINVOKE.new_VIPLevelItem(), true) {
  }

  internal static HandleRef getCPtr(VIPLevelItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VIPLevelItem() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_VIPLevelItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  protected bool swigCMemOwn;
  private HandleRef swigCPtr;
}

}
