/*
 * Tests each Login scene job through the game's own scripts. Each test builds a fresh scene with
 * LoginScene and drives it by clicks, by messages, or by changing the server's Online, Version and
 * MinVersion. It then runs frames until the result shows in a widget, the dialog, the hint, the
 * loaded level or Account.txt. The account, the player and the server list are read back through
 * EvdeRoCore.getCore().
 */
using System.Collections.Generic;
using System.IO;
using EvdeRo;
using UnityEngine;
using Xunit;

// The Login scene's jobs, each from its entry through the game's classes, the core and the server stand-in,
// back through the listener on a later run() into the widgets, the scene loaded and Account.txt.
public class LoginTests
{
    static string NickName()
    {
        // Reads NickName from the PlayerBaseInfo controller of the local player entity, so it
        // needs a logged-in player: after logout that entity is null.
        return EvdeRoCore.getCore().getPlayerManager().getMyPlayerEntity().findCtrler("PlayerBaseInfo").getProperty().getString("NickName");
    }

    [Fact]
    public void Start_RedirectsAndShowsTheLoginPanel_WithTheRememberedAccountAndServer()
    {
        // Account.txt holds the account, the password and the server, one per line, which is the
        // order the other tests read back.
        LoginScene s = LoginScene.Connected("knight01", "secret01", "Server 3");

        Assert.False(s.Waiting.activeSelf);
        Assert.Equal("knight01", s.LabAccount.text);
        Assert.Equal("Server 3", s.LabServer.text);
        Assert.Equal("Server 3", s.Recent.m_labName.text);
        Assert.Equal("Good", s.Recent.m_labState.text);
        // The server list fetched on connect holds the West category with Server 4 and that
        // server's address.
        Assert.Equal("127.0.0.1", EvdeRoCore.getCore().getServerList().getStrContainer("West").getStrContainer("Server 4").getString("Address"));
    }

    [Fact]
    public void RedirectFailOffersRetry_NewerServerOffersUpdate_TooOldOneForcesIt()
    {
        LoginScene s = LoginScene.Open(0);
        // Online is turned off before any frame runs, so the very first redirect fails and the
        // offline dialog opens instead of the login panel.
        LoginScene.Server.Online = false;
        LoginScene.Until(() => s.DialogText.text == Core.getLanguageText("OFFLINE_HINT"));
        Assert.False(s.PnlLogin.gameObject.activeSelf);

        LoginScene.Server.Online = true;
        LoginScene.Server.Version = "1.1.0";
        // Confirming leads, now online but against a newer version, to the optional update dialog;
        // cancelling that dialog goes on to the login panel.
        Dialog.Instance.SendMessage("OnClickConfirm");
        LoginScene.Until(() => s.DialogText.text == "A new version is out. Update?");
        Dialog.Instance.SendMessage("OnClickCancel");
        LoginScene.Until(() => s.PnlLogin.gameObject.activeSelf);

        // The forced update's dialog ends the process whatever the answer, so it is left unanswered.
        LoginScene.Server.MinVersion = "1.1.0";
        s.Account.text = "knight01";
        s.Password.text = "secret01";
        s.Click("BtnLogin");
        LoginScene.Until(() => s.DialogText.text == "This version is too old. Update now.");
        // The level is still Login, so the login never got through.
        Assert.Equal("Login", Application.loadedLevelName);
    }

    [Fact]
    public void ChooseServer_ByCategoryAndItem_ThenByTheRecentServer()
    {
        LoginScene s = LoginScene.Connected();
        NGUITools.SetActive(s.PnlSelectServer.gameObject, true);
        // East starts as the chosen category; choosing West lists Server 3 and Server 4 and
        // unchecks East.
        Assert.True(GameObject.Find("East").GetComponent<btnCategory>().GetActive());

        GameObject.Find("West").SendMessage("OnClick");
        List<string> names = new List<string>();
        foreach (ServerItem item in s.Servers.m_Items) names.Add(item.m_labName.text);
        Assert.Equal(new[] { "Server 3", "Server 4" }, names);
        Assert.False(GameObject.Find("East").GetComponent<btnCategory>().GetActive());

        s.Click("BtnSelectServer");
        GameObject.Find("Server 2").SendMessage("OnClick");
        // Picking an item needs one frame before the new label and the closed panel show.
        Host.Frame();
        Assert.Equal("Server 2", s.LabServer.text);
        Assert.False(s.PnlSelectServer.gameObject.activeSelf);

        s.Recent.SendMessage("OnClick");
        // With no Account.txt, the recent server is Server 1, the same server that the quick-login
        // test finds written to the file.
        Assert.Equal("Server 1", s.LabServer.text);
    }

    [Fact]
    public void Login_WrongPasswordFails_TheRightOneEntersMainCityAndIsRemembered()
    {
        LoginScene s = LoginScene.Connected("knight01", "secret01", "Server 2");
        // The remembered account fills the account input.
        Assert.Equal("knight01", s.Account.text);
        s.Password.text = "wrong01";
        s.Click("BtnLogin");
        LoginScene.Until(() => s.HintText == "Wrong account or password.");
        // A failed login leaves the account panel up.
        Assert.True(s.PnlAccount.gameObject.activeSelf);

        s.LogIn("knight01", "secret01", "MainCity");
        // A successful login rewrites Account.txt in the same three-line order.
        Assert.Equal(new[] { "knight01", "secret01", "Server 2" }, File.ReadAllLines(s.AccountFile));
        Assert.Equal("Knight", NickName());
    }

    [Fact]
    public void QuickLogin_RegistersThisMachineOnTheFirstFail_AndANewPlayerStartsTheStory()
    {
        LoginScene s = LoginScene.Connected();
        s.Click("BtnQuick");
        LoginScene.Until(() => Application.loadedLevelName == "Story");

        string mac = EvdeRoCore.getCore().getMacAddress();
        // The value from getMacAddress serves as both the account and the password of the quick
        // account.
        Assert.Equal(new[] { mac, mac, "Server 1" }, File.ReadAllLines(s.AccountFile));
        // An empty NickName marks a new player, who goes to Story rather than MainCity.
        Assert.Equal("", NickName());
    }

    [Fact]
    public void Register_ATakenAccountFails_ANewOneLogsInToTheStory()
    {
        LoginScene s = LoginScene.Connected();
        NGUITools.SetActive(s.PnlRegist.gameObject, true);
        s.RegistAccount.text = "knight01";
        // Password and confirm get the same text, so only the taken account can make the first try
        // fail.
        s.RegistPassword.text = s.RegistConfirm.text = "secret09";
        s.Click("BtnRegist");
        LoginScene.Until(() => s.HintText == "That account is taken.");

        s.RegistAccount.text = "newbie01";
        s.Click("BtnRegist");
        LoginScene.Until(() => Application.loadedLevelName == "Story");
        Assert.Equal(new[] { "newbie01", "secret09", "Server 1" }, File.ReadAllLines(s.AccountFile));
    }

    [Theory]
    [InlineData(1001)]
    [InlineData(1002)]
    public void PlatformSignIn_OpensTheLoginPanel_ThenLogsThePlatformAccountIn(int market)
    {
        // This runs once for market 1001 and once for market 1002, the two platform sign-ins.
        LoginScene s = LoginScene.Open(market);
        LoginScene.Until(() => s.PnlLogin.gameObject.activeSelf);
        string shown = s.LabAccount.text;

        s.Click("BtnLogin");
        LoginScene.Until(() => Application.loadedLevelName == "Story");
        string account = EvdeRoCore.getCore().getAccount().getAccount();
        Assert.StartsWith("Player", account);
        // The platform account, whose name starts with Player, becomes the first line of
        // Account.txt.
        Assert.Equal(account, File.ReadAllLines(s.AccountFile)[0]);
        // UC's account is queried before the panel opens; 91 signs in with its user id at login.
        Assert.Equal(market == 1001 ? account : "", shown);

        // The connection drops; the same platform user signs in again to the same account.
        LoginScene.Server.Online = false;
        LoginScene.Until(() => Application.loadedLevelName == "Login");
        LoginScene.Server.Online = true;
        // Enter builds the scene's objects again for the reloaded Login level, while the Dialog,
        // Hint and Waiting made by Open remain.
        s.Enter();
        LoginScene.Until(() => s.PnlLogin.gameObject.activeSelf);
        s.Click("BtnLogin");
        LoginScene.Until(() => Application.loadedLevelName == "Story");
        // The same platform user gets back the same account.
        Assert.Equal(account, EvdeRoCore.getCore().getAccount().getAccount());
    }

    [Fact]
    public void AboutOpensAndCloses_GamePostShowsItsNoticeOnce()
    {
        LoginScene s = LoginScene.Connected();
        // OnAbout swaps the login panel for the about panel, and OnAboutClosed swaps them back.
        s.Ctrl.SendMessage("OnAbout");
        Assert.True(s.PnlAbout.gameObject.activeSelf);
        Assert.False(s.PnlLogin.gameObject.activeSelf);
        s.Ctrl.SendMessage("OnAboutClosed");
        Assert.False(s.PnlAbout.gameObject.activeSelf);
        Assert.True(s.PnlLogin.gameObject.activeSelf);

        GamePost post = new GameObject("Post").AddComponent<GamePost>();
        post.m_TextList = new GameObject("List").AddComponent<UITextList>();
        UILabel notice = post.m_TextList.gameObject.AddComponent<UILabel>();
        // Any TextAsset can serve as the notice; after one frame its whole text is on the label.
        post.m_Text = Resources.Load<TextAsset>("Config/Language");
        Host.Frame();
        Assert.Equal(post.m_Text.text, notice.text);
        post.SendMessage("OnClick");
        Assert.False(post.gameObject.activeSelf);
        // A second GamePost hides itself on its first frame, so the notice shows only once.
        GamePost again = new GameObject("Post").AddComponent<GamePost>();
        Host.Frame();
        Assert.False(again.gameObject.activeSelf);
    }

    [Fact]
    public void SwitchAccount_BackToLoginLoggedOut_AndEscapeAsksToQuit()
    {
        LoginScene s = LoginScene.Connected();
        s.LogIn("knight01", "secret01", "MainCity");
        ChageAccount change = new GameObject("ChageAccount").AddComponent<ChageAccount>();
        change.m_HintText = "Switch account?";
        change.SendMessage("OnClick");
        Assert.Equal("Switch account?", s.DialogText.text);
        Dialog.Instance.SendMessage("OnClickConfirm");

        Assert.Equal("Login", Application.loadedLevelName);
        // A user id of 0 and no player entity mark the core as logged out.
        Assert.Equal(0, EvdeRoCore.getCore().getAccount().getUserId());
        Assert.Null(EvdeRoCore.getCore().getPlayerManager().getMyPlayerEntity());

        // Pressing Escape in Login asks to quit; the test cancels that dialog rather than
        // confirming it.
        Input.SetKeyDown(KeyCode.Escape);
        Host.Frame();
        Assert.Equal("Quit the game?", s.DialogText.text);
        Dialog.Instance.SendMessage("OnClickCancel");
    }

    [Fact]
    public void NetworkDisconnect_SendsTheGameBackToLoginLoggedOut()
    {
        LoginScene s = LoginScene.Connected();
        s.LogIn("archer01", "secret02", "MainCity");
        // Dropping the connection while in MainCity sends the game back to Login.
        LoginScene.Server.Online = false;
        LoginScene.Until(() => Application.loadedLevelName == "Login");
        Assert.Equal(0, EvdeRoCore.getCore().getAccount().getUserId());
        Assert.Null(EvdeRoCore.getCore().getPlayerManager().getMyPlayerEntity());
    }
}
