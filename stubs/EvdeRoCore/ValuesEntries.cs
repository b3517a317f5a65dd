// Replacement of the absent native library EvdeRoCore: entries of the value containers and their manager.
namespace EvdeRo {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {

  static Values V(HandleRef h) { return Ptr.To<Values>(h); }
  static string K(int key) { return key.ToString(); }

  public static int IStrKeyValueContainer_getInt(HandleRef self, string key) { return V(self).Int(key); }
  public static uint IStrKeyValueContainer_getUInt(HandleRef self, string key) { return (uint)(long)V(self).Num(key); }
  public static short IStrKeyValueContainer_getShort(HandleRef self, string key) { return (short)V(self).Num(key); }
  public static ushort IStrKeyValueContainer_getUShort(HandleRef self, string key) { return (ushort)V(self).Num(key); }
  public static float IStrKeyValueContainer_getFloat(HandleRef self, string key) { return (float)V(self).Num(key); }
  public static double IStrKeyValueContainer_getDouble(HandleRef self, string key) { return V(self).Num(key); }
  public static bool IStrKeyValueContainer_getBool(HandleRef self, string key) { return V(self).Bool(key); }
  public static string IStrKeyValueContainer_getString(HandleRef self, string key) { return V(self).Str(key); }
  public static void IStrKeyValueContainer_setInt(HandleRef self, string key, int value) { V(self).Set(key, value); }
  public static void IStrKeyValueContainer_setUInt(HandleRef self, string key, uint value) { V(self).Set(key, value); }
  public static void IStrKeyValueContainer_setShort(HandleRef self, string key, short value) { V(self).Set(key, value); }
  public static void IStrKeyValueContainer_setUShort(HandleRef self, string key, ushort value) { V(self).Set(key, value); }
  public static void IStrKeyValueContainer_setFloat(HandleRef self, string key, float value) { V(self).Set(key, value); }
  public static void IStrKeyValueContainer_setDouble(HandleRef self, string key, double value) { V(self).Set(key, value); }
  public static void IStrKeyValueContainer_setBool(HandleRef self, string key, bool value) { V(self).Set(key, value); }
  public static void IStrKeyValueContainer_setString(HandleRef self, string key, string value) { V(self).Set(key, value); }
  public static IntPtr IStrKeyValueContainer_getStrContainer(HandleRef self, string key) { return Ptr.Of(V(self).Sub(key)); }
  public static IntPtr IStrKeyValueContainer_findStrContainer(HandleRef self, string key) { return Ptr.Of(V(self).Sub(key)); }
  public static IntPtr IStrKeyValueContainer_getIntContainer(HandleRef self, string key) { return Ptr.Of(V(self).Sub(key)); }
  public static void IStrKeyValueContainer_setStrContainer(HandleRef self, string key, HandleRef value) { SetCopy(V(self), key, value); }
  public static void IStrKeyValueContainer_setIntContainer(HandleRef self, string key, HandleRef value) { SetCopy(V(self), key, value); }
  public static int IStrKeyValueContainer_getCount(HandleRef self) { return V(self).Count; }
  public static bool IStrKeyValueContainer_isEmpty(HandleRef self) { return V(self).Count == 0; }
  public static void IStrKeyValueContainer_clear(HandleRef self) { V(self).Clear(); }
  public static void IStrKeyValueContainer_remove(HandleRef self, string key) { V(self).Remove(key); }
  public static void IStrKeyValueContainer_copy(HandleRef self, HandleRef other) { V(self).CopyFrom(V(other), true); }
  public static string IStrKeyValueContainer_toString(HandleRef self) { return V(self).ToJson(); }
  public static bool IStrKeyValueContainer_iterator(HandleRef self, HandleRef visitor) { return Ptr.To<ContainerVisitor>(visitor).Visit(V(self), false); }

  public static int IIntKeyValueContainer_getInt(HandleRef self, int key) { return V(self).Int(K(key)); }
  public static uint IIntKeyValueContainer_getUInt(HandleRef self, int key) { return (uint)(long)V(self).Num(K(key)); }
  public static short IIntKeyValueContainer_getShort(HandleRef self, int key) { return (short)V(self).Num(K(key)); }
  public static ushort IIntKeyValueContainer_getUShort(HandleRef self, int key) { return (ushort)V(self).Num(K(key)); }
  public static float IIntKeyValueContainer_getFloat(HandleRef self, int key) { return (float)V(self).Num(K(key)); }
  public static double IIntKeyValueContainer_getDouble(HandleRef self, int key) { return V(self).Num(K(key)); }
  public static bool IIntKeyValueContainer_getBool(HandleRef self, int key) { return V(self).Bool(K(key)); }
  public static string IIntKeyValueContainer_getString(HandleRef self, int key) { return V(self).Str(K(key)); }
  public static void IIntKeyValueContainer_setInt(HandleRef self, int key, int value) { V(self).Set(K(key), value); }
  public static void IIntKeyValueContainer_setUInt(HandleRef self, int key, uint value) { V(self).Set(K(key), value); }
  public static void IIntKeyValueContainer_setShort(HandleRef self, int key, short value) { V(self).Set(K(key), value); }
  public static void IIntKeyValueContainer_setUShort(HandleRef self, int key, ushort value) { V(self).Set(K(key), value); }
  public static void IIntKeyValueContainer_setFloat(HandleRef self, int key, float value) { V(self).Set(K(key), value); }
  public static void IIntKeyValueContainer_setDouble(HandleRef self, int key, double value) { V(self).Set(K(key), value); }
  public static void IIntKeyValueContainer_setBool(HandleRef self, int key, bool value) { V(self).Set(K(key), value); }
  public static void IIntKeyValueContainer_setString(HandleRef self, int key, string value) { V(self).Set(K(key), value); }
  public static IntPtr IIntKeyValueContainer_getStrContainer(HandleRef self, int key) { return Ptr.Of(V(self).Sub(K(key))); }
  public static IntPtr IIntKeyValueContainer_getIntContainer(HandleRef self, int key) { return Ptr.Of(V(self).Sub(K(key))); }
  public static void IIntKeyValueContainer_setStrContainer(HandleRef self, int key, HandleRef value) { SetCopy(V(self), K(key), value); }
  public static void IIntKeyValueContainer_setIntContainer(HandleRef self, int key, HandleRef value) { SetCopy(V(self), K(key), value); }
  public static int IIntKeyValueContainer_getCount(HandleRef self) { return V(self).Count; }
  public static bool IIntKeyValueContainer_isEmpty(HandleRef self) { return V(self).Count == 0; }
  public static void IIntKeyValueContainer_clear(HandleRef self) { V(self).Clear(); }
  public static void IIntKeyValueContainer_remove(HandleRef self, int key) { V(self).Remove(K(key)); }
  public static void IIntKeyValueContainer_copy(HandleRef self, HandleRef other) { V(self).CopyFrom(V(other), true); }
  public static string IIntKeyValueContainer_toString(HandleRef self) { return V(self).ToJson(); }
  public static bool IIntKeyValueContainer_iterator(HandleRef self, HandleRef visitor) { return Ptr.To<ContainerVisitor>(visitor).Visit(V(self), true); }

  // A container set into another is copied, as the core keeps its own nested stores.
  static void SetCopy(Values target, string key, HandleRef value) {
    Values v = new Values();
    if (V(value) != null) v.CopyFrom(V(value), false);
    target.Set(key, v);
  }

  public static IntPtr IValueContainerManager_createStrKeyContainer(HandleRef self) { return Ptr.Of(new Values()); }
  public static IntPtr IValueContainerManager_createIntKeyContainer(HandleRef self) { return Ptr.Of(new Values()); }
  public static void IValueContainerManager_destroyStrKeyContainer(HandleRef self, HandleRef container) { Ptr.Free(container); }
  public static void IValueContainerManager_destroyIntKeyContainer(HandleRef self, HandleRef container) { Ptr.Free(container); }

  public static void IStrKeyValueContainer_registerListener(HandleRef self, string key, HandleRef listener) {
    List<ContainerListener> ls;
    if (!V(self).Listeners.TryGetValue(key, out ls)) V(self).Listeners[key] = ls = new List<ContainerListener>();
    ContainerListener l = Ptr.To<ContainerListener>(listener);
    if (l != null && !ls.Contains(l)) ls.Add(l);
  }

  public static void IStrKeyValueContainer_unregisterListener(HandleRef self, string key, HandleRef listener) {
    List<ContainerListener> ls;
    if (V(self).Listeners.TryGetValue(key, out ls)) ls.Remove(Ptr.To<ContainerListener>(listener));
  }

  public static IntPtr new_IStrKeyValueContainerListener() { return Ptr.Of(new ContainerListener()); }
  public static void IStrKeyValueContainerListener_director_connect(HandleRef self, params Delegate[] delegates) { Ptr.To<ContainerListener>(self).Delegates = delegates; }
  public static void delete_IStrKeyValueContainerListener(HandleRef self) { Ptr.Free(self); }

  // The pair a container listener gets: its key and the new value.
  static KeyValue KV(HandleRef h) { return Ptr.To<KeyValue>(h); }
  public static string SStrKeyValuePairInt_Key_get(HandleRef self) { return KV(self).Key; }
  public static string SStrKeyValuePairUInt_Key_get(HandleRef self) { return KV(self).Key; }
  public static string SStrKeyValuePairShort_Key_get(HandleRef self) { return KV(self).Key; }
  public static string SStrKeyValuePairUShort_Key_get(HandleRef self) { return KV(self).Key; }
  public static string SStrKeyValuePairFloat_Key_get(HandleRef self) { return KV(self).Key; }
  public static string SStrKeyValuePairDouble_Key_get(HandleRef self) { return KV(self).Key; }
  public static string SStrKeyValuePairBool_Key_get(HandleRef self) { return KV(self).Key; }
  public static string SStrKeyValuePairString_Key_get(HandleRef self) { return KV(self).Key; }
  public static int SStrKeyValuePairInt_Value_get(HandleRef self) { return (int)KV(self).Value; }
  public static uint SStrKeyValuePairUInt_Value_get(HandleRef self) { return (uint)KV(self).Value; }
  public static short SStrKeyValuePairShort_Value_get(HandleRef self) { return (short)KV(self).Value; }
  public static ushort SStrKeyValuePairUShort_Value_get(HandleRef self) { return (ushort)KV(self).Value; }
  public static float SStrKeyValuePairFloat_Value_get(HandleRef self) { return (float)KV(self).Value; }
  public static double SStrKeyValuePairDouble_Value_get(HandleRef self) { return (double)KV(self).Value; }
  public static bool SStrKeyValuePairBool_Value_get(HandleRef self) { return (bool)KV(self).Value; }
  public static string SStrKeyValuePairString_Value_get(HandleRef self) { return (string)KV(self).Value; }

  public static void IStrKeyValueContainerVisitor_director_connect(HandleRef self, params Delegate[] delegates) { Ptr.To<ContainerVisitor>(self).Delegates = delegates; }
  public static void IIntKeyValueContainerVisitor_director_connect(HandleRef self, params Delegate[] delegates) { Ptr.To<ContainerVisitor>(self).Delegates = delegates; }
  public static IntPtr new_IStrKeyValueContainerVisitor() { return Ptr.Of(new ContainerVisitor()); }
  public static IntPtr new_IIntKeyValueContainerVisitor() { return Ptr.Of(new ContainerVisitor()); }
  public static void delete_IStrKeyValueContainerVisitor(HandleRef self) { Ptr.Free(self); }
  public static void delete_IIntKeyValueContainerVisitor(HandleRef self) { Ptr.Free(self); }
}

}
