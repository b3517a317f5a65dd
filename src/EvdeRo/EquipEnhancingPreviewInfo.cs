/*
 * Enhancement preview values kept in a native object: level and experience as unsigned ints, the
 * base ability value as a float, and consumed coin as a signed int. Every property access is a
 * native call, and nothing is cached.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class EquipEnhancingPreviewInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer; cMemoryOwn decides whether Dispose deletes it or only clears the
  /// handle.
  /// </summary>
  internal EquipEnhancingPreviewInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EquipEnhancingPreviewInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EquipEnhancingPreviewInfo() {
    Dispose();
  }

  /// <summary>
  /// Runs from user code or from the finalizer. After an explicit call, GC.SuppressFinalize keeps
  /// the finalizer from running it again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_EquipEnhancingPreviewInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint EnhancedLevel {
    set {
      EvdeRoCorePINVOKE.EquipEnhancingPreviewInfo_EnhancedLevel_set(swigCPtr, value);
    } 
    get {
      uint ret = EvdeRoCorePINVOKE.EquipEnhancingPreviewInfo_EnhancedLevel_get(swigCPtr);
      return ret;
    } 
  }

  public uint EnhancedExp {
    set {
      EvdeRoCorePINVOKE.EquipEnhancingPreviewInfo_EnhancedExp_set(swigCPtr, value);
    } 
    get {
      uint ret = EvdeRoCorePINVOKE.EquipEnhancingPreviewInfo_EnhancedExp_get(swigCPtr);
      return ret;
    } 
  }

  public float EnhancedBaseAbilityValue {
    set {
      EvdeRoCorePINVOKE.EquipEnhancingPreviewInfo_EnhancedBaseAbilityValue_set(swigCPtr, value);
    } 
    get {
      float ret = EvdeRoCorePINVOKE.EquipEnhancingPreviewInfo_EnhancedBaseAbilityValue_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Signed, unlike the other numeric fields here, so negative coin amounts pass through unchanged.
  /// </summary>
  public int ConsumedCoin {
    set {
      EvdeRoCorePINVOKE.EquipEnhancingPreviewInfo_ConsumedCoin_set(swigCPtr, value);
    } 
    get {
      int ret = EvdeRoCorePINVOKE.EquipEnhancingPreviewInfo_ConsumedCoin_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a new native object, which is released through
  /// delete_EquipEnhancingPreviewInfo.
  /// </summary>
  public EquipEnhancingPreviewInfo() : this(EvdeRoCorePINVOKE.new_EquipEnhancingPreviewInfo(), true) {
  }

}

}
