/*
 * Builds the Login scene from bare GameObjects so the tests can drive the game's own login
 * scripts. Open prepares Account.txt and the market, starts the game, and adds the Dialog, Hint
 * and Waiting objects. Enter then builds the level's objects under an inactive root and activates
 * the root only once every reference is set. Each widget is stored both on the game script that
 * uses it and in a field here for the tests to read. Click, Until, Connected and LogIn drive the
 * scene by object name and by running frames.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The Login scene as its scripts wire it: the login panel (server, recent server, account name), the account,
/// regist, select-server and about panels, their buttons, Redirect, the store SDKs' callback objects, and the
/// persistent Dialog, Hint and Waiting. Panels shown by animation start hidden, as in the scene.
/// </summary>
class LoginScene
{
    public Core Core;
    public LoginUICtrl Ctrl;
    public UIPanel PnlLogin, PnlAccount, PnlRegist, PnlSelectServer, PnlAbout;
    public UILabel LabServer, LabAccount, LabLoginName, DialogText;
    public UIInput Account, Password, RegistAccount, RegistPassword, RegistConfirm;
    public RecentServerItem Recent;
    public ServerList Servers;
    public GameObject Waiting, Hints;
    public static EvdeRo.Native.Server Server { get { return EvdeRo.Native.Core.Instance.Server; } }
    public string AccountFile { get { return Path.Combine(Game.DataPath, "Account.txt"); } }
    public string HintText { get { UILabel[] l = Hints.GetComponentsInChildren<UILabel>(true); return l.Length > 0 ? l[0].text : ""; } }

    /// <summary>
    /// The active state is set before parenting, so passing false keeps the object and all its
    /// children out of play. A new GameObject already has a Transform, so Add&lt;Transform&gt;
    /// returns that one instead of adding a second; this is how plain holders such as Prefabs and
    /// Panel are made. With a null parent the object stays at the scene root.
    /// </summary>
    static T Add<T>(string name, GameObject parent, bool active = true) where T : Component
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        if (parent != null) go.transform.parent = parent.transform;
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    static UIPanel Panel(string name, GameObject parent, bool active)
    {
        UIPanel p = Add<UIPanel>(name, parent, active);
        p.gameObject.AddComponent<Animation>();
        return p;
    }

    /// <summary>Starts the game with Core.Market and Account.txt (the given lines; none: no file), then opens the scene.</summary>
    public static LoginScene Open(int market, params string[] accountLines)
    {
        Directory.CreateDirectory(Game.DataPath);
        // Deleting the file first means a file left by an earlier test never reaches this one;
        // when no lines are given, no file is written.
        File.Delete(Path.Combine(Game.DataPath, "Account.txt"));
        if (accountLines.Length > 0) File.WriteAllLines(Path.Combine(Game.DataPath, "Account.txt"), accountLines);
        LoginScene s = new LoginScene();
        s.Core = Game.Start();
        s.Core.m_QuitConfirm = "Quit the game?";
        // Market is set after Game.Start because that call resets Core.Market to 0 and would
        // otherwise undo it.
        Core.Market = market;

        Dialog dialog = Add<Dialog>("Dialog", null);
        // The dialog's panel and content are one object, hidden until a dialog opens. The Label
        // that the tests read as DialogText sits under it.
        dialog.DialogPanel = dialog.DialogContent = new GameObject("Panel");
        dialog.DialogPanel.transform.parent = dialog.transform;
        dialog.DialogPanel.SetActive(false);
        s.DialogText = Add<UILabel>("Label", dialog.DialogPanel);
        Hint hint = Add<Hint>("Hint", null);
        hint.Root = Add<UIRoot>("Tips", hint.gameObject);
        s.Hints = hint.Root.gameObject;
        // The Tip prefab sits under an inactive Prefabs holder inside Hint, so it stays out of
        // play. Shown tips go under the Tips root that HintText reads; HintText returns the first
        // UILabel there, or an empty string when no tip is shown.
        hint.PrefabTip = Add<Animation>("Tip", Add<Transform>("Prefabs", hint.gameObject, false).gameObject).gameObject;
        Add<UILabel>("Text", hint.PrefabTip);
        Waiting waiting = Add<Waiting>("Waiting", null);
        // The Waiting panel starts inactive, which is the state
        // Start_RedirectsAndShowsTheLoginPanel expects once the game is connected.
        s.Waiting = waiting.m_pnlWaiting = Add<Transform>("Panel", waiting.gameObject, false).gameObject;
        s.Enter();
        return s;
    }

    /// <summary>Builds the Login scene's own objects, as each load of the level holds them.</summary>
    public void Enter()
    {
        LoginScene s = this;
        GameObject root = new GameObject("Login");
        // The root stays inactive until every reference below is assigned, so no script under it
        // wakes while one of its fields is still unset.
        root.SetActive(false);
        // This inactive holder keeps the server item and category prefabs out of play.
        GameObject prefabs = Add<Transform>("Prefabs", root, false).gameObject;
        s.Ctrl = Add<LoginUICtrl>("LoginUICtrl", root);
        Redirect redirect = Add<Redirect>("Redirect", root);
        Add<UCCallbackMessage>("UCCallbackMessage", root);
        Add<ND91CallbackMessage>("ND91CallbackMessage", root);
        s.Ctrl.GameLogo = redirect.GameLogo = Add<UISprite>("GameLogo", root);
        redirect.m_ChooseUpdateHint = "A new version is out. Update?";
        redirect.m_ForceUpdateHint = "This version is too old. Update now.";

        // Only PnlAccount starts active; the other panels stay hidden until the game's scripts or
        // a test show them.
        s.PnlLogin = s.Ctrl.LoginPanel = Panel("PnlLogin", root, false);
        s.PnlAccount = s.Ctrl.pnlAccount = Panel("PnlAccount", root, true);
        s.PnlRegist = s.Ctrl.pnlRegist = Panel("PnlRegist", root, false);
        s.PnlSelectServer = Panel("PnlSelectServer", root, false);
        s.PnlAbout = s.Ctrl.PnlAbout = Panel("PnlAbout", root, false);
        s.LabServer = s.Ctrl.LabServer = Add<UILabel>("LabServer", s.PnlLogin.gameObject);
        s.LabAccount = s.Ctrl.labAccount = Add<UILabel>("LabAccount", s.PnlLogin.gameObject);
        s.Account = s.Ctrl.AccountInput = Add<UIInput>("Account", s.PnlAccount.gameObject);
        s.Password = s.Ctrl.PasswordInput = Add<UIInput>("Password", s.PnlAccount.gameObject);
        // The regist inputs reuse the names Account and Password, so a GameObject.Find on those
        // names could reach either panel; the tests therefore reach the inputs through fields
        // instead.
        s.RegistAccount = s.Ctrl.registAccountInput = Add<UIInput>("Account", s.PnlRegist.gameObject);
        s.RegistPassword = s.Ctrl.registPasswordInput = Add<UIInput>("Password", s.PnlRegist.gameObject);
        s.RegistConfirm = s.Ctrl.registConfirmPasswordInput = Add<UIInput>("Confirm", s.PnlRegist.gameObject);
        s.Ctrl.ErrorHint = new string[] { "no server", "no account", "no password", "account short", "account long", "password short", "password long", "passwords differ" };
        s.Ctrl.LoginFailHint = "Wrong account or password.";
        s.Ctrl.RegistFailHint = "That account is taken.";

        LoginPanel loginPanel = s.PnlLogin.gameObject.AddComponent<LoginPanel>();
        loginPanel.LabServer = s.LabServer;
        s.LabLoginName = loginPanel.LabLoginName = Add<UILabel>("LabLoginName", s.PnlLogin.gameObject);
        loginPanel.BtnLoginName = Add<UIButton>("BtnLoginName", s.PnlLogin.gameObject);
        s.Recent = loginPanel.m_RecentServerItem = Add<RecentServerItem>("Recent", s.PnlLogin.gameObject);
        s.Recent.pnlLogin = s.PnlLogin;
        s.Recent.pnlSelectServer = s.PnlSelectServer;
        s.Recent.labServer = s.LabServer;
        s.Recent.m_labName = Add<UILabel>("Name", s.Recent.gameObject);
        s.Recent.m_labState = Add<UILabel>("State", s.Recent.gameObject);
        s.Recent.m_StateName = new string[] { "Good", "Busy", "Closed" };
        s.Recent.m_StateColor = new Color[] { new Color(0, 1, 0, 1), new Color(1, 1, 0, 1), new Color(1, 0, 0, 1) };

        s.Servers = Add<UIGrid>("Servers", s.PnlSelectServer.gameObject).gameObject.AddComponent<ServerList>();
        s.Servers.pnlLogin = s.PnlLogin;
        s.Servers.pnlSelectServer = s.PnlSelectServer;
        s.Servers.labServer = s.LabServer;
        s.Servers.ItemPrefab = Add<ServerItem>("ServerItem", prefabs);
        s.Servers.ItemPrefab.m_labName = Add<UILabel>("Name", s.Servers.ItemPrefab.gameObject);
        s.Servers.ItemPrefab.m_labState = Add<UILabel>("State", s.Servers.ItemPrefab.gameObject);
        // The item prefab shares the very arrays that Recent uses, so the state names and colors
        // of the two always match.
        s.Servers.ItemPrefab.m_StateName = s.Recent.m_StateName;
        s.Servers.ItemPrefab.m_StateColor = s.Recent.m_StateColor;
        ServerCategoryList categories = Add<UIGrid>("Categories", s.PnlSelectServer.gameObject).gameObject.AddComponent<ServerCategoryList>();
        categories.m_ServerList = s.Servers;
        categories.m_PFBItem = Add<btnCategory>("Category", prefabs);
        categories.m_PFBItem.m_labName = Add<UILabel>("Name", categories.m_PFBItem.gameObject);
        categories.m_PFBItem.m_BG = Add<UISprite>("BG", categories.m_PFBItem.gameObject);
        categories.m_PFBItem.m_CheckBG = Add<UISprite>("CheckBG", categories.m_PFBItem.gameObject);

        // The button objects' names here are the ones Click looks up: BtnLogin, BtnQuick,
        // BtnRegist and BtnSelectServer.
        btnLoginEvent login = Add<btnLoginEvent>("BtnLogin", s.PnlAccount.gameObject);
        login.m_AccountInput = s.Account;
        login.m_PasswordInput = s.Password;
        login.m_Server = s.LabServer;
        login.m_LoginCtrl = s.Ctrl;
        btnQuickEvent quick = Add<btnQuickEvent>("BtnQuick", s.PnlAccount.gameObject);
        quick.m_Server = s.LabServer;
        quick.m_LoginUICtrl = s.Ctrl;
        btnRegistEvent regist = Add<btnRegistEvent>("BtnRegist", s.PnlRegist.gameObject);
        regist.m_AccountInput = s.RegistAccount;
        regist.m_PasswordInput = s.RegistPassword;
        regist.m_PasswordConfirmInput = s.RegistConfirm;
        regist.m_Server = s.LabServer;
        regist.m_LoginCtrl = s.Ctrl;
        Add<btnSelectServerEvent>("BtnSelectServer", s.PnlSelectServer.gameObject).List = s.Servers;

        root.SetActive(true);
    }

    public void Click(string button)
    {
        // GameObject.Find finds only active objects, so a button on a hidden panel can't be
        // clicked this way. OnClick goes to every script on the object that is found.
        GameObject.Find(button).SendMessage("OnClick");
    }

    /// <summary>Runs frames until done holds (the core's callback has landed and been shown).</summary>
    public static void Until(Func<bool> done)
    {
        // The first check comes after a frame, never before it. If done still returns false after
        // the 300th frame, the test fails.
        for (int i = 0; i < 300; i++)
        {
            Host.Frame();
            if (done()) return;
        }
        Assert.Fail("not reached in 300 frames");
    }

    /// <summary>From a fresh start (Market 0): the redirect lands, the login panel shows and starts.</summary>
    public static LoginScene Connected(params string[] accountLines)
    {
        LoginScene s = Open(0, accountLines);
        Until(() => s.PnlLogin.gameObject.activeSelf);
        // One more frame runs once PnlLogin is active, so the panel's scripts have finished their
        // first frame before the test acts.
        Host.Frame();
        return s;
    }

    /// <summary>Logs in with the account panel's inputs and waits for the scene it leads to.</summary>
    public void LogIn(string account, string password, string scene)
    {
        Account.text = account;
        Password.text = password;
        Click("BtnLogin");
        // This waits on the loaded level's name, so a login that fails and stays in Login uses up
        // all 300 frames.
        Until(() => Application.loadedLevelName == scene);
    }
}
