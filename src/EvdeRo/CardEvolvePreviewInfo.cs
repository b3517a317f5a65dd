/*
 * A mutable record of evolve preview values whose fields live in native memory. Each property
 * setter and getter calls a matching EvdeRoCorePINVOKE accessor, so nothing is cached in managed
 * code. The public constructor creates and owns a fresh native object, while the internal
 * constructor wraps an existing pointer with or without ownership.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class CardEvolvePreviewInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CardEvolvePreviewInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CardEvolvePreviewInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CardEvolvePreviewInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_CardEvolvePreviewInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string EvolvedCardName {
    set {
      EvdeRoCorePINVOKE.CardEvolvePreviewInfo_EvolvedCardName_set(swigCPtr, value);
      // String marshalling can leave a pending native exception, and it is rethrown here so the
      // caller sees it instead of a silent success. Only the string property in this class
      // performs this check.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = EvdeRoCorePINVOKE.CardEvolvePreviewInfo_EvolvedCardName_get(swigCPtr);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// As a ushort, the level is limited to the range 0 to 65535 on the managed side.
  /// </summary>
  public ushort EvolvedLevel {
    set {
      EvdeRoCorePINVOKE.CardEvolvePreviewInfo_EvolvedLevel_set(swigCPtr, value);
    } 
    get {
      ushort ret = EvdeRoCorePINVOKE.CardEvolvePreviewInfo_EvolvedLevel_get(swigCPtr);
      return ret;
    } 
  }

  public uint EvolvedExp {
    set {
      EvdeRoCorePINVOKE.CardEvolvePreviewInfo_EvolvedExp_set(swigCPtr, value);
    } 
    get {
      uint ret = EvdeRoCorePINVOKE.CardEvolvePreviewInfo_EvolvedExp_get(swigCPtr);
      return ret;
    } 
  }

  public float EvolvedHP {
    set {
      EvdeRoCorePINVOKE.CardEvolvePreviewInfo_EvolvedHP_set(swigCPtr, value);
    } 
    get {
      float ret = EvdeRoCorePINVOKE.CardEvolvePreviewInfo_EvolvedHP_get(swigCPtr);
      return ret;
    } 
  }

  public float EvolvedAttack {
    set {
      EvdeRoCorePINVOKE.CardEvolvePreviewInfo_EvolvedAttack_set(swigCPtr, value);
    } 
    get {
      float ret = EvdeRoCorePINVOKE.CardEvolvePreviewInfo_EvolvedAttack_get(swigCPtr);
      return ret;
    } 
  }

  public uint EvolvedCost {
    set {
      EvdeRoCorePINVOKE.CardEvolvePreviewInfo_EvolvedCost_set(swigCPtr, value);
    } 
    get {
      uint ret = EvdeRoCorePINVOKE.CardEvolvePreviewInfo_EvolvedCost_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Passing true makes this wrapper the owner, so Dispose or the finalizer hands the object to
  /// delete_CardEvolvePreviewInfo.
  /// </summary>
  public CardEvolvePreviewInfo() : this(EvdeRoCorePINVOKE.new_CardEvolvePreviewInfo(), true) {
  }

}

}
