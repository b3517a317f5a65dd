/*
 * Drives the login button twice, once with a three-letter account and once with an empty password,
 * and reads the hint text each case leaves under the UI root.
 */
using UnityEngine;
using Xunit;

// LoginUICtrl.Login checks the typed account before anything goes to the core (Market 0).
public class LoginValidationTests
{
    static UIInput Input(string text)
    {
        UIInput input = new GameObject("Input").AddComponent<UIInput>();
        input.text = text;
        return input;
    }

    [Fact]
    public void ShortAccountOrEmptyPassword_ShowsItsHint_AndSendsNothing()
    {
        // The scene lives in statics shared between tests, so it is reset first.
        Host.Reset();
        Core.Market = 0;
        UIRoot root = new GameObject("UI Root").AddComponent<UIRoot>();
        // The tip prefab needs an Animation and a child UILabel, and the assertions read that
        // label's text.
        GameObject tip = new GameObject("Tip");
        tip.AddComponent<Animation>();
        GameObject text = new GameObject("Text");
        text.transform.parent = tip.transform;
        text.AddComponent<UILabel>();
        Hint hint = new GameObject("Hint").AddComponent<Hint>();
        hint.PrefabTip = tip;
        hint.Root = root;

        LoginUICtrl ctrl = new GameObject("LoginUICtrl").AddComponent<LoginUICtrl>();
        // Hints are picked by index: index 3 is expected for the short account and index 2 for the
        // empty password.
        ctrl.ErrorHint = new string[] { "no server", "no account", "no password", "account short", "account long", "password short", "password long", "passwords differ" };
        btnLoginEvent button = new GameObject("btnLogin").AddComponent<btnLoginEvent>();
        button.m_AccountInput = Input("abc");
        button.m_PasswordInput = Input("secret1");
        button.m_Server = new GameObject("LabServer").AddComponent<UILabel>();
        button.m_Server.text = "Server 1";
        button.m_LoginCtrl = ctrl;
        // The last assertion checks that this is still empty after both clicks.
        RedirectListenerForUI.Account = string.Empty;

        button.SendMessage("OnClick");
        Host.Frame();
        Assert.Equal("account short", root.GetComponentInChildren<UILabel>().text);

        // Six letters pass the length check, so the empty password is what the next hint reports.
        button.m_AccountInput.text = "abcdef";
        button.m_PasswordInput.text = string.Empty;
        button.SendMessage("OnClick");
        Assert.Equal("no password", root.GetComponentInChildren<UILabel>().text);
        Assert.Equal(string.Empty, RedirectListenerForUI.Account);
    }
}
