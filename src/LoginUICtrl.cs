/*
 * Controller for the login scene. It validates login and registration input, puts the credentials
 * into RedirectListenerForUI's static fields and starts a redirect. It also owns the account and
 * player-manager listeners. These are registered in OnEnable and removed on disable, quit or
 * destroy, so they only receive callbacks while this object is enabled. Start hands the login
 * panel and account label to Redirect before the market SDK is initialised.
 */
using UnityEngine;
using EvdeRo;

public class LoginUICtrl : MonoBehaviour {
	// 错误代码
	private enum ErrorType{
		etServerIsNull = 0,			// 服务区域
		etAccountIsNull,			// 账号
		etPasswordIsNull,			// 密码
		etAccountShort,				// 账号太短
		etAccountLong,				// 账号太长
		etPasswordShort,			// 密码太短
		etPasswordLong,				// 密码太长
		etPasswordDiffent,			// 两次密码输入不一致
	}
	
	public string[]				ErrorHint;
	public UISprite				GameLogo;
	public UIPanel				PnlAbout;
	
	// 主面板
	public UIPanel				LoginPanel;
	public UIPanel				pnlAccount;
	public UIPanel				pnlRegist;
	
	// 账户面板输入
	public UIInput				AccountInput;
	public UILabel				labAccount;
	public UIInput				PasswordInput;
	// 注册面板输入
	public UIInput				registAccountInput;
	public UIInput				registPasswordInput;
	public UIInput				registConfirmPasswordInput;
	
	public UILabel				LabServer;
	public string				LoginFailHint;
	public string				RegistFailHint;
	/// <summary>
	/// Accepts only ASCII letters and digits and returns '\0' for any other character. Refresh
	/// attaches it to every account and password input.
	/// </summary>
	public char InputValidator(string currentText, char nextChar){
		if( (nextChar >= 'A' && nextChar <= 'Z') || 
		    (nextChar >= 'a' && nextChar <= 'z') ||
		    (nextChar >= '0' && nextChar <= '9'))
			return nextChar;
		return '\0';
	}
	private AccountListener				m_AccountListener;
	private LoginPlayManangerListener	m_PlayManangerListener;
	
	// 立即登陆
	public bool Login( string Account, string Password, string Server ){
		// Input checks run only in the Internal_HTTP market; other markets go straight to the
		// redirect. Checks stop at the first failure, in this order: server, account, password,
		// then the lengths, each of which must be 6 to 12 characters inclusive. Example: account
		// "abc12" has 5 characters, so the etAccountShort hint is shown and false is returned.
		if( Core.Market == Market_Const.Internal_HTTP ){
			if( string.IsNullOrEmpty( Server ) ){
				Hint.ShowHint( ErrorHint[(int)ErrorType.etServerIsNull], false );
				return false;
			}
			
			if( string.IsNullOrEmpty( Account ) ){
				Hint.ShowHint( ErrorHint[(int)ErrorType.etAccountIsNull], false );
				return false;
			}
			
			if( string.IsNullOrEmpty( Password ) ){
				Hint.ShowHint( ErrorHint[(int)ErrorType.etPasswordIsNull], false );
				return false;
			}

			if( Account.Length < 6 ){
				Hint.ShowHint( ErrorHint[(int)ErrorType.etAccountShort], false );
				return false;
			}
			
			if( Account.Length > 12 ){
				Hint.ShowHint( ErrorHint[(int)ErrorType.etAccountLong], false );
				return false;
			}
			
			if( Password.Length < 6 ){
				Hint.ShowHint( ErrorHint[(int)ErrorType.etPasswordShort], false );
				return false;
			}
			
			if( Password.Length > 12 ){
				Hint.ShowHint( ErrorHint[(int)ErrorType.etPasswordLong], false );
				return false;
			}
		}
		
		// The credentials are stored in RedirectListenerForUI's static fields before redirect() is
		// called. bLogin true marks a login, while regist sets it to false.
		RedirectListenerForUI.Account = Account;
		RedirectListenerForUI.Password = Password;
		RedirectListenerForUI.ServerName = Server;
		RedirectListenerForUI.bLogin = true;
		IRedirect			redirect = EvdeRoCore.getCore().getRedirect();
		// The return value means only that validation passed. With no redirect object the method
		// still returns true but shows no waiting indicator.
		if( redirect != null ){
			redirect.redirect();
			Waiting.Show();
		}
		return true;
	}
	/// <summary>
	/// Applies the same checks as Login in every market, plus a check that Password equals
	/// PasswordConfirm. Unlike Login, it shows no waiting indicator.
	/// </summary>
	public bool regist( string Account, string Password, string PasswordConfirm, string Server ){
		// 错误检查
		if( string.IsNullOrEmpty( Server ) ){
			Hint.ShowHint( ErrorHint[(int)ErrorType.etServerIsNull], false );
			return false;
		}
		
		if( string.IsNullOrEmpty( Account ) ){
			Hint.ShowHint( ErrorHint[(int)ErrorType.etAccountIsNull], false );
			return false;
		}
		
		if( string.IsNullOrEmpty( Password ) ){
			Hint.ShowHint( ErrorHint[(int)ErrorType.etPasswordIsNull], false );
			return false;
		}

		if( Account.Length < 6 ){
			Hint.ShowHint( ErrorHint[(int)ErrorType.etAccountShort], false );
			return false;
		}
		
		if( Account.Length > 12 ){
			Hint.ShowHint( ErrorHint[(int)ErrorType.etAccountLong], false );
			return false;
		}
		
		if( Password.Length < 6 ){
			Hint.ShowHint( ErrorHint[(int)ErrorType.etPasswordShort], false );
			return false;
		}
		
		if( Password.Length > 12 ){
			Hint.ShowHint( ErrorHint[(int)ErrorType.etPasswordLong], false );
			return false;
		}
		
		if( Password != PasswordConfirm ){
			Hint.ShowHint( ErrorHint[(int)ErrorType.etPasswordDiffent], false );
			return false;
		}

		RedirectListenerForUI.Account = Account;
		RedirectListenerForUI.Password = Password;
		RedirectListenerForUI.ServerName = Server;
		RedirectListenerForUI.bLogin = false;
		IRedirect			redirect = EvdeRoCore.getCore().getRedirect();
		if( redirect != null ){
			redirect.redirect();
		}
		
		return true;
	}
	
	/// <summary>
	/// Prefills the account label and inputs with the previously used account and password, and
	/// attaches InputValidator to all five inputs.
	/// </summary>
	private void Refresh(){
		AccountInput.text = EvdeRoCore.getCore().getAccount().getPreAccount();
		labAccount.text = EvdeRoCore.getCore().getAccount().getPreAccount();
		
		PasswordInput.text = EvdeRoCore.getCore().getAccount().getPrePassword();
		
		// 输入的字符查询
		AccountInput.validator = InputValidator;
		PasswordInput.validator = InputValidator;

		registAccountInput.validator = InputValidator;
		registPasswordInput.validator = InputValidator;
		registConfirmPasswordInput.validator = InputValidator;
	}
	
	// Use this for initialization
	private void Start () {
		// The game logo is hidden only in the Internal_HTTP market.
		if( Core.Market == Market_Const.Internal_HTTP ){
			NGUITools.SetActiveSelf( GameLogo.gameObject, false );
		}
		else{
			NGUITools.SetActiveSelf( GameLogo.gameObject, true );
		}
		
		// Redirect.Count is reset, and the static panel and label references are set, before
		// InitMarketSDK runs.
		Redirect.Count = 0;
		
		Redirect.m_pnlLogin = LoginPanel;
		Redirect.m_labAccount = labAccount;
		Redirect.getRedirect().InitMarketSDK();
	}
	private void OnEnable(){
		//register listener
		RegisterListener();
		
		Refresh();
	}
	private void OnDisable(){
		// clear listener
		ClearListener();
	}
	private void OnApplicationQuit(){
		// clear listener
		ClearListener();
	}
	private void OnDestroy(){
		ClearListener();
	}

	/// <summary>
	/// Each listener is created only when its field is null, so repeated enables do not register
	/// twice. The hints and panels are copied into the account listener only here, so later changes
	/// to these fields reach it only after a disable and enable.
	/// </summary>
	private void RegisterListener(){
		if( m_PlayManangerListener == null ){
			m_PlayManangerListener = new LoginPlayManangerListener();
			EvdeRoCore.getCore().getPlayerManager().registerListener( m_PlayManangerListener );
		}
		if( m_AccountListener == null ){
			m_AccountListener = new AccountListener();
			m_AccountListener.LoginPanel = LoginPanel;
			m_AccountListener.pnlAccount = pnlAccount;
			m_AccountListener.labServer = LabServer;
			m_AccountListener.pnlRegist = pnlRegist;

			m_AccountListener.LoginFailHint = LoginFailHint;
			m_AccountListener.RegistFailHint = RegistFailHint;
			EvdeRoCore.getCore().getAccount().registerListener( m_AccountListener );
		}
	}
	/// <summary>
	/// Unregisters and nulls each listener. Because of the null checks, later calls such as
	/// OnDestroy after OnDisable do nothing.
	/// </summary>
	private void ClearListener(){
		if( m_AccountListener != null ){
			EvdeRoCore.getCore().getAccount().unregisterListener( m_AccountListener );
			m_AccountListener = null;
		}
		if( m_PlayManangerListener != null ){
			EvdeRoCore.getCore().getPlayerManager().unregisterListener( m_PlayManangerListener );
			m_PlayManangerListener = null;
		}
	}
	/// <summary>
	/// OnAbout and OnAboutClosed swap the about panel and the login panel, and show the game logo
	/// only while the about panel is open.
	/// </summary>
	private void OnAbout(){
		
		if( GameLogo != null ){
			NGUITools.SetActiveSelf( GameLogo.gameObject, true );
		}
		NGUITools.SetActive( PnlAbout.gameObject, true );
		NGUITools.SetActive( LoginPanel.gameObject, false );
	}
	
	private void OnAboutClosed(){
		if( GameLogo != null ){
			NGUITools.SetActiveSelf( GameLogo.gameObject, false );
		}
		NGUITools.SetActive( PnlAbout.gameObject, false );
		NGUITools.SetActive( LoginPanel.gameObject, true );
	}
}
