// Stand-in for the UC game SDK (sign-in and billing): answers on this machine through UCCallbackMessage.OnUCGameSdkCallback.
using System;
using System.Globalization;

public class UCGameSdk
{
    public enum DEBUG_LEVEL { INFO }
    public enum SCREEN_ORIENTATION { PORTRAIT }
    public enum LOGIN_UI_SWITCH { ALWAYS }

    public const int UC_SUCC = 0;
    public const int UC_ERR_AUTH_FAIL = -100;
    public const int UC_ERR_LOGIN_UI_CLOSED = -600;
    public const int UC_ERR_MOBILE_UI_SHOW = -700;
    public const int UC_ERR_MOBILE_UI_CLOSED = -701;
    private const int PAY_FAIL = -500;

    /// <summary>Payments answer failed (unpaid) unless a test sets this.</summary>
    public static bool PaySucceeds = false;

    private static string _sid = string.Empty;

    public static void setLogLevel(int level) { }
    public static void setOrientation(int orientation) { }
    public static void setLoginUISwitch(int loginUISwitch) { }

    public static void initSDK(bool debugMode, int logLevel, int cpId, int gameId, int serverId, string serverName,
                               bool enablePayHistory, bool enableLogout)
    {
        Answer("InitSDK", UC_SUCC, "\"\"");
    }

    /// <summary>The user signs in with a session id made here at the first sign-in and kept until exitSDK, then closes the SDK's login UI.</summary>
    public static void login(bool enableGameAccount, string gameAccountTitle)
    {
        if (_sid == string.Empty) _sid = Guid.NewGuid().ToString("N");
        Answer("Login", UC_SUCC, "\"\"");
        Answer("Login", UC_ERR_LOGIN_UI_CLOSED, "\"\"");
    }

    public static string getSid()
    {
        return _sid;
    }

    public static void pay(bool allowContinuousPay, float amount, int serverId, string roleId, string roleName,
                           string grade, string customInfo, string notifyUrl)
    {
        if (!PaySucceeds)
        {
            Answer("Pay", PAY_FAIL, "\"\"");
            return;
        }
        Answer("Pay", UC_SUCC, "{\"orderId\":\"" + Guid.NewGuid().ToString("N") + "\",\"orderAmount\":"
            + amount.ToString(CultureInfo.InvariantCulture) + ",\"payWayId\":0,\"payWayName\":\"local\"}");
    }

    public static void notifyZone(string zoneName, string roleId, string roleName) { }
    public static void createFloatButton() { }
    public static void showFloatButton(int x, int y, bool visible) { }
    public static void destroyFloatButton() { }

    public static void exitSDK()
    {
        _sid = string.Empty;
    }

    /// <summary>data is JSON: a string for most types, an object for Pay.</summary>
    private static void Answer(string callbackType, int code, string data)
    {
        UnityMessage.Send("UCCallbackMessage", "OnUCGameSdkCallback",
            "{\"callbackType\":\"" + callbackType + "\",\"code\":" + code + ",\"data\":" + data + "}");
    }
}
