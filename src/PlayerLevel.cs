/*
 * Keeps a label showing the local player's level as "LV:" plus the number. Level is an unsigned
 * short, so the listener overrides onChangeUShort, not onChangeInt. The component registers the
 * listener on enable, fills the label once from the stored value, and unregisters on disable,
 * destroy or quit.
 */
using UnityEngine;
using EvdeRo;

public class PlayerPropertyListenerForLevel : IStrKeyValueContainerListener
{
	public UILabel		LabLevel;

	public override void onChangeUShort(IStrKeyValueContainer pContainer, SStrKeyValuePairUShort Pair)
	{
		if (Pair.Key == EntityCtrlerPropertyNames.PlayerBaseInfo.Level)
		{
			// Uses the same "LV:" prefix as Refresh, so the label looks the same whichever path
			// wrote it.
			LabLevel.text = @"LV:" + Pair.Value.ToString();
			return;
		}
	}
}

public class PlayerLevel : MonoBehaviour 
{
	public UILabel		LabLevel;
	private PlayerPropertyListenerForLevel	m_Listener;
	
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
					// Nothing is written when the controller chain is incomplete, so the label
					// keeps its previous text.
					LabLevel.text = @"LV:" + pCtrler.getProperty().getUShort(EntityCtrlerPropertyNames.PlayerBaseInfo.Level).ToString();
				}
			}
		}
	}
	
	
	void RegisterListener()
	{
		if (m_Listener == null)
		{
			m_Listener = new PlayerPropertyListenerForLevel();
			// The label is bound once, when the listener is created.
			m_Listener.LabLevel = LabLevel;
		}
		
		IPlayerManager	playerMgr = EvdeRoCore.getCore().getPlayerManager();
		if (playerMgr != null)
		{
			IEntity playerEntity = playerMgr.getMyPlayerEntity();
			ICtrler pCtrler = playerEntity != null ? playerEntity.findCtrler(EntityCtrlerNames.PlayerBaseInfo) : null;
			if (pCtrler != null)
			{
				pCtrler.getProperty().registerListener(EntityCtrlerPropertyNames.PlayerBaseInfo.Level, m_Listener);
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
					pCtrler.getProperty().unregisterListener(EntityCtrlerPropertyNames.PlayerBaseInfo.Level, m_Listener);
				}
			}
			
			// Cleared whether or not unregistering happened, so the next enable starts with a new
			// listener.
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
