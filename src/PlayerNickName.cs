/*
 * Fills a label once, in Start, with the local player's nickname from the base-info controller. It
 * neither subscribes to changes nor rereads later, and a missing manager, entity or controller
 * leaves the label untouched.
 */
using UnityEngine;
using EvdeRo;

public class PlayerNickName : MonoBehaviour 
{
	public	UILabel	labNickName;

	// Use this for initialization
	void Start () 
	{
		
		IPlayerManager playerMgr = EvdeRoCore.getCore().getPlayerManager();
		
		if (playerMgr != null)
		{
			IEntity playerEntity = playerMgr.getMyPlayerEntity();
			if (playerEntity != null)
			{
				ICtrler pCtrler = playerEntity.findCtrler(EntityCtrlerNames.PlayerBaseInfo);
				if (pCtrler != null)
				{
					labNickName.text = pCtrler.getProperty().getString(EntityCtrlerPropertyNames.PlayerBaseInfo.NickName).ToString();
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
