/*
 * Receives callback strings sent from the Android side and turns them into game actions. SDK
 * start-up either continues or ends the process, and login results update a private logged-in
 * flag. When the platform UI closes, the guard flags that ND91SDK sets for login and payment are
 * cleared. Messages are pipe-separated text: the first field picks the callback type and the
 * second is an integer result code.
 */
using UnityEngine;
using ZenraVan;
using EvdeRo;
using System.Collections.Generic;

public class ND91CallbackMessage : MonoBehaviour
{
	static readonly Dictionary<string, int> em = new Dictionary<string, int> {
		{ ND91Constants.CALLBACKTYPE_InitSDK, 0 },
		{ ND91Constants.CALLBACKTYPE_Login, 1 },
		{ ND91Constants.CALLBACKTYPE_Logout, 2 },
		{ ND91Constants.CALLBACKTYPE_FloatMenu, 3 },
		{ ND91Constants.CALLBACKTYPE_Pay, 4 },
		{ ND91Constants.CALLBACKTYPE_PlatfromUIHide, 5 },
	};

	private bool _logined;

	/// <summary>
	/// Called by name from Java with one string such as "Login|&lt;code&gt;" or
	/// "Pay|&lt;code&gt;|&lt;amount&gt;". Empty input, or a string with no pipe, is logged and
	/// ignored.
	/// </summary>
	public void OnJavaCallback(string encodedMessage)
	{
        if (string.IsNullOrEmpty(encodedMessage))
        {
            Debug.LogError("Empty message recieved from Java!");
            return;
        }

        string[] msgParams = encodedMessage.Split('|');
        if (msgParams == null || msgParams.Length < 2)
        {
            Debug.LogError("Invalid message recieved from Java!");
            return;
        }
        print("91API notify " + encodedMessage);

        string callbackType = msgParams[0];
        // int.Parse throws if the second field is not an integer, so such a message ends the
        // handler here.
        int code = int.Parse(msgParams[1]);

        switch (callbackType)
        {
            case ND91Constants.CALLBACKTYPE_InitSDK:
                if (code == ResultCode.NPayResultInitSuccess)
                {
                    Redirect.getRedirect().SDK_Inited = true;
                    Redirect.getRedirect().Go();
                }
                else
                {
                    // Any init result other than success ends the whole app process instead of
                    // continuing without the SDK.
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
                break;
            case ND91Constants.CALLBACKTYPE_Login:
                if (code == ResultCode.NPayResultLoginSuccess)
                {
                    _logined = true;
                }
                else if (code == ResultCode.NPayResultLoginAccountActivation)
                {
                    _logined = false;
                    // Account activation sends the player back into the SDK login flow.
                    ND91SDK.login();
                }
                else if (code == ResultCode.NPayResultLoginAgain)
                {
                    _logined = false;
                }
                else
                {
                    _logined = false;
                    Debug.LogWarning(string.Format("Failed login, code={0}", code));
                    Hint.ShowHint("平台登陆失败，请尝试退出游戏再次进入", false);
                }
                break;
            case ND91Constants.CALLBACKTYPE_Logout:
                _logined = false;
                break;
            case ND91Constants.CALLBACKTYPE_Pay:
                if (code == ResultCode.NPayResultPaySuccess)
                {
                    // 充值成功消息会通过支付宝等平台发送到游戏
                    int money = int.Parse(msgParams[2]);
                }
                break;
            case ND91Constants.CALLBACKTYPE_PlatfromUIHide:
                // Which flow ND91SDK marked as running decides how a platform UI close is handled.
                // Login is checked before payment, and only a confirmed login reopens the game's
                // login panel.
                if (ND91SDK.logining)
                {
                    print("login UI exit, back to game UI");
                    if (_logined)
                    {
                        Redirect.getRedirect().ShowLoginPanel();
                    }
                    ND91SDK.logining = false;
                }
                else if (ND91SDK.paying)
                {
                    // 支付UI退出 不做处理 等待平台发送消息
                    ND91SDK.paying = false;
                }
                break;
            default:
                break;
        }
	}
}
