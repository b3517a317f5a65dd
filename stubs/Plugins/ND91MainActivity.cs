// Stand-in for the 91 SDK's device side, the Java class com.xh.nd.MainActivity: answers through ND91CallbackMessage.OnJavaCallback.
using System;
using ZenraVan;

namespace com.xh.nd
{
    public static class MainActivity
    {
        private const int PAY_FAIL = -1;

        /// <summary>Payments answer failed (unpaid) unless a test sets this.</summary>
        public static bool PaySucceeds = false;

        private static string _uin;
        private static string _session;

        public static void initSDK(bool debugMode, int orient, int appId, string appKey)
        {
            Answer("InitSDK|" + ResultCode.NPayResultInitSuccess);
        }

        public static void exitSDK()
        {
            _uin = null;
            _session = null;
        }

        /// <summary>The user signs in with an id and session made here, then the 91 UI closes.</summary>
        public static void ndLogin()
        {
            _uin = Guid.NewGuid().ToString("N");
            _session = Guid.NewGuid().ToString("N");
            Answer("Login|" + ResultCode.NPayResultLoginSuccess);
            Answer("PlatformUIHide|0");
        }

        public static string ndLoginUin()
        {
            return _uin;
        }

        public static string ndSessionId()
        {
            return _session;
        }

        /// <summary>Shows the pay UI (returns true); the answer is unpaid unless PaySucceeds, then the UI closes.</summary>
        public static bool payForGameGold(string billSerial, int amount, string misc)
        {
            Answer(PaySucceeds ? "Pay|" + ResultCode.NPayResultPaySuccess + "|" + amount : "Pay|" + PAY_FAIL);
            Answer("PlatformUIHide|0");
            return true;
        }

        private static void Answer(string message)
        {
            UnityMessage.Send("ND91CallbackMessage", "OnJavaCallback", message);
        }
    }
}
