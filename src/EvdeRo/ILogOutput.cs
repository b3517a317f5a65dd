/*
 * Wraps a native log sink that managed subclasses can implement. Overriding either print overload
 * routes native print calls for that form, a message object or a plain string, into managed code.
 * The public constructor creates an owned native object and connects delegates only for the
 * overridden overloads. The internal constructor wraps an existing pointer and connects nothing.
 * Levels cross the boundary as int and are cast back to ELoggerLevel.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ILogOutput : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Kept as fields so the connected callbacks stay alive while native code can invoke them. Each
  /// one is null when its print overload is not overridden.
  /// </summary>
  private SwigDelegateILogOutput_0 swigDelegate0;
  private SwigDelegateILogOutput_1 swigDelegate1;

  internal ILogOutput(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public ILogOutput() : this(EvdeRoCorePINVOKE.new_ILogOutput(), true) {
    SwigDirectorConnect();
  }

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(ILogMsg), typeof(ELoggerLevel) };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(string), typeof(ELoggerLevel) };
  public delegate void SwigDelegateILogOutput_0(IntPtr pLogMsg, int Type);
  public delegate void SwigDelegateILogOutput_1(string LogString, int Type);

  internal static HandleRef getCPtr(ILogOutput obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogOutput() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ILogOutput(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Forwards to native code with the level cast to int. A null pLogMsg becomes a zero pointer.
  /// </summary>
  public virtual void print(ILogMsg pLogMsg, ELoggerLevel Type) {
    EvdeRoCorePINVOKE.ILogOutput_print__SWIG_0(swigCPtr, ILogMsg.getCPtr(pLogMsg), (int)Type);
  }

  public virtual void print(string LogString, ELoggerLevel Type) {
    EvdeRoCorePINVOKE.ILogOutput_print__SWIG_1(swigCPtr, LogString, (int)Type);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("print", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateILogOutput_0(SwigDirectorprint__SWIG_0);
    if (SwigDerivedClassHasMethod("print", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateILogOutput_1(SwigDirectorprint__SWIG_1);
    EvdeRoCorePINVOKE.ILogOutput_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  /// <summary>
  /// Returns false for a plain ILogOutput, because the declaring type is then ILogOutput itself.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ILogOutput));
    return hasDerivedMethod;
  }

  /// <summary>
  /// A zero native message reaches the override as null. Otherwise the message is wrapped without
  /// ownership, so the sink's wrapper never frees it.
  /// </summary>
  private void SwigDirectorprint__SWIG_0(IntPtr pLogMsg, int Type) {
    print((pLogMsg == IntPtr.Zero) ? null : new ILogMsg(pLogMsg, false), (ELoggerLevel)Type);
  }

  private void SwigDirectorprint__SWIG_1(string LogString, int Type) {
    print(LogString, (ELoggerLevel)Type);
  }

}

}
