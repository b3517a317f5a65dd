/*
 * Lets managed subclasses receive the two callbacks of a native gold-slot listener. The public
 * constructor creates and owns the native object, then hands the native side delegates only for
 * the callbacks a subclass overrides. When the native side fires one, the delegate wraps the raw
 * slot pointer in a non-owning IGoldSlot, or null for a zero pointer, and calls the virtual
 * method. Dispose and the finalizer share one path, which frees the native object at most once and
 * only while this wrapper owns it.
 */
namespace EvdeRo {

    using System;
    using System.Runtime.InteropServices;

    public class IGoldSlotListener : BaseListener {
        /// <summary>
        /// Handle to this class's own native object, which is kept apart from the pointer given to
        /// the base class. It is set to zero after disposal, so later native calls receive a null
        /// pointer.
        /// </summary>
        private HandleRef swigCPtr;
    
    
    
    
    
    
        /// <summary>
        /// The base class receives the upcast pointer, which may differ from cPtr. This class
        /// therefore keeps cPtr itself for its own native calls.
        /// </summary>
        internal IGoldSlotListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IGoldSlotListener_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

    /// <summary>
    /// The new native object is owned (true), and the director must be connected here, after
    /// swigCPtr is set, because the connect call passes that handle.
    /// </summary>
    public IGoldSlotListener() : this(EvdeRoCorePINVOKE.new_IGoldSlotListener(), true) {
      SwigDirectorConnect();
    }

    /// <summary>
    /// Exact parameter lists the reflection lookup uses to find each callback's override: index 0
    /// for onQueryBaseInfoResult, index 1 for onExtractCardResult.
    /// </summary>
    private static Type[] swigMethodTypes0 = new Type[]{ typeof(IGoldSlot) };
    private static Type[] swigMethodTypes1 = new Type[]{ typeof(IGoldSlot), typeof(int) };

    /// <summary>
    /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of a
    /// managed exception being thrown.
    /// </summary>
    internal static HandleRef getCPtr(IGoldSlotListener obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IGoldSlotListener() {
      Dispose();
    }

    /// <summary>
    /// The ownership flag is cleared before the native delete and the handle is zeroed afterwards,
    /// so a second call, whether from user code or the finalizer, skips the delete. The base
    /// wrapper is disposed last.
    /// </summary>
    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_IGoldSlotListener(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    /// <summary>
    /// When a subclass overrides this method, it calls the explicit base native implementation.
    /// Calling the normal entry point would dispatch back through the director into the override
    /// and loop.
    /// </summary>
    public virtual void onQueryBaseInfoResult(IGoldSlot pGoldSlot) {
      if (SwigDerivedClassHasMethod("onQueryBaseInfoResult", swigMethodTypes0))
        EvdeRoCorePINVOKE.IGoldSlotListener_onQueryBaseInfoResultSwigExplicitIGoldSlotListener(swigCPtr, IGoldSlot.getCPtr(pGoldSlot));
      else
        EvdeRoCorePINVOKE.IGoldSlotListener_onQueryBaseInfoResult(swigCPtr, IGoldSlot.getCPtr(pGoldSlot));
    }

    public virtual void onExtractCardResult(IGoldSlot pGoldSlot, int ErrorCode) {
      EvdeRoCorePINVOKE.IGoldSlotListener_onExtractCardResult(swigCPtr, IGoldSlot.getCPtr(pGoldSlot), ErrorCode);
    }

    public delegate void SwigDelegateIGoldSlotListener_0(IntPtr pGoldSlot);
    public delegate void SwigDelegateIGoldSlotListener_1(IntPtr pGoldSlot, int ErrorCode);

    /// <summary>
    /// These fields keep the delegates reachable for as long as the native side may call them. A
    /// callback that is not overridden leaves its field null, and null is what gets passed to the
    /// connect call.
    /// </summary>
    private SwigDelegateIGoldSlotListener_0 swigDelegate0;
    private SwigDelegateIGoldSlotListener_1 swigDelegate1;

    /// <summary>
    /// Only callbacks that a derived class declares get a delegate. Native calls to the others stay
    /// on the native implementation and never cross into managed code.
    /// </summary>
    private void SwigDirectorConnect() {
      if (SwigDerivedClassHasMethod("onQueryBaseInfoResult", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateIGoldSlotListener_0(SwigDirectoronQueryBaseInfoResult);
      if (SwigDerivedClassHasMethod("onExtractCardResult", swigMethodTypes1))
        swigDelegate1 = new SwigDelegateIGoldSlotListener_1(SwigDirectoronExtractCardResult);
      EvdeRoCorePINVOKE.IGoldSlotListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
    }

    /// <summary>
    /// Finds the most-derived method with the exact signature. It returns true only when that
    /// method is declared below IGoldSlotListener, so a plain IGoldSlotListener instance yields
    /// false for both callbacks.
    /// </summary>
    private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
      System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
      bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IGoldSlotListener));
      return hasDerivedMethod;
    }

    /// <summary>
    /// The IGoldSlot wrapper is created with ownership false, so disposing it in a handler does not
    /// free the slot that the native side passed in.
    /// </summary>
    private void SwigDirectoronQueryBaseInfoResult(IntPtr pGoldSlot) {
      onQueryBaseInfoResult((pGoldSlot == IntPtr.Zero) ? null : new IGoldSlot(pGoldSlot, false));
    }

    private void SwigDirectoronExtractCardResult(IntPtr pGoldSlot, int ErrorCode) {
      onExtractCardResult((pGoldSlot == IntPtr.Zero) ? null : new IGoldSlot(pGoldSlot, false), ErrorCode);
    }

    }

}
