/*
 * Picks the server shown on the login panel. It uses the last server if it still exists in the
 * server list and otherwise the recommended zone, then fills the recent-server entry with that
 * server's details. FindServerItemVisitor does the lookup by probing each category of the server
 * list for a child container with the wanted name.
 */
using UnityEngine;
using EvdeRo;

public class FindServerItemVisitor : IStrKeyValueContainerVisitor{
	public string				ServerName;
	public IStrKeyValueContainer m_ServerItem;
	public FindServerItemVisitor(){
	}
	/// <summary>
	/// Returns false on a match and true otherwise. Each call overwrites m_ServerItem, so the field
	/// is non-null after iteration only if the last category visited held ServerName.
	/// </summary>
	public override bool OnAccept(string Key, IStrKeyValueContainer Value ){
		m_ServerItem = Value.getStrContainer( ServerName );
		if( m_ServerItem != null ){
			return false;
		}
		return true;
	}
}
public class LoginPanel : MonoBehaviour {
	public UILabel				LabServer;
	public UILabel				LabLoginName;
	public UIButton				BtnLoginName;
	public RecentServerItem		m_RecentServerItem;
	
	public LoginPanel(){
	}
	// Use this for initialization
	void Start () {
		// 登陆面板
		IRedirect		redirect = EvdeRoCore.getCore().getRedirect();
		string			preserver = EvdeRoCore.getCore().getAccount().getPreServer();
		FindServerItemVisitor		FSIV = new FindServerItemVisitor();
		FSIV.ServerName = preserver;
		redirect.getServerList().iterator( FSIV );
		// Example: if the saved server is no longer listed, the result is null here, so the
		// recommended zone is used and looked up again below.
		if( FSIV.m_ServerItem == null){
			// 如果从文件里读取的服务名字是不存在的服务器则找推荐服务器
			preserver = redirect.getRecommendServerZone();
		}
		LabServer.text = preserver;
		
		if( LabServer.text == string.Empty ){
			LabServer.text = redirect.getRecommendServerZone();
		}
		else{
			// Second lookup, using the final name. If it is still not found, the recent-server
			// entry is left uninitialised.
			FindServerItemVisitor FSIV2 = new FindServerItemVisitor();
			FSIV2.ServerName = LabServer.text;
			redirect.getServerList().iterator( FSIV2 );
			
			if( FSIV2.m_ServerItem != null ){
				// 初始化
				m_RecentServerItem.Init( FSIV2.m_ServerItem );
			}
		}
		// 如果是UC
		if( Core.Market == Market_Const.UCGAMESDK ){
			// 隐藏默认账户按钮
			BtnLoginName.isEnabled = false;
			LabLoginName.text = "UC账号";
		}
	}
	void OnEnable(){
	}
	// Update is called once per frame
	void Update () {
	}
}
