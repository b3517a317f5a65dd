// Replacement of the absent native library EvdeRoCore: the redirect (server list, versions, download address) and its listeners.
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;

/// <summary>A CVersion: dotted numbers, compared number by number.</summary>
public class VersionNumber {
  public string Text = "";

  public static int Compare(string a, string b) {
    string[] x = a.Split('.'), y = b.Split('.');
    for (int i = 0; i < Math.Max(x.Length, y.Length); i++) {
      int p, q;
      int.TryParse(i < x.Length ? x[i] : "0", out p);
      int.TryParse(i < y.Length ? y[i] : "0", out q);
      if (p != q) return p.CompareTo(q);
    }
    return 0;
  }
}

/// <summary>
/// The redirect. redirect() asks the server; the answer fills the server list and the versions and raises
/// onRedirectOk, onUpgrade (own version below the server's MinVersion) or onRedirectFail (server offline).
/// The recommended category is the list's DefaultCategory, the recommended zone its first server.
/// </summary>
public partial class Redirect {
  public readonly List<Director> Listeners = new List<Director>();
  public readonly Values ServerList = new Values();
  public readonly VersionNumber SelfVersion = new VersionNumber(), ServerVersion = new VersionNumber();
  public string DownloadURL = "", Category = "", Zone = "";

  public void Go() {
    Server s = Core.Instance.Server;
    s.Request(() => s.Redirect(), answer => {
      if (answer == null) {
        Core.Instance.Logger.Log("Redirect failed: the server does not answer.", 2);
        Director.RaiseAll(Listeners, 1, Ptr.Of(this), IntPtr.Zero);
        return;
      }
      ServerList.CopyFrom(answer.Sub("ServerList"), true);
      SelfVersion.Text = Core.Instance.Config.Data.Str("Version");
      ServerVersion.Text = answer.Str("Version");
      DownloadURL = answer.Str("DownloadURL");
      Category = ServerList.Str("DefaultCategory");
      Values servers = ServerList.Sub(Category);
      Core.Instance.Logger.Log("Redirect: server version " + ServerVersion.Text + ", own version " + SelfVersion.Text + ".", 0);
      Zone = servers == null || servers.Count == 0 ? "" : servers.Sub(servers.Keys[0]).Str("Name");
      if (VersionNumber.Compare(SelfVersion.Text, answer.Str("MinVersion")) < 0) Director.RaiseAll(Listeners, 2, Ptr.Of(this));
      else Director.RaiseAll(Listeners, 0, Ptr.Of(this), Ptr.Of(Core.Instance.Config.Data.Sub("Redirect")));
    });
  }
}

}

namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  static Redirect Rd(HandleRef self) { return Ptr.To<Redirect>(self); }

  public static void IRedirect_redirect(HandleRef self) { Rd(self).Go(); }
  public static IntPtr IRedirect_getServerList(HandleRef self) { return Ptr.Of(Rd(self).ServerList); }
  public static string IRedirect_getDownloadURL(HandleRef self) { return Rd(self).DownloadURL; }
  public static IntPtr IRedirect_getSelfVersion(HandleRef self) { return Ptr.Of(Rd(self).SelfVersion); }
  public static IntPtr IRedirect_getServerVersion(HandleRef self) { return Ptr.Of(Rd(self).ServerVersion); }
  public static string IRedirect_getRecommendServerCategory(HandleRef self) { return Rd(self).Category; }
  public static string IRedirect_getRecommendServerZone(HandleRef self) { return Rd(self).Zone; }
  public static string CVersion_toString(HandleRef self) { return Ptr.To<VersionNumber>(self).Text; }

  public static void IRedirect_registerListener(HandleRef self, HandleRef listener) {
    Director d = Ptr.To<Director>(listener);
    if (d != null && !Rd(self).Listeners.Contains(d)) Rd(self).Listeners.Add(d);
  }

  public static void IRedirect_unregisterListener(HandleRef self, HandleRef listener) { Rd(self).Listeners.Remove(Ptr.To<Director>(listener)); }

  public static IntPtr new_IRedirectListener() { return Ptr.Of(new Director()); }
  public static IntPtr IRedirectListener_SWIGUpcast(IntPtr p) { return p; }
  public static void IRedirectListener_director_connect(HandleRef self, params Delegate[] delegates) { Ptr.To<Director>(self).Delegates = delegates; }
  public static void delete_IRedirectListener(HandleRef self) { Ptr.Free(self); }
}

}
