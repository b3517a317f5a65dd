/*
 * Runs the startup redirect and hands over to login. Go registers a listener and starts the
 * redirect behind the Waiting indicator. On success the listener offers an optional update or
 * calls EnterGame; on failure it shows a retry dialog that calls Go again; on a forced upgrade it
 * shows a dialog that ends the process. EnterGame uses the static Count to tell the first pass,
 * which shows the login UI or SDK login, from later passes, which log in directly with the
 * credentials held in RedirectListenerForUI's static fields.
 */
using System.Collections;
using UnityEngine;
using EvdeRo;

public class RedirectListenerForUI : IRedirectListener
{
    /// <summary>
    /// Set by Redirect.RegisterListener. Every callback here except OnDialogForceUpgradeResult
    /// dereferences it.
    /// </summary>
    public Redirect m_UI = null;

    /// <summary>
    /// Shared with the login UI. EnterGame reads these on every pass after the first, and bLogin
    /// picks login (true) over registration (false) for Internal_HTTP.
    /// </summary>
    public static string Account = string.Empty;
    public static string Password = string.Empty;
    public static string ServerName = string.Empty;
    public static bool bLogin = true;

    public override void onRedirectOk(IRedirect pRedirect, SAddress AgentAddress)
    {
        Waiting.Hide();
        // Versions are compared as text, so any difference prompts, whichever side is newer. Once
        // Count is above zero the prompt is skipped and the game is entered directly.
        if (pRedirect.getServerVersion().toString() != pRedirect.getSelfVersion().toString() && Redirect.Count == 0)
        {
            Dialog.ShowDialog(m_UI.m_ChooseUpdateHint, OnDialogChooseUpgradeUResult);
        }
        else
        {
            m_UI.EnterGame();
        }
    }

    public override void onRedirectFail(IRedirect pRedirect, SWIGTYPE_p_int Reservar)
    {
        // Resetting Count makes the next successful redirect act as a first pass again, so the
        // update prompt and login UI come back.
        Redirect.Count = 0;
        Waiting.Hide();
        m_UI.Retry();
    }

    public void OnDialogChooseUpgradeUResult(bool bConfirm)
    {
        if (bConfirm)
        {
            Application.OpenURL(EvdeRoCore.getCore().getRedirect().getDownloadURL());
            if (Core.Market == Market_Const.UCGAMESDK)
                UCGameSdk.exitSDK();
            if (Core.Market == Market_Const.ND91SDK)
                ND91SDK.exitSDK();
            // The process is killed right after the download link opens, on every market.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
        else
        {
            m_UI.EnterGame();
        }
    }

    public void OnDialogForceUpgradeResult(bool bConfirm)
    {
        if (bConfirm)
        {
            Application.OpenURL(EvdeRoCore.getCore().getRedirect().getDownloadURL());
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
        else
        {
            // Declining a forced upgrade also ends the process, so this dialog has no path into
            // the game.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
    }

    public override void onUpgrade(IRedirect pRedirect)
    {
        Waiting.Hide();
        Dialog.ShowDialog(m_UI.m_ForceUpdateHint, OnDialogForceUpgradeResult);
    }
}

public class Redirect : MonoBehaviour
{
    public static UIPanel m_pnlLogin = null;
    public static UILabel m_labAccount;

    /// <summary>
    /// Counts EnterGame calls since startup or the last failed redirect; zero means first pass.
    /// </summary>
    public static int Count = 0;
    public string m_FailHint;
    public string m_ForceUpdateHint;
    public string m_ChooseUpdateHint;
    public UILabel m_ServerName;

    public UISprite GameLogo;

    RedirectListenerForUI m_Listener = null;
    [HideInInspector]
    public bool SDK_Inited = false;

    public void Go()
    {
        EvdeRo.IRedirect redirect = EvdeRo.EvdeRoCore.getCore().getRedirect();
        if (redirect != null)
        {
            RegisterListener();
            redirect.redirect();
            Waiting.Show();
        }
    }

    public void Retry()
    {
        string strMessage = Core.getCore().getLanguage().getText("OFFLINE_HINT");
        Dialog.ShowDialog(strMessage, OnDialogResult);
    }

    public void OnDialogResult(bool bConfirm)
    {
        if (bConfirm)
        {
            Go();
        }
    }

    public void InitMarketSDK()
    {
        // Only Internal_HTTP starts the redirect here. The SDK markets only initialize, and any
        // other market value does nothing.
        switch (Core.Market)
        {
            case Market_Const.Internal_HTTP:
                Go();
                break;
            case Market_Const.UCGAMESDK:
                UCGameSdk.setLogLevel(UCConfig.logLevel);
                UCGameSdk.setOrientation(UCConfig.orientation);
                UCGameSdk.setLoginUISwitch(UCConfig.loginUISwitch);
                UCGameSdk.initSDK(
                UCConfig.debugMode,
                UCConfig.logLevel,
                UCConfig.cpid,
                UCConfig.gameid,
                UCConfig.serverid,
                UCConfig.servername,
                UCConfig.enablePayHistory,
                UCConfig.enableLogout);
                break;
            case Market_Const.ND91SDK:
                ND91SDK.initSDK(ND91Constants.debugMode, 0, ND91Constants.AppID, ND91Constants.AppKey);
                break;
        }
    }

    public void EnterGame()
    {
        if (Core.Market == Market_Const.UCGAMESDK)
        {
            if (Count == 0)
            {
                StartCoroutine(CheckUCSDK());
            }
            else
            {
                string sid = UCGameSdk.getSid();
                EvdeRoCore.getCore().getAccount().login(RedirectListenerForUI.Account, RedirectListenerForUI.Password, sid, RedirectListenerForUI.ServerName);
            }
        }
        
        // This is a separate if rather than an else-if of the test above, so the else-if below
        // pairs only with this test.
        if (Core.Market == Market_Const.ND91SDK)
        {
            // On the first pass, login starts only when SDK_Inited is true. Otherwise nothing
            // happens here and Count still advances.
            if (Count == 0)
            {
                if (SDK_Inited)
                    ND91SDK.login();
            }
            else
            {
                string uin = ND91SDK.getLoginUin();
                string session = ND91SDK.getSessionId();
                EvdeRoCore.getCore().getAccount().login(uin, RedirectListenerForUI.Password, session, RedirectListenerForUI.ServerName);
            }
        }
        else if (Core.Market == Market_Const.Internal_HTTP)
        {
            if (Count == 0)
            {
                ShowLoginPanel();
            }
            else if (Count > 0)
            {
                if (RedirectListenerForUI.bLogin)
                {
                    EvdeRoCore.getCore().getAccount().login(RedirectListenerForUI.Account, RedirectListenerForUI.Password, string.Empty, RedirectListenerForUI.ServerName);
                }
                else
                {
                    EvdeRoCore.getCore().getAccount().regist(RedirectListenerForUI.Account, RedirectListenerForUI.Password, string.Empty, RedirectListenerForUI.ServerName);
                }
            }
        }
        // Incremented on every call for every market, so the next call takes the direct-login path
        // unless a failed redirect reset Count.
        Count++;
    }

    void RegisterListener()
    {
        IRedirect redirect = EvdeRoCore.getCore().getRedirect();
        if (redirect != null && m_Listener == null)
        {
            m_Listener = new RedirectListenerForUI();
            m_Listener.m_UI = this;
            redirect.registerListener(m_Listener);
        }
    }

    void OnDestroy()
    {
        UnregisterListener();
    }

    void OnApplicationQuit()
    {
        UnregisterListener();
    }

    void UnregisterListener()
    {
        IRedirect redirect = EvdeRoCore.getCore().getRedirect();
        if (redirect != null && m_Listener != null)
        {
            redirect.unregisterListener(m_Listener);
            m_Listener = null;
        }
    }

    public void ShowLoginPanel()
    {
        if (GameLogo != null)
        {
            NGUITools.SetActiveSelf(GameLogo.gameObject, false);
        }
        
        // The core server list is refilled from the redirect result each time the panel is shown.
        EvdeRoCore.getCore().getServerList().copy(EvdeRoCore.getCore().getRedirect().getServerList());

        // m_pnlLogin and m_labAccount are static and start null, so they must be assigned before
        // this runs.
        Animation anim = m_pnlLogin.gameObject.GetComponent<Animation>();
        if (anim != null)
        {
            // The account label is prefilled only when the panel has an Animation component.
            m_labAccount.text = EvdeRoCore.getCore().getAccount().getPreAccount();
            ActiveAnimation.Play(anim, "MoveCenter", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
        }
    }

    IEnumerator CheckUCSDK()
    {
        // When the SDK is not initialized yet, the coroutine waits one frame and ends without
        // logging in.
        if (!SDK_Inited)
        {
            yield return null;
        }
        else
        {
            UCGameSdk.login(false, "多塔兄弟");
            yield return null;
        }
    }

    public static Redirect getRedirect()
    {
        return FindObjectOfType(typeof(Redirect)) as Redirect;
    }
}
