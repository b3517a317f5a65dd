/*
 * Shows the local player's knighthood name and the progress toward the next knighthood as a
 * prestige slider and label. A listener on the unsigned Prestige property calls back into Refresh,
 * which uses the knighthood table for both the name and the prestige bounds. Unlike the sibling
 * bars, RegisterListener creates the listener only when the player entity exists, and registers it
 * only at creation.
 */
using UnityEngine;
using EvdeRo;

public class PlayerPropertyListenerForPrestigeBar : IStrKeyValueContainerListener
{
	public PlayerPrestigeBar m_PPB;
	
	/// <summary>
	/// Prestige is unsigned, so this overrides onChangeUInt.
	/// </summary>
	public override void onChangeUInt(IStrKeyValueContainer pContainer, SStrKeyValuePairUInt Pair)
	{
		if (Pair.Key == EntityCtrlerPropertyNames.PlayerBaseInfo.Prestige)
		{
			m_PPB.Refresh();
			return;
		}
	}
}

public class PlayerPrestigeBar : MonoBehaviour 
{
	public UISlider				m_pbPrestige;
	public UILabel				m_labKnighthood;
	public UILabel				m_labPrestige;
	
	private EvdeRo.IPlayerManager m_PM;
	private PlayerPropertyListenerForPrestigeBar	m_Listener;
	
	void RegisterListener()
	{
		IPlayerManager	playerMgr = EvdeRoCore.getCore().getPlayerManager();
		if (playerMgr != null)
		{
			// Registration happens only alongside creation. If the listener already exists nothing
			// is re-registered, and if the entity is missing no listener is made, so the next
			// enable tries again.
			if (m_Listener == null)
			{
				IEntity playerEntity = playerMgr.getMyPlayerEntity();
				if (playerEntity == null)
				{
					return;
				}
				m_Listener = new PlayerPropertyListenerForPrestigeBar();
				m_Listener.m_PPB = this;
				
				ICtrler pCtrler = playerEntity.findCtrler(EntityCtrlerNames.PlayerBaseInfo);
				if (pCtrler != null)
				{
					pCtrler.getProperty().registerListener(EntityCtrlerPropertyNames.PlayerBaseInfo.Prestige, m_Listener);
				}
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
					pCtrler.getProperty().unregisterListener(EntityCtrlerPropertyNames.PlayerBaseInfo.Prestige, m_Listener);
				}
			}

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
	
	public void Refresh()
	{
		IPlayerManager playerMgr = EvdeRoCore.getCore().getPlayerManager();
		if (playerMgr != null)
		{
			IEntity playerEntity = playerMgr.getMyPlayerEntity();
			if (playerEntity != null)
			{
				// The knighthood comes from this helper controller, while Prestige is read from
				// the property container found through the entity.
				CCtrlerPlayerBaseInfo mbinCtrler = EvdeRoCore.getMyPlayerBaseInfoCtrler();
				ICtrler pCtrler = playerEntity.findCtrler(EntityCtrlerNames.PlayerBaseInfo);
				if (pCtrler != null)
				{
					IStrKeyValueContainer prop = pCtrler.getProperty();
					ushort knighthood = mbinCtrler.getKnighthood();
					if (m_labKnighthood != null)
					{
						m_labKnighthood.text = EvdeRoCore.getCore().getPlayerKnighthoodTable().getName(knighthood).ToString();
					}
					
					// Progress is measured from the current knighthood's getMaxPrestige value up
					// to the next knighthood's. With bounds of 1000 and 3000 and a Prestige of
					// 1500, the label shows 500/2000 and the slider is 0.25.
					uint baseValue = EvdeRoCore.getCore().getPlayerKnighthoodTable().getMaxPrestige(knighthood);
					// At the table's maximum knighthood, the bar is shown full and the prestige
					// label is blank.
					if (EvdeRoCore.getCore().getPlayerKnighthoodTable().getMaxKnighthood() > knighthood)
					{
						knighthood++;
						uint value = EvdeRoCore.getCore().getPlayerKnighthoodTable().getMaxPrestige(knighthood);
						uint maxValue = value - baseValue;
						uint currentValue = prop.getUInt(EntityCtrlerPropertyNames.PlayerBaseInfo.Prestige) - baseValue;
						if (m_pbPrestige != null)
						{
							m_pbPrestige.sliderValue = (float)currentValue/(float)maxValue;
						}
						if (m_labPrestige != null)
						{
							m_labPrestige.text = currentValue.ToString() + @"/" + maxValue.ToString();
						}
					}
					else
					{
						if (m_pbPrestige != null)
						{
							m_pbPrestige.sliderValue = 1.0f;
						}
						if (m_labPrestige != null)
						{
							m_labPrestige.text = string.Empty;
						}
					}
				}
			}
		}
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
