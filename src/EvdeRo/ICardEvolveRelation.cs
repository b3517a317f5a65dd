/*
 * Describes one card evolution: the evolved card's name and the names of its stuff cards, reached
 * by index, with getStuffCardNameCount giving how many there are.
 * ICardEvolveTable.findByTargetCardName returns instances as non-owning wrappers, so disposing one
 * does not delete the native relation.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ICardEvolveRelation : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICardEvolveRelation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICardEvolveRelation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICardEvolveRelation() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ICardEvolveRelation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string getEvolvedCardName() {
    string ret = EvdeRoCorePINVOKE.ICardEvolveRelation_getEvolvedCardName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Index goes to native code unchecked; this wrapper does no range test against
  /// getStuffCardNameCount.
  /// </summary>
  public virtual string getStuffCardName(int Index) {
    string ret = EvdeRoCorePINVOKE.ICardEvolveRelation_getStuffCardName(swigCPtr, Index);
    return ret;
  }

  public virtual int getStuffCardNameCount() {
    int ret = EvdeRoCorePINVOKE.ICardEvolveRelation_getStuffCardNameCount(swigCPtr);
    return ret;
  }

  public virtual bool hasStuffCardName(string CardName) {
    bool ret = EvdeRoCorePINVOKE.ICardEvolveRelation_hasStuffCardName(swigCPtr, CardName);
    // The pending-exception check follows the native call, so an error raised there replaces ret
    // with a thrown managed exception.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
