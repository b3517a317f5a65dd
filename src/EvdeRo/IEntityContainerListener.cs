/*
 * Lets managed code receive entity add, remove and init events from a native container by
 * subclassing and overriding the three virtual handlers. The public constructor creates an owned
 * native listener and then connects callbacks. Reflection finds which handlers a subclass
 * overrides, a delegate is built for each of those, and all three slots are handed to the native
 * side, with null for any that are not overridden. Native events enter through the private
 * SwigDirector methods, which wrap the raw pointers in non-owning wrappers and call the virtual
 * handler.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {
  public class IEntityContainerListener : BaseListener {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the upcast pointer, while this class keeps cPtr for its own handler and
    /// connection calls.
    /// </summary>
    internal IEntityContainerListener(IntPtr cPtr, bool cMemoryOwn) : base(EvdeRoCorePINVOKE.IEntityContainerListener_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IEntityContainerListener obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IEntityContainerListener() {
      Dispose();
    }

    /// <summary>
    /// Ownership is cleared before delete_IEntityContainerListener, so an explicit Dispose followed
    /// by another call never deletes twice.
    /// </summary>
    public override void Dispose() {
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_IEntityContainerListener(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    /// <summary>
    /// Passing true makes this wrapper own the new native listener; SwigDirectorConnect runs in the
    /// body because it needs swigCPtr, which the chained constructor has already set.
    /// </summary>
    public IEntityContainerListener() : this(EvdeRoCorePINVOKE.new_IEntityContainerListener(), true) {
      SwigDirectorConnect();
    }

    public virtual void onAfterAddEntity(IEntityContainer pContainer, IEntity Entity) {
      // When a subclass overrides this handler, a base call from that override must use the
      // explicit base entry, since the plain virtual entry would dispatch back through the
      // connected delegate into the override again.
      if (SwigDerivedClassHasMethod("onAfterAddEntity", swigMethodTypes0)) EvdeRoCorePINVOKE.IEntityContainerListener_onAfterAddEntitySwigExplicitIEntityContainerListener(swigCPtr, IEntityContainer.getCPtr(pContainer), IEntity.getCPtr(Entity)); else EvdeRoCorePINVOKE.IEntityContainerListener_onAfterAddEntity(swigCPtr, IEntityContainer.getCPtr(pContainer), IEntity.getCPtr(Entity));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void onBeforeRemoveEntity(IEntityContainer pContainer, IEntity Entity) {
      if (SwigDerivedClassHasMethod("onBeforeRemoveEntity", swigMethodTypes1)) EvdeRoCorePINVOKE.IEntityContainerListener_onBeforeRemoveEntitySwigExplicitIEntityContainerListener(swigCPtr, IEntityContainer.getCPtr(pContainer), IEntity.getCPtr(Entity)); else EvdeRoCorePINVOKE.IEntityContainerListener_onBeforeRemoveEntity(swigCPtr, IEntityContainer.getCPtr(pContainer), IEntity.getCPtr(Entity));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void onAfterInitEntity(IEntityContainer pContainer, IEntity Entity) {
      if (SwigDerivedClassHasMethod("onAfterInitEntity", swigMethodTypes2)) EvdeRoCorePINVOKE.IEntityContainerListener_onAfterInitEntitySwigExplicitIEntityContainerListener(swigCPtr, IEntityContainer.getCPtr(pContainer), IEntity.getCPtr(Entity)); else EvdeRoCorePINVOKE.IEntityContainerListener_onAfterInitEntity(swigCPtr, IEntityContainer.getCPtr(pContainer), IEntity.getCPtr(Entity));
      if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The three delegate types share one signature; raw native pointers arrive here and are
    /// wrapped by the SwigDirector methods.
    /// </summary>
    public delegate void SwigDelegateIEntityContainerListener_0(IntPtr pContainer, IntPtr Entity);
    public delegate void SwigDelegateIEntityContainerListener_1(IntPtr pContainer, IntPtr Entity);
    public delegate void SwigDelegateIEntityContainerListener_2(IntPtr pContainer, IntPtr Entity);

    /// <summary>
    /// Held in fields so the delegates stay reachable as long as this wrapper lives; the native
    /// side keeps only function pointers, which the garbage collector does not track.
    /// </summary>
    SwigDelegateIEntityContainerListener_0 swigDelegate0;
    SwigDelegateIEntityContainerListener_1 swigDelegate1;
    SwigDelegateIEntityContainerListener_2 swigDelegate2;

    /// <summary>
    /// Parameter types used to find the exact handler overload by reflection; the three arrays hold
    /// the same types but each is paired with one handler name.
    /// </summary>
    static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(IEntityContainer), typeof(IEntity) };
    static System.Type[] swigMethodTypes1 = new System.Type[] { typeof(IEntityContainer), typeof(IEntity) };
    static System.Type[] swigMethodTypes2 = new System.Type[] { typeof(IEntityContainer), typeof(IEntity) };
    private void SwigDirectorConnect() {
      if (SwigDerivedClassHasMethod("onAfterAddEntity", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateIEntityContainerListener_0(SwigDirectoronAfterAddEntity);
      if (SwigDerivedClassHasMethod("onBeforeRemoveEntity", swigMethodTypes1))
        swigDelegate1 = new SwigDelegateIEntityContainerListener_1(SwigDirectoronBeforeRemoveEntity);
      if (SwigDerivedClassHasMethod("onAfterInitEntity", swigMethodTypes2))
        swigDelegate2 = new SwigDelegateIEntityContainerListener_2(SwigDirectoronAfterInitEntity);
      // Example: a subclass overriding only onBeforeRemoveEntity sets swigDelegate1 while
      // swigDelegate0 and swigDelegate2 stay null, and all three go to the native side in that
      // order.
      EvdeRoCorePINVOKE.IEntityContainerListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
    }

    private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
      System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
      // IsSubclassOf is false for IEntityContainerListener itself, so this is true only when a
      // derived class declares the method, as an override does.
      bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IEntityContainerListener));
      return hasDerivedMethod;
    }

    private void SwigDirectoronAfterAddEntity(IntPtr pContainer, IntPtr Entity) {
      // Both wrappers are built with ownership false, so disposing them inside a handler skips
      // their delete calls on the native objects.
      onAfterAddEntity((pContainer == IntPtr.Zero) ? null : new IEntityContainer(pContainer, false), new IEntity(Entity, false));
    }

    private void SwigDirectoronBeforeRemoveEntity(IntPtr pContainer, IntPtr Entity) {
      onBeforeRemoveEntity((pContainer == IntPtr.Zero) ? null : new IEntityContainer(pContainer, false), new IEntity(Entity, false));
    }

    private void SwigDirectoronAfterInitEntity(IntPtr pContainer, IntPtr Entity) {
      onAfterInitEntity((pContainer == IntPtr.Zero) ? null : new IEntityContainer(pContainer, false), new IEntity(Entity, false));
    }

  }
}
