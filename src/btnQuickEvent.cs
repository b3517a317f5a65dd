/*
 * Quick-login button. It logs in with the saved account and password, or with the device's MAC
 * address as both when nothing was saved, on the server in the label. The account and password
 * inputs are not read.
 */
using UnityEngine;

public class btnQuickEvent : MonoBehaviour {
	public UIInput	m_AccountInput;
	public UIInput	m_PasswordInput;
	public UILabel	m_Server;
	public LoginUICtrl	m_LoginUICtrl;
	public string		SelectServerHint;
	public btnQuickEvent () {
	}
	void OnClick(){
		string		server = NGUITools.StripSymbols( m_Server.text );

		// 获取当前账户
		string		account = EvdeRo.EvdeRoCore.getCore().getAccount().getPreAccount();
		// The MAC address pair is the same one AccountListener registers after a first failed
		// login when no account was saved.
		if( account == string.Empty ){
			string		macaddress = EvdeRo.EvdeRoCore.getCore().getMacAddress();
			string		password = macaddress;
			m_LoginUICtrl.Login( macaddress, password, server );
		}
		else{
			string		password = EvdeRo.EvdeRoCore.getCore().getAccount().getPrePassword();
			m_LoginUICtrl.Login( account, password, server );
		}
	}
}
