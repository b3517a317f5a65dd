// Replacement of the absent native library EvdeRoCore: the account, its remembered login, its session and its listeners.
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;

/// <summary>
/// The account. Core.Awake sets the pre-account, pre-password and pre-server read from Account.txt. login opens the
/// game server's connection on a later run() (onAccountBeginLogin) and is checked on the run after that (success,
/// then the player is made, or fail); a session id (UC sid, 91 session) signs in a platform account instead.
/// Listener slots: 0 begin login, 1 success, 2 fail, 3 logout, 4 regist fail, 5 network disconnect, 6 platform query done.
/// </summary>
public partial class Account {
  public string PreAccount = "", PrePassword = "", PreServer = "";
  public readonly List<Director> Listeners = new List<Director>();
  public string Name = "", Password = "", ServerName = "";
  public int UserId;

  void Raise(int slot, params object[] args) {
    object[] all = new object[args.Length + 1];
    all[0] = Ptr.Of(this);
    args.CopyTo(all, 1);
    Director.RaiseAll(Listeners, slot, all);
  }

  public void Login(string account, string password, string session, string server) {
    Server s = Core.Instance.Server;
    s.Request(() => 0, connected => {
      Raise(0, IntPtr.Zero);
      s.Request(() => string.IsNullOrEmpty(session) ? s.Login(account, password) : s.PlatformLogin(session, account), a => {
        Core.Instance.Logger.Log(a == null ? "Login of " + account + " failed." : "Login of " + account + ": user " + a.UserId + ".", a == null ? 1 : 0);
        if (a == null) {
          Raise(2, IntPtr.Zero);
          return;
        }
        Name = a.Name;
        Password = password;
        ServerName = server;
        UserId = a.UserId;
        Raise(1, IntPtr.Zero);
        Core.Instance.Players.Create(s.Player(a));
      });
    });
  }

  /// <summary>A registered account goes on to log in; a taken one answers onAccountRegistFail with the server's code.</summary>
  public void Regist(string account, string password, string server) {
    Server s = Core.Instance.Server;
    s.Request(() => s.Regist(account, password), code => {
      if (code != 0) Raise(4, code);
      else Login(account, password, "", server);
    });
  }

  /// <summary>Finds or creates the platform account of a UC sid; it becomes the pre-account the login panel shows.</summary>
  public void QueryPlatform(string sid) {
    Server s = Core.Instance.Server;
    s.Request(() => s.Platform(sid), a => {
      PreAccount = a.Name;
      Raise(6);
    });
  }

  public void Logout() {
    Drop();
    Core.Instance.Server.Request(() => 0, r => Raise(3, IntPtr.Zero));
  }

  /// <summary>Ends the session: no user, no player.</summary>
  public void Drop() {
    Name = Password = ServerName = "";
    UserId = 0;
    Core.Instance.Players.Reset();
  }

  public void Disconnected() {
    Drop();
    Raise(5, IntPtr.Zero);
  }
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
  public static string IAccount_getAccount(HandleRef self) { return Acc(self).Name; }
  public static string IAccount_getPassword(HandleRef self) { return Acc(self).Password; }
  public static string IAccount_getServerName(HandleRef self) { return Acc(self).ServerName; }
  public static int IAccount_getUserId(HandleRef self) { return Acc(self).UserId; }
  public static void IAccount_login(HandleRef self, string account, string password, string session, string server) { Acc(self).Login(account, password, session, server); }
  public static void IAccount_regist(HandleRef self, string account, string password, string reserved, string server) { Acc(self).Regist(account, password, server); }
  public static void IAccount_logout(HandleRef self) { Acc(self).Logout(); }
  public static void IAccount_queryPlatformAccount(HandleRef self, string sid) { Acc(self).QueryPlatform(sid); }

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
