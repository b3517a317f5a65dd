/*
 * Drives the login screen's three panels (login, account, register) from account-service
 * callbacks. When a login starts, all three panels are hidden and a waiting indicator is shown. On
 * success the credentials are saved to Account.txt. On failure it either registers a device
 * account without asking or brings the account panel back with a hint. m_Count limits the
 * automatic registration to the first failure seen by this listener instance when no account was
 * used before. LoginUICtrl fills the panel and hint fields before it registers the listener.
 */
using UnityEngine;
using System.Collections;
using EvdeRo;

public class AccountListener : IAccountListener {
	public UIPanel			LoginPanel;
	public UIPanel			pnlAccount;
	/// <summary>
	/// Its text is the server name used for the automatic registration.
	/// </summary>
	public UILabel			labServer;
	public UIPanel			pnlRegist;
	
	public string			LoginFailHint;
	public string			RegistFailHint;
	
	/// <summary>
	/// Number of login failures seen so far. Only the first one can lead to automatic registration.
	/// </summary>
	private int				m_Count;
	public AccountListener(){
		m_Count = 0;
	}
	/// <summary>
	/// Slides all three panels out to the left and disables each one when its animation ends, so no
	/// panel is shown while the request is pending.
	/// </summary>
	public override void onAccountBeginLogin( IAccount pClientAccount, SWIGTYPE_p_int Reserve ){
		// 启动回应菊花
		Waiting.Show();
		
		Animation		a;
		a = LoginPanel.gameObject.GetComponent<Animation>();
		ActiveAnimation.Play( a, "MoveLeft", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterForward );
		
		a = pnlAccount.gameObject.GetComponent<Animation>();
		ActiveAnimation.Play( a, "MoveLeft", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterForward );
		
		a = pnlRegist.gameObject.GetComponent<Animation>();
		ActiveAnimation.Play( a, "MoveLeft", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterForward );
	}
	public override void onAccountLoginSuccess( IAccount pClientAccount, SWIGTYPE_p_int UserId ){
		// 关闭回应菊花
		Waiting.Hide();

		// create
		Utils.DeleteFile( Application.persistentDataPath, "Account.txt" );
		// Any old Account.txt has just been deleted. This list holds, in order, the account,
		// password and server name that CreateFile writes below.
		System.Collections.ArrayList		Array = new System.Collections.ArrayList();
		Array.Add( pClientAccount.getAccount() );
		Array.Add( pClientAccount.getPassword() );
		Array.Add( pClientAccount.getServerName() );

		// In the UC market the server name is also kept in UCConfig.
		if( Core.Market == Market_Const.UCGAMESDK )
		{
			UCConfig.servername = pClientAccount.getServerName();
		}
		Utils.CreateFile( Application.persistentDataPath, "Account.txt", Array );
	}
	public override void onAccountLoginFail( IAccount pClientAccount, SWIGTYPE_p_int Reserve ){
		Waiting.Hide();
		string		pre = EvdeRoCore.getCore().getAccount().getPreAccount();
		// 如果帐号登陆没有登陆过
		if( pre == string.Empty && m_Count == 0 )
		{
			// Reached only on the first failure when no account was used before. The device's MAC
			// address becomes both account and password and is registered on the server shown in
			// labServer. For example, if a fresh install's first login fails, it registers instead
			// of showing the hint; a second failure takes the else branch.
			string account = EvdeRoCore.getCore().getMacAddress();
			string password = account;

			// 注册
			EvdeRoCore.getCore().getAccount().regist( account, password, string.Empty, labServer.text );
		}
		else
		{
			// Otherwise the hint is shown. The login and register panels slide away, and the
			// account panel is enabled and moved to the centre so the user can retype the
			// credentials.
			Hint.ShowHint( LoginFailHint, false );

		
			Animation		a;
			a = LoginPanel.gameObject.GetComponent<Animation>();
			ActiveAnimation.Play( a, "MoveLeft", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterForward );
			
			a = pnlRegist.gameObject.GetComponent<Animation>();
			ActiveAnimation.Play( a, "MoveLeft", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterForward );
			
			a = pnlAccount.gameObject.GetComponent<Animation>();
			if( a != null ){
				ActiveAnimation.Play( a, "MoveCenter", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable );
			}
		}

		// Counted on both branches, so every later failure shows the hint.
		m_Count ++;
	}
	public override void onAccountLogout( IAccount pClientAccount, SWIGTYPE_p_int Reserve ){
	}
	/// <summary>
	/// Mirrors the login-failure path for registration, except that the register panel comes back
	/// to the centre instead of the account panel. Result is not inspected, so every failure shows
	/// the same RegistFailHint.
	/// </summary>
	public override void onAccountRegistFail( IAccount pClientAccount, int Result ){
		Waiting.Hide();
		Hint.ShowHint( RegistFailHint, false );
		
		Animation		a;
		a = LoginPanel.gameObject.GetComponent<Animation>();
		ActiveAnimation.Play( a, "MoveLeft", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterForward );
		
		a = pnlAccount.gameObject.GetComponent<Animation>();
		ActiveAnimation.Play( a, "MoveLeft", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterForward );
		
		a = pnlRegist.gameObject.GetComponent<Animation>();
		if( a != null ){
			ActiveAnimation.Play( a, "MoveCenter", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable );
		}
	}
	public override void onQueryPlatformAccountCompleted( IAccount pClientAccount ){
		// Once the platform account lookup finishes, Redirect shows the login panel.
		Redirect.getRedirect().ShowLoginPanel();
	}
	
	public override void   onNetworkDisconnect( IAccount pClientAccount, SWIGTYPE_p_int Result ){
	}
}
