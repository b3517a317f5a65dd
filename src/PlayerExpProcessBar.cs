/*
 * Shows the local player's progress through the current level as a slider and a "gained/needed"
 * label. The listener calls back into the bar's Refresh whenever Exp changes. The bar registers
 * the listener on enable, refreshes once, and unregisters it on disable, destroy or quit. Refresh
 * reads the level and recomputes everything from the level table instead of using the changed
 * value.
 */
using UnityEngine;
using EvdeRo;

public class PlayerPropertyListenerForExpBar : IStrKeyValueContainerListener
{
	public PlayerExpProcessBar m_PEPB;

	public override void onChangeInt(IStrKeyValueContainer pContainer, SStrKeyValuePairInt Pair)
	{
		// Only Exp triggers a refresh; any other integer key reaching this listener is ignored.
		if (Pair.Key == EntityCtrlerPropertyNames.PlayerBaseInfo.Exp)
		{
			m_PEPB.Refresh();
			return;
		}
	}
}

public class PlayerExpProcessBar : MonoBehaviour 
{
	public UISlider	pbExp;
	public UILabel	labExp;

	private EvdeRo.IPlayerManager m_PM;
	private PlayerPropertyListenerForExpBar	m_Listener;

	
	void RegisterListener()
	{
		if (m_Listener == null)
		{
			m_Listener = new PlayerPropertyListenerForExpBar();
			m_Listener.m_PEPB = this;
		}
		
		IPlayerManager	playerMgr = EvdeRoCore.getCore().getPlayerManager();
		if (playerMgr != null)
		{
			IEntity playerEntity = playerMgr.getMyPlayerEntity();
			ICtrler pCtrler = playerEntity != null ? playerEntity.findCtrler(EntityCtrlerNames.PlayerBaseInfo) : null;
			if (pCtrler != null)
			{
				pCtrler.getProperty().registerListener(EntityCtrlerPropertyNames.PlayerBaseInfo.Exp, m_Listener);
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
					pCtrler.getProperty().unregisterListener(EntityCtrlerPropertyNames.PlayerBaseInfo.Exp, m_Listener);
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
	
	// Use this for initialization
	void Start () 
	{
	}
	
	public void Refresh()
	{
		// m_PM is fetched again on every call and is only used inside this method.
		m_PM = EvdeRoCore.getCore().getPlayerManager();
		if (m_PM != null)
		{
			IEntity playerEntity = m_PM.getMyPlayerEntity();
			if (playerEntity != null)
			{
				ICtrler pCtrler = playerEntity.findCtrler(EntityCtrlerNames.PlayerBaseInfo);
				if (pCtrler != null)
				{
					ushort level = pCtrler.getProperty().getUShort(EntityCtrlerPropertyNames.PlayerBaseInfo.Level);
					uint baseExp = EvdeRoCore.getCore().getPlayerLevelTable().getExpByLevel(level);
					// At the table's maximum level the next-level lookup is skipped, the bar is
					// shown full and the label is blank.
					if (level == EvdeRoCore.getCore().getPlayerLevelTable().getMaxLevel())
					{
						if (pbExp != null)
						{
							pbExp.sliderValue = 1.0f;
						}
						if (labExp != null)
						{
							labExp.text = string.Empty;
						}
					}
					else
					{
						level++;
						uint needExp = EvdeRoCore.getCore().getPlayerLevelTable().getExpByLevel(level);
						// Progress within the level is Exp minus the current level's table value.
						// With base 100, next 250 and Exp 160, the label shows 60/150 and the
						// slider is 0.4.
						int currentValue = pCtrler.getProperty().getInt(EntityCtrlerPropertyNames.PlayerBaseInfo.Exp) - (int)baseExp;
						if (pbExp != null)
						{
							pbExp.sliderValue = (float)currentValue/(float)(needExp - baseExp);
						}
						if (labExp != null)
						{
							labExp.text = currentValue.ToString() + @"/" + (needExp - baseExp).ToString();
						}
					}
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
