/*
 * Receives JSON callbacks from the UC game SDK, reads their type, integer code and data field, and
 * sends each one to the handler for that type. Most handlers only log. Init success starts the
 * game's redirect flow, while init failure retries a few times. Login and logout update
 * UCConfig.logined, and payment success pulls order details out of the data object. The init retry
 * count is static, so it is shared across instances and kept between callbacks.
 */
using System;
using System.Collections.Generic;
using EvdeRo;
using LitJson;
using ZenraVan;
using UnityEngine;

public class UCCallbackMessage : MonoBehaviour
{
    static readonly Dictionary<string, int> en = new Dictionary<string, int>
                                                     {
                                                         {"InitSDK", 0},
                                                         {"Login", 1},
                                                         {"Logout", 2},
                                                         {"FloatMenu", 3},
                                                         {"UserCenter", 4},
                                                         {"EnterUI", 5},
                                                         {"Pay", 6},
                                                         {"UPointCharge", 7},
                                                         {"IsUCVip", 8},
                                                         {"GetUCVipInfo", 9}
                                                     };

    /// <summary>
    /// Counts consecutive init failures; reset to zero on success.
    /// </summary>
    private static int _initFailCouter = 0;

    /// <summary>
    /// The JSON must have callbackType, code and data. data is cast to a string for most types,
    /// read as a bool for IsUCVip and left as a JSON object for Pay and GetUCVipInfo. An unknown
    /// callbackType falls through the switch and does nothing.
    /// </summary>
    public void OnUCGameSdkCallback(string jsonstr)
    {
        log("UCCallbackMessage - OnUCGameSdkCallback message: jsonstr=" + jsonstr);
        JsonData data =
            JsonMapper.ToObject(jsonstr);
        string callbackType = (string) data["callbackType"];
        int code = (int) data["code"];
        JsonData parameters = data["data"];

        switch (callbackType)
        {
            case "InitSDK":
                OnInitResult(code, (string) parameters);
                break;
            case "Login":
                OnLoginResult(code, (string) parameters);
                break;
            case "Logout":
                OnLogout(code, (string) parameters);
                break;
            case "FloatMenu":
                OnFloatMenu(code, (string) parameters);
                break;
            case "UserCenter":
                OnUserCenter(code, (string) parameters);
                break;
            case "EnterUI":
                OnEnterUI(code, (string) parameters);
                break;
            case "Pay":
                OnPayCallback(code, parameters);
                break;
            case "UPointCharge":
                OnUPointCharge(code, (string) parameters);
                break;
            case "IsUCVip":
                OnIsUCVipResult(code, (bool) parameters);
                break;
            case "GetUCVipInfo":
                OnGetUCVipInfoResult(code, parameters);
                break;
        }
    }

    private void OnInitResult(int code, string msg)
    {
        if (code == UCGameSdk.UC_SUCC)
        {
            Redirect.getRedirect().SDK_Inited = true;
            Redirect.getRedirect().Go();

            _initFailCouter = 0;
        }
        else
        {
            // Example: the first two failures give counts 1 and 2, and each schedules TryInit
            // after 0.2 seconds. The third gives 3, shows the failure hint and stops retrying.
            _initFailCouter++;
            if (_initFailCouter >= 3)
            {
                log(string.Format("Failed initing UC game sdk, code={0}, msg={1}", code, msg));
                Hint.ShowHint("加载平台SDK失败，请尝试退出游戏再次进入", false);
            }
            else
            {
                Invoke("TryInit", .2f);
            }
        }
    }

    /// <summary>
    /// Reached only through Invoke by name, so renaming it breaks the retry.
    /// </summary>
    private void TryInit()
    {
        Redirect.getRedirect().InitMarketSDK();
    }

    private void OnLoginResult(int code, string msg)
    {
        if (code == UCGameSdk.UC_SUCC)
        {
            // The session id is read back from the SDK rather than taken from the callback
            // message, and here it is only logged.
            string sessionId = UCGameSdk.getSid();

            log("login succeeded: sid=" + sessionId);

            UCConfig.logined = true;
        }
        else if (code == UCGameSdk.UC_ERR_LOGIN_UI_CLOSED)
        {
            //user closed the SDK UI, nothing need to process
            log("login UI exit, back to game UI");
            // If the login UI is closed after an earlier successful login, this asks the game
            // account layer to look up the platform account for the current session id.
            if (UCConfig.logined)
            {
                EvdeRoCore.getCore().getAccount().queryPlatformAccount(UCGameSdk.getSid());
            }
        }
        else if (code == UCGameSdk.UC_ERR_AUTH_FAIL)
        {
            //re-login
            UCGameSdk.login(false, "多塔兄弟");
        }
        else
        {
            log(string.Format("Failed login, code={0}, msg={1}", code, msg));
            Hint.ShowHint("平台登陆失败，请尝试退出游戏再次进入", false);
        }
    }

    private void OnLogout(int code, string msg)
    {
        if (code == UCGameSdk.UC_SUCC)
        {
            //user logined UC platform, and he want to logout
            UCConfig.logined = false;
            // A confirmed logout removes the floating SDK button as well as clearing the login
            // flag.
            UCGameSdk.destroyFloatButton();
        }
        else
        {
            //code == -10, not inited
            //code == -11, not logined
            log(string.Format("unknown error: code={0}, msg={1}", code, msg));
        }
    }

    /// <summary>
    /// Only the show and close codes are logged; other codes pass silently.
    /// </summary>
    private void OnFloatMenu(int code, string msg)
    {
        if (code == UCGameSdk.UC_ERR_MOBILE_UI_SHOW)
        {
            log("user opened the SDK UI");
        }
        else if (code == UCGameSdk.UC_ERR_MOBILE_UI_CLOSED)
        {
            log("user closed the SDK UI, backed to game UI");
        }
    }

    /// <summary>
    /// Only a success code reads the order; any other code is ignored here.
    /// </summary>
    private void OnPayCallback(int code, JsonData jsonOrder)
    {
        if (code == UCGameSdk.UC_SUCC)
        {
            string orderId = (string) jsonOrder["orderId"];
            int payWayId = (int) jsonOrder["payWayId"];
            string payWayName = (string) jsonOrder["payWayName"];

            float orderAmount = 0;
            JsonData jdOrderAmount = jsonOrder["orderAmount"];
            // The amount may arrive as a JSON int, double or numeric string, and each is converted
            // to float. Anything unreadable leaves it at 0. Example: the string "12.5" becomes
            // 12.5 and is logged as 12.50.
            switch (jdOrderAmount.GetJsonType())
            {
                case JsonType.Int:
                    orderAmount = (int) jdOrderAmount;
                    break;
                case JsonType.Double:
                    orderAmount = (float) (double) jdOrderAmount;
                    break;
                case JsonType.String:
                    try
                    {
                        orderAmount = (float) Convert.ToDouble((string) jdOrderAmount);
                    } catch (Exception)
                    {
                        log("order amount is not a valid number");
                    }
                    break;
                default:
                    log("order amount is not a valid json number");
                    break;
            }
            log(string.Format("UCCallbackMessage - received order info: code={0}, orderId={1}, orderAmount={2:0.00}, payWayId={3}, payWayName={4}", code, orderId, orderAmount, payWayId, payWayName));
        }
    }

    /// <summary>
    /// A success code here means the user center UI was closed.
    /// </summary>
    private void OnUserCenter(int code, string msg)
    {
        if (code == UCGameSdk.UC_SUCC)
        {
            log("user closed the user center UI, backed to game UI");
        }
        else
        {
            log(string.Format("unknown error: code={0}, msg={1}", code, msg));
        }
    }

    private void OnUPointCharge(int code, string msg)
    {
        // Codes -10 and -11 are matched as raw numbers; the comments in the logout handler give
        // them the same meanings.
        if (code == UCGameSdk.UC_ERR_MOBILE_UI_CLOSED)
        {
            //can remove DialogProgress
            log("user closed the user center UI, backed to game UI");
        }
        else if (code == -10)
        {
            //not inited
            log("not inited");
        }
        else if (code == -11)
        {
            //not logined
            log("not logined");
        }
        else
        {
            //can remove DialogProgress
            log(string.Format("unknown error: code={0}, msg={1}", code, msg));
        }
    }

    private void OnEnterUI(int code, string msg)
    {
        log(string.Format("UCCallbackMessage - OnEnterUI: code={0}, msg={1}", code, msg));
    }

    private void OnIsUCVipResult(int code, bool isUCVip)
    {
        if (code == UCGameSdk.UC_SUCC)
        {
        }
        else
        {
            log(string.Format("failed get whether or not current user is a UC VIP member: code={0}", code));
        }
    }

    /// <summary>
    /// Each field is cast directly, so the JSON must hold status and grade as ints and the two
    /// dates as strings.
    /// </summary>
    private void OnGetUCVipInfoResult(int code, JsonData jsonUCVipInfo)
    {
        if (code == UCGameSdk.UC_SUCC)
        {
            int status = (int) jsonUCVipInfo["status"];
            int grade = (int) jsonUCVipInfo["grade"];
            string validFrom = (string) jsonUCVipInfo["validFrom"];
            string validTo = (string) jsonUCVipInfo["validTo"];
            log(string.Format("status={0}, grade={1}, validFrom={2}, validTo={3}", status, grade, validFrom, validTo));
            JsonData jdPrivilegeList = jsonUCVipInfo["privilegeList"];
            // Privileges are logged only when privilegeList is a JSON array; any other shape is
            // skipped without error.
            if (jdPrivilegeList.IsArray)
            {
                int listCount = jdPrivilegeList.Count;
                JsonData item;
                int enjoy = 0, pId = 0;
                for (int i = 0; i < listCount; i++)
                {
                    item = jdPrivilegeList[i];
                    enjoy = (int) item["enjoy"];
                    pId = (int) item["pId"];
                    log(string.Format("privilege list[{0}]: enjoy={1}, pId={2}", i, enjoy, pId));
                }
            }
        }
        else
        {
            log(string.Format("failed get current user's UC VIP member info: code={0}", code));
        }
    }

    /// <summary>
    /// Routes all of this class's messages through Unity's print.
    /// </summary>
    private void log(string msg)
    {
        print(msg);
    }
}
