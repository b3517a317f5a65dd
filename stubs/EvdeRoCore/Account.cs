// Replacement of the absent native library EvdeRoCore: the account, its remembered login and its listeners.
namespace EvdeRo.Native {

using System.Collections.Generic;

/// <summary>The account. Core.Awake sets the pre-account, pre-password and pre-server read from Account.txt.</summary>
public partial class Account {
  public string PreAccount = "", PrePassword = "", PreServer = "";
  public readonly List<Director> Listeners = new List<Director>();
}

}

namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  static Account Acc(HandleRef self) { return Ptr.To<Account>(self); }

  public static void IAccount_setPreAccount(HandleRef self, string value) { Acc(self).PreAccount = value ?? ""; }
  public static void IAccount_setPrePassword(HandleRef self, string value) { Acc(self).PrePassword = value ?? ""; }
  public static void IAccount_setPreServer(HandleRef self, string value) { Acc(self).PreServer = value ?? ""; }
  public static string IAccount_getPreAccount(HandleRef self) { return Acc(self).PreAccount; }
  public static string IAccount_getPrePassword(HandleRef self) { return Acc(self).PrePassword; }
  public static string IAccount_getPreServer(HandleRef self) { return Acc(self).PreServer; }

  public static void IAccount_registerListener(HandleRef self, HandleRef listener) {
    Director d = Ptr.To<Director>(listener);
    if (d != null && !Acc(self).Listeners.Contains(d)) Acc(self).Listeners.Add(d);
  }

  public static void IAccount_unregisterListener(HandleRef self, HandleRef listener) { Acc(self).Listeners.Remove(Ptr.To<Director>(listener)); }

  public static IntPtr new_IAccountListener() { return Ptr.Of(new Director()); }
  public static IntPtr IAccountListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IAccountListener_director_connect(HandleRef self, params Delegate[] delegates) { Ptr.To<Director>(self).Delegates = delegates; }
  public static void delete_IAccountListener(HandleRef self) { Ptr.Free(self); }
}

}
