// Replacement of the absent native library EvdeRoCore: the core object, its parts, directors and the byte buffer.
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.InteropServices;

/// <summary>
/// The one core. init takes the Config table; the other parts hang off it and load their tables in Core.Awake.
/// </summary>
public partial class Core {
  public static readonly Core Instance = new Core();

  public readonly Table Config = new Table(), MsgParser = new Table(), Misc = new Table(), Guide = new Table(), GuideImage = new Table(),
    Language = new Table(), PlayerLevels = new Table(), Knighthoods = new Table(), CardLevels = new Table(), CardEvolve = new Table(),
    EquipLevels = new Table(), EquipBuild = new Table(), VIP = new Table();
  public readonly SkillConfig Skills = new SkillConfig();
  public readonly PVE PVE = new PVE();
  public readonly Shop Shop = new Shop();
  public readonly PrizeManager Prizes = new PrizeManager();
  public readonly MailManager Mail = new MailManager();
  public readonly BuildingManager Buildings = new BuildingManager();
  public readonly AutoSkillRefresher Refresher = new AutoSkillRefresher();
  public readonly GankSystem Gank = new GankSystem();
  public readonly RobSystem Rob = new RobSystem();
  public readonly ElementSystem Elements = new ElementSystem();
  public readonly Logger Logger = new Logger();
  public readonly Account Account = new Account();
  public readonly Test Test = new Test();
  public readonly object ValueContainerManager = new object();
  public readonly Redirect Redirect = new Redirect();
  public readonly Values ServerList = new Values();
  public readonly PlayerManager Players = new PlayerManager();
  public readonly PVPTopList PVPTopList = new PVPTopList();
  public readonly Server Server = new Server();

  /// <summary>Takes the Config table; the in-process game server starts with it.</summary>
  public void Init(IntPtr data, int size) {
    Config.Load(data, size);
    Server.Start(Config.Data);
  }

  /// <summary>Core.Update calls this every 11th frame: a lost connection is noticed, then the server's answers land.</summary>
  public void Run() {
    if (Account.UserId != 0 && !Server.Online) Account.Disconnected();
    Server.Run();
  }

  /// <summary>Back at Login: the session ends (no player, no user); tables, listeners and the server list stay.</summary>
  public void Reset() {
    Account.Drop();
  }

  /// <summary>Core.OnDestroy: drops every table and define, so a later Awake loads them afresh.</summary>
  public void Clear() {
    foreach (Table t in Table.All) t.Clear();
    Elements.Library.Clear();
    Account.Drop();
    Account.PreAccount = Account.PrePassword = Account.PreServer = "";
    Server.Stop();
    ClearCards();
  }

  /// <summary>A stable id of this machine: its first network card's address as 12 hex digits, else one made from its name.</summary>
  public static string MacAddress() {
    foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces()) {
      string a = n.NetworkInterfaceType == NetworkInterfaceType.Loopback ? "" : n.GetPhysicalAddress().ToString();
      if (a.Length == 12 && a != "000000000000") return a;
    }
    return Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).Substring(0, 12);
  }

  public static byte[] Bytes(IntPtr data, int size) {
    byte[] bytes = new byte[size];
    if (size > 0) Marshal.Copy(data, bytes, 0, size);
    return bytes;
  }
}

/// <summary>
/// The native side of a director (listener, log output): the delegates the game overrode, null otherwise.
/// </summary>
public class Director {
  public Delegate[] Delegates;

  /// <summary>Calls the method in the slot if the game overrode it; exceptions come out unwrapped.</summary>
  public void Raise(int slot, params object[] args) {
    if (Delegates == null || slot >= Delegates.Length || Delegates[slot] == null) return;
    try {
      Delegates[slot].DynamicInvoke(args);
    } catch (TargetInvocationException e) {
      ExceptionDispatchInfo.Capture(e.InnerException).Throw();
    }
  }

  /// <summary>Raises the slot on each listener registered now (a callback may register or unregister).</summary>
  public static void RaiseAll(List<Director> listeners, int slot, params object[] args) {
    foreach (Director d in listeners.ToArray()) d.Raise(slot, args);
  }
}

/// <summary>
/// The native CByteBuffer: unmanaged memory of a fixed size.
/// </summary>
public class ByteBuffer {
  public readonly IntPtr Memory;
  public readonly int Size;

  public ByteBuffer(int size) {
    Size = size;
    Memory = Marshal.AllocHGlobal(Math.Max(size, 1));
  }
}

}

namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  static Core Co(HandleRef self) { return Ptr.To<Core>(self); }

  public static IntPtr getCore() { return Ptr.Of(Core.Instance); }
  public static IntPtr getValueContainerManager() { return Ptr.Of(Core.Instance.ValueContainerManager); }

  public static void loadStrKeyValueContainerFromBuffer(HandleRef container, IntPtr buffer, int size) {
    Values.Load(V(container), Core.Bytes(buffer, size), size);
  }

  public static void ICore_init__SWIG_0(HandleRef self, IntPtr data, int size) { Co(self).Init(data, size); }
  public static void ICore_run(HandleRef self) { Co(self).Run(); }
  public static void ICore_reset(HandleRef self) { Co(self).Reset(); }
  public static void ICore_clear(HandleRef self) { Co(self).Clear(); }
  public static IntPtr ICore_getConfig(HandleRef self) { return Ptr.Of(Co(self).Config.Data); }
  public static IntPtr ICore_getMiscConfig(HandleRef self) { return Ptr.Of(Co(self).Misc.Data); }
  public static IntPtr ICore_getGuideConfig(HandleRef self) { return Ptr.Of(Co(self).Guide.Data); }
  public static IntPtr ICore_getGuideImageConfig(HandleRef self) { return Ptr.Of(Co(self).GuideImage.Data); }
  public static IntPtr ICore_getLanguageConfig(HandleRef self) { return Ptr.Of(Co(self).Language.Data); }
  public static IntPtr ICore_getMsgParser(HandleRef self) { return Ptr.Of(Co(self).MsgParser); }
  public static IntPtr ICore_getPlayerLevelTable(HandleRef self) { return Ptr.Of(Co(self).PlayerLevels); }
  public static IntPtr ICore_getPlayerKnighthoodTable(HandleRef self) { return Ptr.Of(Co(self).Knighthoods); }
  public static IntPtr ICore_getCardLevelTable(HandleRef self) { return Ptr.Of(Co(self).CardLevels); }
  public static IntPtr ICore_getCardEvolveTable(HandleRef self) { return Ptr.Of(Co(self).CardEvolve); }
  public static IntPtr ICore_getEquipLevelTable(HandleRef self) { return Ptr.Of(Co(self).EquipLevels); }
  public static IntPtr ICore_getEquipBuildTable(HandleRef self) { return Ptr.Of(Co(self).EquipBuild); }
  public static IntPtr ICore_getVIPSystem(HandleRef self) { return Ptr.Of(Co(self).VIP); }
  public static IntPtr ICore_getSkillConfigManager(HandleRef self) { return Ptr.Of(Co(self).Skills); }
  public static IntPtr ICore_getPVE(HandleRef self) { return Ptr.Of(Co(self).PVE); }
  public static IntPtr ICore_getShop(HandleRef self) { return Ptr.Of(Co(self).Shop); }
  public static IntPtr ICore_getPrizeManager(HandleRef self) { return Ptr.Of(Co(self).Prizes); }
  public static IntPtr ICore_getMailManager(HandleRef self) { return Ptr.Of(Co(self).Mail); }
  public static IntPtr ICore_getBuildingManager(HandleRef self) { return Ptr.Of(Co(self).Buildings); }
  public static IntPtr ICore_getAutoSkillRefresher(HandleRef self) { return Ptr.Of(Co(self).Refresher); }
  public static IntPtr ICore_getGankSystem(HandleRef self) { return Ptr.Of(Co(self).Gank); }
  public static IntPtr ICore_getRobSystem(HandleRef self) { return Ptr.Of(Co(self).Rob); }
  public static IntPtr ICore_getElementSystem(HandleRef self) { return Ptr.Of(Co(self).Elements); }
  public static IntPtr ICore_getLogger(HandleRef self) { return Ptr.Of(Co(self).Logger); }
  public static IntPtr ICore_getAccount(HandleRef self) { return Ptr.Of(Co(self).Account); }
  public static IntPtr ICore_getTest(HandleRef self) { return Ptr.Of(Co(self).Test); }
  public static IntPtr ICore_getRedirect(HandleRef self) { return Ptr.Of(Co(self).Redirect); }
  public static IntPtr ICore_getServerList(HandleRef self) { return Ptr.Of(Co(self).ServerList); }
  public static IntPtr ICore_getPlayerManager(HandleRef self) { return Ptr.Of(Co(self).Players); }
  public static IntPtr ICore_getPVPTopList(HandleRef self) { return Ptr.Of(Co(self).PVPTopList); }
  public static string ICore_getMacAddress(HandleRef self) { return Core.MacAddress(); }

  public static IntPtr new_CByteBuffer(int size) { return Ptr.Of(new ByteBuffer(size)); }
  public static void CByteBuffer_setByte(HandleRef self, int index, byte value) { Marshal.WriteByte(Ptr.To<ByteBuffer>(self).Memory, index, value); }
  public static IntPtr CByteBuffer_getMemory(HandleRef self) { return Ptr.To<ByteBuffer>(self).Memory; }
  public static int CByteBuffer_getSize(HandleRef self) { return Ptr.To<ByteBuffer>(self).Size; }

  public static void delete_CByteBuffer(HandleRef self) {
    Marshal.FreeHGlobal(Ptr.To<ByteBuffer>(self).Memory);
    Ptr.Free(self);
  }
}

}
