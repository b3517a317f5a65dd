/*
 * Opening server selection reloads List with the category named by the server list's
 * DefaultCategory string. If no such category exists, refresh keeps the current items.
 */
using UnityEngine;
using EvdeRo;

public class btnSelectServerEvent : MonoBehaviour {
	public ServerList		List;
	
	public btnSelectServerEvent(){
	
	}
	private void OnClick(){
		if( List != null ){
			string		defaultCategory = EvdeRoCore.getCore().getServerList().getString("DefaultCategory");
			List.refresh( defaultCategory );
		}
	}
}
