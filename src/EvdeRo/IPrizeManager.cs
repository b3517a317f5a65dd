/*
 * Wraps the native prize manager. Prize data is loaded from a file, a string or a memory block.
 * Afterwards a single prize or all prizes are taken, with results returned as integers and also
 * reported to registered listeners. Prize lookups return non-owning wrappers, or null when native
 * code returns a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {

  public class IPrizeManager : IDisposable {
    /// <summary>
    /// When true, Dispose deletes the native manager. The flag is cleared first, so the delete runs
    /// at most once.
    /// </summary>
    protected bool swigCMemOwn;
    private HandleRef swigCPtr;

    internal IPrizeManager(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IPrizeManager obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IPrizeManager() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_IPrizeManager(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public virtual int takePrize(IUniqueId pPrizeId) {
      // A null prize id is sent as a zero handle. The integer result comes straight from native
      // code.
      int ret = EvdeRoCorePINVOKE.IPrizeManager_takePrize(swigCPtr, IUniqueId.getCPtr(pPrizeId));
      return ret;
    }

    public virtual int takeAllPrizes() {
      int ret = EvdeRoCorePINVOKE.IPrizeManager_takeAllPrizes(swigCPtr);
      return ret;
    }

    public virtual Prize getPrize(int Tag, PrizeType Type) {
      // The enum is passed as its integer value because the native entry point takes an int.
      IntPtr cPtr = EvdeRoCorePINVOKE.IPrizeManager_getPrize(swigCPtr, Tag, (int)Type);
      Prize ret = (cPtr == IntPtr.Zero) ? null : new Prize(cPtr, false);
      return ret;
    }

    public virtual void loadFromFile(string FileName) {
      EvdeRoCorePINVOKE.IPrizeManager_loadFromFile(swigCPtr, FileName);
      // A native error recorded while loading is rethrown here as a .NET exception.
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void loadFromStr(string Str) {
      EvdeRoCorePINVOKE.IPrizeManager_loadFromStr(swigCPtr, Str);
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void loadFromBuffer(IntPtr Buffer, int BufferSize) {
      // Unlike the string loaders, no pending native error is checked after this call.
      EvdeRoCorePINVOKE.IPrizeManager_loadFromBuffer(swigCPtr, Buffer, BufferSize);
    }

    public virtual void registerListener(IPrizeManagerListener pListener) {
      // Only the native pointer is passed, so keep the listener reachable while it is registered.
      // Its finalizer deletes the native listener it owns.
      EvdeRoCorePINVOKE.IPrizeManager_registerListener(swigCPtr, IPrizeManagerListener.getCPtr(pListener));
    }

    public virtual void unregisterListener(IPrizeManagerListener pListener) {
      EvdeRoCorePINVOKE.IPrizeManager_unregisterListener(swigCPtr, IPrizeManagerListener.getCPtr(pListener));
    }

  }

}
