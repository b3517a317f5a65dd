/*
 * Sends the player to the right scene once the player entity exists or role creation ends. A
 * player whose NickName is empty goes to the Story scene. Otherwise the main city loads, and in
 * the UC market the zone and name are reported to the UC SDK. Activity, PVP and gank queries are
 * issued on every player creation, whichever branch is taken.
 */
using UnityEngine;
using EvdeRo;

public class LoginPlayManangerListener : IPlayerManagerListener {
	public			string				CreatRoleFialHint;
	public			btnSelectInitCard		m_BtnEnter;
	public LoginPlayManangerListener(){
	}
	public override void  onAfterPlayerCreate( IPlayerManager pPlayerManager, IEntity Entity ){
		// The nickname lives at Player/PlayerBaseInfo/NickName in the entity's property tree.
		IStrKeyValueContainer		RootProperty = Entity.getRootProperty();
		IStrKeyValueContainer		PlayerProperty = RootProperty.getStrContainer( "Player" );
		IStrKeyValueContainer		PlayerBaseProperty = PlayerProperty.getStrContainer( "PlayerBaseInfo" );

		string		name = PlayerBaseProperty.getString( "NickName" );
		Debug.Log( "Nickname:" + name );
		// 这里自动查询一次活动信息
		EvdeRoCore.getCore().getPVE().queryActivityInfo();
		// 如果名字为空，进入创建角色界面
		if( name == string.Empty ){
			LevelLoading.LoadLevel( "Story", "Story" );
		}
		else{
			EvdeRoCore.getCore().getPVE().queryEvaluation();
			LevelLoading.LoadLevel( "MainCity", "Main City" );

			// notify zone, create role
			if ( Core.Market == Market_Const.UCGAMESDK ) {
				NotifyUC(name);
			}
		}

		// Issued after either scene load has been requested, for both new and existing players.
		EvdeRoCore.getCore().getPVPTopList().queryTopList();
		EvdeRoCore.getCore().getGankSystem().queryTopList();
		EvdeRoCore.getCore().getGankSystem().queryBaseInfo();
	}
	///创建角色成功
	public override void  onCreateRoleSuccess( IPlayerManager pPlayerManager, string NickName, string InitCard ){
		Waiting.Hide();
		// 进入游戏
		LevelLoading.LoadLevel( "MainCity", "Main City" );

		// notify zone, create role
		if ( Core.Market == Market_Const.UCGAMESDK ) {
			NotifyUC(NickName);
		}
	}
	///创建角色失败
	public override void  onCreateRoleFail( IPlayerManager pPlayerManager, string NickName, string InitCard ){
		// Re-enables the enter button so the player can try again.
		m_BtnEnter.enabled = true;
		Hint.ShowHint( CreatRoleFialHint, false );
	}

	/// <summary>
	/// Reports the current server name and nickname to UC; the middle argument is the literal "0".
	/// </summary>
	void NotifyUC(string nickName){
		string		serverName = EvdeRoCore.getCore().getAccount().getServerName();
		UCGameSdk.notifyZone( serverName, "0", nickName );
	}
}
