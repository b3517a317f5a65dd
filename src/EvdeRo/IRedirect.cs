/*
 * Wraps a native redirect client. After init with a configuration container and a UDP network
 * client, redirect starts the lookup. isSucessed and the getters then expose the outcome: the
 * agent address, the local and server versions, a download URL, the server list, the recommended
 * category and zone, and extension values. Listeners are registered and unregistered by passing
 * their native pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {

  public class IRedirect : IDisposable {
    /// <summary>
    /// When true, Dispose deletes the native redirect object. The flag is cleared first, so the
    /// delete runs at most once.
    /// </summary>
    protected bool swigCMemOwn;
    private HandleRef swigCPtr;

    internal IRedirect(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IRedirect obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IRedirect() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_IRedirect(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public virtual void init(IStrKeyValueContainer pConfig, INetClient pClientUdp) {
      // Null arguments are sent as zero handles by each getCPtr.
      EvdeRoCorePINVOKE.IRedirect_init(swigCPtr, IStrKeyValueContainer.getCPtr(pConfig), INetClient.getCPtr(pClientUdp));
    }

    public virtual void clear() {
      EvdeRoCorePINVOKE.IRedirect_clear(swigCPtr);
    }

    public virtual void redirect() {
      EvdeRoCorePINVOKE.IRedirect_redirect(swigCPtr);
    }

    public virtual bool isSucessed() {
      bool ret = EvdeRoCorePINVOKE.IRedirect_isSucessed(swigCPtr);
      return ret;
    }

    public virtual SAddress getAgentAddress() {
      // The returned pointer is wrapped with no zero check, so this always yields a non-null
      // wrapper, created without ownership.
      SAddress ret = new SAddress(EvdeRoCorePINVOKE.IRedirect_getAgentAddress(swigCPtr), false);
      return ret;
    }

    public virtual CVersion getSelfVersion() {
      // Uses the same non-owning wrap as the agent address, with no zero check.
      CVersion ret = new CVersion(EvdeRoCorePINVOKE.IRedirect_getSelfVersion(swigCPtr), false);
      return ret;
    }

    public virtual CVersion getServerVersion() {
      CVersion ret = new CVersion(EvdeRoCorePINVOKE.IRedirect_getServerVersion(swigCPtr), false);
      return ret;
    }

    public virtual string getDownloadURL() {
      string ret = EvdeRoCorePINVOKE.IRedirect_getDownloadURL(swigCPtr);
      return ret;
    }

    public virtual IStrKeyValueContainer getServerList() {
      IntPtr cPtr = EvdeRoCorePINVOKE.IRedirect_getServerList(swigCPtr);
      // The container wrapper is non-owning, and null when native code returns a zero pointer.
      IStrKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IStrKeyValueContainer(cPtr, false);
      return ret;
    }

    public virtual string getRecommendServerCategory() {
      string ret = EvdeRoCorePINVOKE.IRedirect_getRecommendServerCategory(swigCPtr);
      return ret;
    }

    public virtual string getRecommendServerZone() {
      string ret = EvdeRoCorePINVOKE.IRedirect_getRecommendServerZone(swigCPtr);
      return ret;
    }

    public virtual IStrKeyValueContainer getExtension() {
      IntPtr cPtr = EvdeRoCorePINVOKE.IRedirect_getExtension(swigCPtr);
      IStrKeyValueContainer ret = (cPtr == IntPtr.Zero) ? null : new IStrKeyValueContainer(cPtr, false);
      return ret;
    }

    public virtual void registerListener(IRedirectListener pListener) {
      // Only the native pointer is passed, so the listener must stay reachable while it is
      // registered. Its finalizer deletes the native listener it owns.
      EvdeRoCorePINVOKE.IRedirect_registerListener(swigCPtr, IRedirectListener.getCPtr(pListener));
    }

    public virtual void unregisterListener(IRedirectListener pListener) {
      EvdeRoCorePINVOKE.IRedirect_unregisterListener(swigCPtr, IRedirectListener.getCPtr(pListener));
    }

  }

}
