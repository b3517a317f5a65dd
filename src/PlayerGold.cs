/*
 * Keeps a label showing the local player's gold. The listener copies each changed Gold value into
 * the label it holds. The component creates the listener once, registers it on enable, fills the
 * label from the current value, and unregisters it on disable, destroy or quit.
 */
using UnityEngine;
using EvdeRo;

public class PlayerPropertyListenerForGold : IStrKeyValueContainerListener
{
	public UILabel		LabGold;

	public override void onChangeInt(IStrKeyValueContainer pContainer, SStrKeyValuePairInt Pair)
	{
		// Any key other than Gold is ignored.
		if (Pair.Key == EntityCtrlerPropertyNames.PlayerBaseInfo.Gold)
		{
			LabGold.text = Pair.Value.ToString();
			return;
		}
	}
}

public class PlayerGold : MonoBehaviour 
{
	public UILabel		LabGold;

	
	/// <summary>
	/// Fills the label from the stored value at enable time. A missing manager, entity or
	/// controller leaves the label unchanged.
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
					LabGold.text = pCtrler.getProperty().getInt(EntityCtrlerPropertyNames.PlayerBaseInfo.Gold).ToString();
				}
			}
		}
	}
	
	private PlayerPropertyListenerForGold	m_Listener;
	
	void RegisterListener()
	{
		if (m_Listener == null)
		{
			m_Listener = new PlayerPropertyListenerForGold();
			// The label is handed to the listener at creation, so LabGold must be set before the
			// first OnEnable.
			m_Listener.LabGold = LabGold;
		}
		
		IPlayerManager	playerMgr = EvdeRoCore.getCore().getPlayerManager();
		if (playerMgr != null)
		{
			IEntity playerEntity = playerMgr.getMyPlayerEntity();
			ICtrler pCtrler = playerEntity != null ? playerEntity.findCtrler(EntityCtrlerNames.PlayerBaseInfo) : null;
			if (pCtrler != null)
			{
				pCtrler.getProperty().registerListener(EntityCtrlerPropertyNames.PlayerBaseInfo.Gold, m_Listener);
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
					pCtrler.getProperty().unregisterListener(EntityCtrlerPropertyNames.PlayerBaseInfo.Gold, m_Listener);
				}
			}
			
			// Reset to null so repeated disable or destroy calls skip unregistering.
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
