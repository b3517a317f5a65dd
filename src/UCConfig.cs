/*
 * Keeps the static UC SDK settings and shared state. UCCallbackMessage sets logined to true on
 * login success and back to false on logout success, and reads it when the login UI closes.
 */
using System;

public static class UCConfig
{
    public static int cpid = 0;
    public static int gameid = 0;
    public static int serverid = 1333;
    public static string servername = "内测1服";
    public static bool debugMode = true;
    public static int logLevel = (int) UCGameSdk.DEBUG_LEVEL.INFO;
    public static int orientation = (int) UCGameSdk.SCREEN_ORIENTATION.PORTRAIT;
    public static int loginUISwitch = (int) UCGameSdk.LOGIN_UI_SWITCH.ALWAYS;
    //UCGameSdk.LOGIN_UI_SWITCH.ALWAYS 界面总是显示
    //UCGameSdk.LOGIN_UI_SWITCH.ONLY_ONE 只有退出进入会再次显示登陆界面
    public static string notifyUrl = String.Empty;
    public static bool enablePayHistory = false;
    public static bool enableLogout = false; //demo退出登录功能
    public static bool inited;
    public static int initRetryTimes;
    public static bool logined;
}
