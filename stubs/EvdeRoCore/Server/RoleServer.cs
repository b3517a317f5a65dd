// Stands in for the game server: creating a new player's role (nickname and first card).
namespace EvdeRo.Native {

using System.Collections.Generic;

public partial class Server {
  /// <summary>The nickname of each account's player: its record's, or its starting one from the config.</summary>
  IEnumerable<string> NickNames() {
    foreach (ServerAccount a in Accounts) {
      Values start = a.Start == null ? null : a.Start.Sub("PlayerBaseInfo");
      if (a.Player != null) yield return a.Player.Find("PlayerBaseInfo").Property.Str("NickName");
      else if (start != null) yield return start.Str("NickName");
    }
  }

  /// <summary>
  /// A player without a role takes the nickname and one card of the "InitCardList" define; the card goes into the
  /// card bag and leads the team. False for a taken or empty name, a card not on the list, or a role already made.
  /// </summary>
  public bool CreateRole(Entity player, string nick, string card) {
    Values info = player.Find("PlayerBaseInfo").Property;
    ElementDefine list = Core.Instance.Elements.Library.Get("InitCardList");
    bool offered = list != null && list.Defaults.Keys.Exists(k => list.Defaults.Str(k) == card);
    if (string.IsNullOrEmpty(nick) || info.Str("NickName") != "" || !offered) return false;
    foreach (string n in NickNames()) if (n == nick) return false;
    info.Set("NickName", nick);
    Values baseInfo = GiveCard(player, card, 1).Find("CardBaseInfo").Property;
    baseInfo.Set("FightPos", 0);
    baseInfo.Set("ArmyPos", 0);
    baseInfo.Set("IsLeader", true);
    return true;
  }
}

}
