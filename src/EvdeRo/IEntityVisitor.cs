/*
 * Lets managed code visit entities through IEntityContainer.iterator by subclassing and overriding
 * onAccept. The public constructor creates an owned native visitor. It connects a callback only
 * when a subclass overrides onAccept. Native calls then arrive at SwigDirectoronAccept, which
 * wraps the pointer in a non-owning IEntity, or null for zero, and returns the override's bool.
 */
using System;
using System.Runtime.InteropServices;

namespace EvdeRo {
  public class IEntityVisitor : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal IEntityVisitor(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(IEntityVisitor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IEntityVisitor() {
      Dispose();
    }

    public virtual void Dispose() {
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            EvdeRoCorePINVOKE.delete_IEntityVisitor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public IEntityVisitor() : this(EvdeRoCorePINVOKE.new_IEntityVisitor(), true) {
      SwigDirectorConnect();
    }

    public virtual bool onAccept(IEntity pEntity) {
      bool ret = EvdeRoCorePINVOKE.IEntityVisitor_onAccept(swigCPtr, IEntity.getCPtr(pEntity));
      return ret;
    }

    public delegate bool SwigDelegateIEntityVisitor_0(IntPtr pEntity);

    /// <summary>
    /// Kept in a field so the delegate stays reachable while the native visitor holds its function
    /// pointer; it stays null when onAccept is not overridden.
    /// </summary>
    SwigDelegateIEntityVisitor_0 swigDelegate0;

    static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(IEntity) };
    private void SwigDirectorConnect() {
      if (SwigDerivedClassHasMethod("onAccept", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateIEntityVisitor_0(SwigDirectoronAccept);
      EvdeRoCorePINVOKE.IEntityVisitor_director_connect(swigCPtr, swigDelegate0);
    }

    private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
      System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
      // This is false when onAccept is declared only by IEntityVisitor itself, since IsSubclassOf
      // excludes the type itself.
      bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IEntityVisitor));
      return hasDerivedMethod;
    }

    private bool SwigDirectoronAccept(IntPtr pEntity) {
      return onAccept((pEntity == IntPtr.Zero) ? null : new IEntity(pEntity, false));
    }

  }
}
