/*
 * Keeps a label showing the local player's coin count. On enable it subscribes a coin listener to
 * the player's base-info property container, then reads the current value once. On disable,
 * destroy or quit it unsubscribes. Both registering and reading go from the manager to the own
 * player entity to the PlayerBaseInfo controller, and each step gives up quietly when a link is
 * null.
 */
using UnityEngine;
using EvdeRo;

public class PlayerCoin : MonoBehaviour 
{
	public UILabel		LabCoin;
	private PlayerPropertyListenerForCoin	m_Listener;
	
	/// <summary>
	/// Reads Coin straight from the container. If the manager, entity or controller is missing, the
	/// label keeps its old text.
	/// </summary>
	void Refresh()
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
					LabCoin.text = pCtrler.getProperty().getInt(EntityCtrlerPropertyNames.PlayerBaseInfo.Coin).ToString();
				}
			}
		}
	}
	
	void RegisterListener()
	{
		// The listener is created once and reused. It receives the label reference at creation, so
		// LabCoin must be assigned before the first enable.
		if (m_Listener == null)
		{
			m_Listener = new PlayerPropertyListenerForCoin();
			m_Listener.LabCoin = this.LabCoin;
		}
		
		IPlayerManager	playerMgr = EvdeRoCore.getCore().getPlayerManager();
		if (playerMgr != null)
		{
			IEntity playerEntity = playerMgr.getMyPlayerEntity();
			ICtrler pCtrler = playerEntity != null ? playerEntity.findCtrler(EntityCtrlerNames.PlayerBaseInfo) : null;
			if (pCtrler != null)
			{
				pCtrler.getProperty().registerListener(EntityCtrlerPropertyNames.PlayerBaseInfo.Coin, m_Listener);
			}
		}
	}
	
	void ClearListener()
	{
		if (m_Listener != null)
		{
			IPlayerManager	playerMgr = EvdeRoCore.getCore().getPlayerManager();
			if (playerMgr != null)
			{
				IEntity playerEntity = EvdeRoCore.getCore().getPlayerManager().getMyPlayerEntity();
				ICtrler pCtrler = playerEntity != null ? playerEntity.findCtrler(EntityCtrlerNames.PlayerBaseInfo) : null;
				if (pCtrler != null)
				{
					pCtrler.getProperty().unregisterListener(EntityCtrlerPropertyNames.PlayerBaseInfo.Coin, m_Listener);
				}
			}

			// Cleared even when the controller could not be found, so the next enable builds and
			// registers a new listener.
			m_Listener = null;
		}	
	}
	
	void OnDestroy()
	{
		ClearListener();
	}
	
	void OnEnable()
	{
		RegisterListener();
		
		Refresh();
	}
	
	void OnDisable()
	{
		ClearListener();
	}
	
	void OnApplicationQuit()
	{
		ClearListener();
	}
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
