/*
 * Register button handler. It strips NGUI markup from the four fields and calls LoginUICtrl.regist
 * with the arguments in the order account, password, confirmation, server, which differs from the
 * order they are read here.
 */
using UnityEngine;

public class btnRegistEvent : MonoBehaviour {
	public UIInput		m_AccountInput;
	public UIInput		m_PasswordInput;
	public UIInput		m_PasswordConfirmInput;
	public UILabel		m_Server;
	public LoginUICtrl	m_LoginCtrl;
	public btnRegistEvent(){
	}	
	void OnClick(){
		string		account = NGUITools.StripSymbols( m_AccountInput.text );
		string		password = NGUITools.StripSymbols( m_PasswordInput.text );
		string		server = NGUITools.StripSymbols( m_Server.text );
		string		passwordConfirm = NGUITools.StripSymbols( m_PasswordConfirmInput.text );
		m_LoginCtrl.regist( account, password, passwordConfirm, server );
	}
}
