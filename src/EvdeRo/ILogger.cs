/*
 * Wraps a native logger and forwards each call to its native counterpart, holding only the pointer
 * and the ownership flag. Messages go in as ILogMsg objects or as plain strings. The overloads
 * make the level and output-flag arguments optional, and enums are passed as int. Sinks are
 * registered per ELogOutputType, which lets an ILogOutput subclass receive messages. With no
 * public constructor, instances only wrap existing native pointers.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class ILogger : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The only constructor. The caller's cMemoryOwn decides whether Dispose deletes the native
  /// logger.
  /// </summary>
  internal ILogger(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ILogger obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogger() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_ILogger(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void setEnable(bool bEnable) {
    EvdeRoCorePINVOKE.ILogger_setEnable(swigCPtr, bEnable);
  }

  public virtual bool isEnable() {
    bool ret = EvdeRoCorePINVOKE.ILogger_isEnable(swigCPtr);
    return ret;
  }

  public virtual void init() {
    EvdeRoCorePINVOKE.ILogger_init(swigCPtr);
  }

  public virtual void clear() {
    EvdeRoCorePINVOKE.ILogger_clear(swigCPtr);
  }

  public virtual void run() {
    EvdeRoCorePINVOKE.ILogger_run(swigCPtr);
  }

  /// <summary>
  /// Each shorter overload calls its own native entry point, so the level or flags used when an
  /// argument is omitted are decided natively.
  /// </summary>
  public virtual void logEvent(ILogMsg pLogMsg, ELoggerLevel Type, uint OutputFlag) {
    EvdeRoCorePINVOKE.ILogger_logEvent__SWIG_0(swigCPtr, ILogMsg.getCPtr(pLogMsg), (int)Type, OutputFlag);
  }

  public virtual void logEvent(ILogMsg pLogMsg, ELoggerLevel Type) {
    EvdeRoCorePINVOKE.ILogger_logEvent__SWIG_1(swigCPtr, ILogMsg.getCPtr(pLogMsg), (int)Type);
  }

  public virtual void logEvent(ILogMsg pLogMsg) {
    EvdeRoCorePINVOKE.ILogger_logEvent__SWIG_2(swigCPtr, ILogMsg.getCPtr(pLogMsg));
  }

  public virtual void logEvent(string LogString, ELoggerLevel Type, uint OutputFlag) {
    EvdeRoCorePINVOKE.ILogger_logEvent__SWIG_3(swigCPtr, LogString, (int)Type, OutputFlag);
  }

  public virtual void logEvent(string LogString, ELoggerLevel Type) {
    EvdeRoCorePINVOKE.ILogger_logEvent__SWIG_4(swigCPtr, LogString, (int)Type);
  }

  public virtual void logEvent(string LogString) {
    EvdeRoCorePINVOKE.ILogger_logEvent__SWIG_5(swigCPtr, LogString);
  }

  /// <summary>
  /// Only the format string is forwarded, and no extra arguments accompany it.
  /// </summary>
  public virtual void logEventEx(ELoggerLevel Type, uint OutputFlag, string pFormat) {
    EvdeRoCorePINVOKE.ILogger_logEventEx(swigCPtr, (int)Type, OutputFlag, pFormat);
  }

  /// <summary>
  /// Only the native pointer is passed. If pOutput becomes unreachable, its finalizer deletes the
  /// native sink it owns and releases its callback delegates, so keep a managed reference for as
  /// long as native code may use it.
  /// </summary>
  public virtual void registerLogOutput(ELogOutputType Type, ILogOutput pOutput) {
    EvdeRoCorePINVOKE.ILogger_registerLogOutput(swigCPtr, (int)Type, ILogOutput.getCPtr(pOutput));
  }

  public virtual void unregisterLogOutput(ELogOutputType Type) {
    EvdeRoCorePINVOKE.ILogger_unregisterLogOutput(swigCPtr, (int)Type);
  }

}

}
