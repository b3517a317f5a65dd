/*
 * Wraps static methods of one Java class behind C# calls, each made through a fresh
 * AndroidJavaClass that is disposed after the call. Login and payment set static busy flags, so a
 * second request is dropped while one is open. ND91CallbackMessage clears those flags when the
 * platform UI closes. The account UIN and session id are fetched from Java once and then cached
 * until exitSDK.
 */
using UnityEngine;

public class ND91SDK : MonoBehaviour
{
    private const string SDK_JAVA_CLASS = "com.xh.nd.MainActivity";
    /// <summary>
    /// 避免重复登录
    /// </summary>
    public static bool logining = false;

    /// <summary>
    /// 避免重复支付
    /// </summary>
    public static bool paying = false;

    /// <summary>
    /// 91游戏平台UIN
    /// </summary>
    public static string UIN = null;

    /// <summary>
    /// 91游戏平台Session
    /// </summary>
    public static string SessionId = null;


    /// <summary>
    /// 初始化SDK
    /// </summary>
    /// <param name="debugMode">调试模式，仅在调试时打开。</param>
    /// <param name="orient">初始化设置屏幕方向</param>
    /// <param name="appId">游戏 ID</param>
    /// <param name="appKey">游戏 Key</param>
    public static void initSDK(bool debugMode, int orient, int appId, string appKey)
    {
        print("call initSDK....");
        callSdkApi("initSDK", debugMode, orient, appId, appKey);
    }

    /// <summary>
    /// 退出SDK
    /// </summary>
    public static void exitSDK()
    {
        SessionId = null;
        UIN = null;
        callSdkApi("exitSDK");
    }

    /// <summary>
    /// 登录
    /// </summary>
    public static void login()
    {
        // Returns without calling Java while a login is open; the flag is reset only by the
        // PlatformUIHide handler in ND91CallbackMessage.
        if (logining)
        {
            return;
        }
        logining = true;
        callSdkApi("ndLogin");
    }

    public static string getLoginUin()
    {
        // Cached after the first non-null result. logout leaves the cache in place; only exitSDK
        // resets it.
        if (UIN == null)
        {
            UIN = callSdkApiString("ndLoginUin");
        }
        return UIN;
    }

    public static string getSessionId()
    {
        if (SessionId == null)
        {
            SessionId = callSdkApiString("ndSessionId");
        }
        return SessionId;
    }

    /// <summary>
    /// 注销SDK账户（登出）
    /// </summary>
    public static void logout()
    {
        callSdkApi("ndLogout");
    }

    /// <summary>
    /// 显示/隐藏91图标工具栏接口
    /// </summary>
    /// <param name="flag">true显示工具栏，false隐藏工具栏</param>
    public static void show91Icon(bool flag)
    {
        callSdkApi(flag ? "ndShowToolbar" : "ndHideToolbar");
    }

    /// <summary>
    /// 购买神石，返回结果通过OnJavaCallback函数传回Unity3D引擎，CALLBACKTYPE_Pay为Key。
    /// 在OnJavaCallback函数中经过判断resultCode，获取支付是否成功。
    /// 注意：支付过程会产生界面，需要接受Pause接口，在游戏回到前台的时候调用。
    /// </summary>
    /// <param name="billSerial">购买请求的订单号，保证每次都不一样</param>
    /// <param name="amount">所需购买的神石数量</param>
    /// <param name="misc">在终止请求时会原样返回</param>
    /// <returns>
    /// true	调用该方法成功，结果通过OnJavaCallback返回。
    /// false	调用该方法失败，并没有弹出支付对话框。
    /// </returns>
    public static bool payForGameGold(string billSerial, int amount, string misc)
    {
        // A second request while paying is set returns false without calling Java. The flag is set
        // before the call and cleared by the PlatformUIHide callback.
        if (paying)
        {
            return false;
        }
        paying = true;
        return callSdkApiBool("payForGameGold", billSerial, amount, misc);
    }

    /// <summary>
    /// Argument order and types must match the Java static method's signature, because CallStatic
    /// resolves the method from the arguments passed.
    /// </summary>
    private static void callSdkApi(string apiName, params object[] args)
    {
        print("Unity3D " + apiName + " calling...");
        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass(SDK_JAVA_CLASS))
        {
            androidJavaClass.CallStatic(apiName, args);
        }
    }

    private static string callSdkApiString(string apiName, params object[] args)
    {
        print("Unity3D " + apiName + " calling...");
        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass(SDK_JAVA_CLASS))
        {
            return androidJavaClass.CallStatic<string>(apiName, args);
        }
    }
    /// <summary>
    /// Same call path as callSdkApi, but reads the Java return value as a boolean.
    /// </summary>
    private static bool callSdkApiBool(string apiName, params object[] args)
    {
        print("Unity3D " + apiName + " calling...");
        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass(SDK_JAVA_CLASS))
        {
            return androidJavaClass.CallStatic<bool>(apiName, args);
        }
    }
}
