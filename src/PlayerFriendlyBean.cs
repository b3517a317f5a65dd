/*
 * Keeps a label showing the local player's FriendlyBean count. The listener writes each changed
 * FriendlyBean value directly into the label it was given. The component subscribes it on enable,
 * fills the label once from the current value, and unsubscribes on disable, destroy or quit.
 * Lookups go from the manager to the own player entity to the PlayerBaseInfo controller and stop
 * quietly at the first null.
 */
using UnityEngine;
using EvdeRo;

public class PlayerPropertyListenerForFriendlyBean : IStrKeyValueContainerListener
{
	public UILabel		LabFriendlyBean;

	public override void onChangeInt(IStrKeyValueContainer pContainer, SStrKeyValuePairInt Pair)
	{
		// Other integer keys are ignored. The new value comes from the change pair, not from a
		// fresh read of the container.
		if (Pair.Key == EntityCtrlerPropertyNames.PlayerBaseInfo.FriendlyBean)
		{
			LabFriendlyBean.text = Pair.Value.ToString();
			return;
		}
	}
}

public class PlayerFriendlyBean : MonoBehaviour 
{
	public UILabel		LabFriendlyBean;
	private PlayerPropertyListenerForFriendlyBean	m_Listener;
	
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
					LabFriendlyBean.text = pCtrler.getProperty().getInt(EntityCtrlerPropertyNames.PlayerBaseInfo.FriendlyBean).ToString();
				}
			}
		}
	}
	
	void RegisterListener()
	{
		if (m_Listener == null)
		{
			// Created once and kept between enables. It holds its own reference to the label, so
			// reassigning LabFriendlyBean later only reaches a listener built after ClearListener.
			m_Listener = new PlayerPropertyListenerForFriendlyBean();
			m_Listener.LabFriendlyBean = this.LabFriendlyBean;
		}
		
		IPlayerManager	playerMgr = EvdeRoCore.getCore().getPlayerManager();
		if (playerMgr != null)
		{
			IEntity playerEntity = playerMgr.getMyPlayerEntity();
			ICtrler pCtrler = playerEntity != null ? playerEntity.findCtrler(EntityCtrlerNames.PlayerBaseInfo) : null;
			if (pCtrler != null)
			{
				pCtrler.getProperty().registerListener(EntityCtrlerPropertyNames.PlayerBaseInfo.FriendlyBean, m_Listener);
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
					pCtrler.getProperty().unregisterListener(EntityCtrlerPropertyNames.PlayerBaseInfo.FriendlyBean, m_Listener);
				}
			}

			// Dropped even if unregistering was skipped because the controller was gone.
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
