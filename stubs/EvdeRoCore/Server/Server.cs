// Stands in for the game server: accounts, players, the redirect's answer, and the queue of the client core's requests, in memory.
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;

/// <summary>An account on the server. A platform account (UC, 91) is found by its platform id and has no password.</summary>
public partial class ServerAccount {
  public string Name, Password, PlatformId;
  public int UserId;
  /// <summary>The starting values of a player made from the config ({ctrler name: {property: value}}), or null.</summary>
  public Values Start;
  /// <summary>The server's record of the account's player, made on its first login.</summary>
  public Entity Player;
}

/// <summary>
/// The game server, in process. It starts from the Config table (ServerVersion, MinVersion, DownloadURL, ServerList,
/// Players). The client core sends a request with Request(serve, answer), never answered inside the call: on a later
/// ICore.run() serve computes the result from the server's state and tables, then the client's copy of my player takes
/// the server's values (a changed property fires the container listeners), then answer raises the client's listeners.
/// </summary>
public partial class Server {
  public const int ErrorAccountTaken = 1;
  /// <summary>False: the redirect fails and a logged-in client loses its connection on the next run().</summary>
  public bool Online = true;
  public string Version = "", MinVersion = "";
  public readonly List<ServerAccount> Accounts = new List<ServerAccount>();
  readonly List<Action> requests = new List<Action>();
  Values config = new Values();

  public void Start(Values config) {
    Stop();
    this.config = config;
    Version = config.Str("ServerVersion");
    MinVersion = config.Str("MinVersion");
    Values players = config.Sub("Players");
    if (players != null)
      foreach (string k in players.Keys) Add(players.Sub(k).Str("Account"), players.Sub(k).Str("Password"), null).Start = players.Sub(k);
  }

  public void Stop() {
    Online = true;
    Accounts.Clear();
    requests.Clear();
    StopCards();
  }

  public void Request<T>(Func<T> serve, Action<T> answer) {
    requests.Add(() => {
      T result = serve();
      Core.Instance.Players.Sync();
      answer(result);
    });
  }

  /// <summary>Answers what was asked before this run; what the answers ask is answered on a later run.</summary>
  public void Run() {
    Action[] due = requests.ToArray();
    requests.Clear();
    foreach (Action a in due) a();
  }

  ServerAccount Add(string name, string password, string platformId) {
    ServerAccount a = new ServerAccount { Name = name, Password = password, PlatformId = platformId, UserId = 10001 + Accounts.Count };
    if (platformId != null) a.Name = "Player" + a.UserId;
    Accounts.Add(a);
    return a;
  }

  public ServerAccount Find(string name) {
    return Accounts.Find(a => a.PlatformId == null && a.Name == name);
  }

  /// <summary>The redirect's answer: the server list, the versions and the download address; null when offline.</summary>
  public Values Redirect() {
    if (!Online) return null;
    Values r = new Values();
    r.Add("ServerList").CopyFrom(config.Sub("ServerList") ?? new Values(), false);
    r.Set("Version", Version);
    r.Set("MinVersion", MinVersion);
    r.Set("DownloadURL", config.Str("DownloadURL"));
    return r;
  }

  /// <summary>The account, or null for an unknown account or a wrong password.</summary>
  public ServerAccount Login(string name, string password) {
    ServerAccount a = Find(name);
    return a != null && a.Password == password ? a : null;
  }

  /// <summary>0, or ErrorAccountTaken.</summary>
  public int Regist(string name, string password) {
    if (Find(name) != null) return ErrorAccountTaken;
    Add(name, password, null);
    return 0;
  }

  /// <summary>Finds or creates the account of a platform user.</summary>
  public ServerAccount Platform(string platformId) {
    return Accounts.Find(a => a.PlatformId == platformId) ?? Add(null, "", platformId);
  }

  /// <summary>Sign-in with a platform session: the account queried for this session (UC sid), else the platform user's (91 uin).</summary>
  public ServerAccount PlatformLogin(string session, string platformUser) {
    return Accounts.Find(a => a.PlatformId == session) ?? Platform(platformUser);
  }

  /// <summary>The account's player: an entity of the "Player" define with its starting values.</summary>
  public Entity Player(ServerAccount a) {
    if (a.Player == null) {
      a.Player = new Entity(a.UserId.ToString(), Core.Instance.Elements.Library.Get("Player"));
      foreach (Ctrler c in a.Player.Ctrlers)
        if (a.Start != null && a.Start.Sub(c.Name) != null) c.Property.Update(a.Start.Sub(c.Name));
      GiveStartCards(a);
      GiveStartCity(a);
    }
    return a.Player;
  }
}

}
