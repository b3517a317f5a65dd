/*
 * Login button handler. It strips NGUI markup from the account, password and server texts and
 * passes them to LoginUICtrl.Login, which does the validation; the result is ignored here.
 */
using UnityEngine;

public class btnLoginEvent : MonoBehaviour {
	public UIInput		m_AccountInput;
	public UIInput		m_PasswordInput;
	public UILabel		m_Server;
	public LoginUICtrl	m_LoginCtrl;
	public btnLoginEvent(){
	}	
	void OnClick(){
		string		account = NGUITools.StripSymbols( m_AccountInput.text );
		string		password = NGUITools.StripSymbols( m_PasswordInput.text );
		string		server = NGUITools.StripSymbols( m_Server.text );
		m_LoginCtrl.Login( account, password, server );
	}
}
