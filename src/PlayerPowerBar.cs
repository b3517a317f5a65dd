/*
 * Shows the local player's power as a slider and a "current/max" label. The maximum is the Power
 * entry in the controller definition's default property values, not a separate stored field. A
 * listener calls Refresh on each Power change. The bar registers it on enable, refreshes once, and
 * unregisters it on disable, destroy or quit.
 */
using UnityEngine;
using EvdeRo;

public class PlayerPropertyListenerForPowerBar : IStrKeyValueContainerListener
{
	public PlayerPowerBar m_PPB;
	
	public override void onChangeInt(IStrKeyValueContainer pContainer, SStrKeyValuePairInt Pair)
	{
		// Any other integer key is ignored.
		if (Pair.Key == EntityCtrlerPropertyNames.PlayerBaseInfo.Power)
		{
			m_PPB.Refresh();
			return;
		}
	}
}

public class PlayerPowerBar : MonoBehaviour 
{
	public UISlider				pbPower;
	public UILabel				labPower;
	
	private EvdeRo.IPlayerManager m_PM;
	private PlayerPropertyListenerForPowerBar	m_Listener;

	public void Refresh()
	{
		m_PM = EvdeRoCore.getCore().getPlayerManager();
		if (m_PM != null)
		{
			IEntity playerEntity = m_PM.getMyPlayerEntity();
			if (playerEntity != null)
			{
				ICtrler pCtrler = playerEntity.findCtrler(EntityCtrlerNames.PlayerBaseInfo);
				if (pCtrler != null)
				{
					// The default value of Power serves as its cap. A current value of 45 against
					// a default of 60 gives 45/60 and a slider of 0.75.
					int maxPower = pCtrler.getDefine().getPropertyDefaultValues().getInt(EntityCtrlerPropertyNames.PlayerBaseInfo.Power);
					int value = pCtrler.getProperty().getInt(EntityCtrlerPropertyNames.PlayerBaseInfo.Power);
					// Both widgets are optional, and each is updated only if assigned.
					if (pbPower != null)
					{
						pbPower.sliderValue = (float)value/(float)(maxPower);
					}
					if (labPower != null)
					{
						labPower.text = value.ToString() + @"/" + maxPower.ToString();
					}
				}
			}
		}
	}
	
	void RegisterListener()
	{
		if (m_Listener == null)
		{
			m_Listener = new PlayerPropertyListenerForPowerBar();
			m_Listener.m_PPB = this;
		}
		
		IPlayerManager	playerMgr = EvdeRoCore.getCore().getPlayerManager();
		if (playerMgr != null)
		{
			IEntity playerEntity = playerMgr.getMyPlayerEntity();
			ICtrler pCtrler = playerEntity != null ? playerEntity.findCtrler(EntityCtrlerNames.PlayerBaseInfo) : null;
			if (pCtrler != null)
			{
				pCtrler.getProperty().registerListener(EntityCtrlerPropertyNames.PlayerBaseInfo.Power, m_Listener);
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
					pCtrler.getProperty().unregisterListener(EntityCtrlerPropertyNames.PlayerBaseInfo.Power, m_Listener);
				}
			}

			// Cleared after unregistering so a later enable re-creates and registers the listener.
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
