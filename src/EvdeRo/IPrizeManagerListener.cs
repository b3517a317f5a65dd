/*
 * Lets .NET code receive prize-taking results from native code. The public constructor creates and
 * owns a native listener. It then checks by reflection whether a subclass overrides onTakePrize or
 * onTakeAllPrizes and connects a delegate for each one it finds. Native events arrive through the
 * private forwarding methods, which wrap the pointers without ownership and call the virtual
 * methods.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {

  public class IPrizeManagerListener : BaseListener {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base class gets the pointer converted to the base native type, while this class keeps
    /// the derived pointer for its own native calls.
    /// </summary>
    internal IPrizeManagerListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IPrizeManagerListener_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public IPrizeManagerListener() : this(EvdeRoCorePINVOKE.new_IPrizeManagerListener(), true) {
      SwigDirectorConnect();
    }

    public delegate void SwigDelegateIPrizeManagerListener_0(IntPtr pPrizeManager, int ErrorCode, IntPtr pPrizeId);
    public delegate void SwigDelegateIPrizeManagerListener_1(IntPtr pPrizeManager, int ErrorCode);

    /// <summary>
    /// These must match the parameter lists of onTakePrize and onTakeAllPrizes exactly, or the
    /// reflection lookup finds no method.
    /// </summary>
    private static Type[] swigMethodTypes0 = new Type[] { typeof(IPrizeManager), typeof(int), typeof(IUniqueId) };
    private static Type[] swigMethodTypes1 = new Type[] { typeof(IPrizeManager), typeof(int) };
    internal static HandleRef getCPtr(IPrizeManagerListener obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IPrizeManagerListener() {
      Dispose();
    }

    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // swigCMemOwn is inherited and is cleared before the native delete, so ownership is no
          // longer signalled when base.Dispose runs.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_IPrizeManagerListener(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public virtual void onTakePrize(IPrizeManager pPrizeManager, int ErrorCode, IUniqueId pPrizeId) {
      // On this class the call forwards to the native implementation. Events raised from native
      // code reach an override through the forwarding methods instead.
      EvdeRoCorePINVOKE.IPrizeManagerListener_onTakePrize(swigCPtr, IPrizeManager.getCPtr(pPrizeManager), ErrorCode, IUniqueId.getCPtr(pPrizeId));
    }

    public virtual void onTakeAllPrizes(IPrizeManager pPrizeManager, int ErrorCode) {
      EvdeRoCorePINVOKE.IPrizeManagerListener_onTakeAllPrizes(swigCPtr, IPrizeManager.getCPtr(pPrizeManager), ErrorCode);
    }

    private void SwigDirectorConnect() {
      // An event that is not overridden keeps a null delegate, and that null is what native code
      // receives for it.
      if (SwigDerivedClassHasMethod("onTakePrize", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateIPrizeManagerListener_0(SwigDirectoronTakePrize);
      if (SwigDerivedClassHasMethod("onTakeAllPrizes", swigMethodTypes1))
        swigDelegate1 = new SwigDelegateIPrizeManagerListener_1(SwigDirectoronTakeAllPrizes);
      EvdeRoCorePINVOKE.IPrizeManagerListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
    }

    private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
      System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
      // True only when the most derived declaration sits in a subclass. The declaration in this
      // class itself yields false.
      bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IPrizeManagerListener));
      return hasDerivedMethod;
    }

    private void SwigDirectoronTakePrize(IntPtr pPrizeManager, int ErrorCode, IntPtr pPrizeId) {
      // A zero prize id becomes null, and the error code passes through unchanged.
      onTakePrize((pPrizeManager == IntPtr.Zero) ? null : new IPrizeManager(pPrizeManager, false), ErrorCode, (pPrizeId == IntPtr.Zero) ? null : new IUniqueId(pPrizeId, false));
    }

    private void SwigDirectoronTakeAllPrizes(IntPtr pPrizeManager, int ErrorCode) {
      onTakeAllPrizes((pPrizeManager == IntPtr.Zero) ? null : new IPrizeManager(pPrizeManager, false), ErrorCode);
    }

    /// <summary>
    /// The delegates are held in fields so they stay reachable while this listener lives, since
    /// native code keeps only function pointers to them.
    /// </summary>
    private SwigDelegateIPrizeManagerListener_0 swigDelegate0;
    private SwigDelegateIPrizeManagerListener_1 swigDelegate1;
  }

}
