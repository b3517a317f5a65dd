/*
 * Shows the local player's FriendlyBean pool as "in pool/capacity". A single listener instance is
 * registered for both the pool amount and the capacity keys, and a change to either calls back
 * into Refresh, which re-reads both values through the base-info controller. The component
 * registers on enable, refreshes once, and unregisters both keys on disable, destroy or quit.
 */
using UnityEngine;

using EvdeRo;

public class PlayerPropertyListenerForFriendlyBeanPool : IStrKeyValueContainerListener
{
    public PlayerFriendlyBeanPool m_UI;

    public override void onChangeInt(IStrKeyValueContainer pContainer, SStrKeyValuePairInt Pair)
    {
        // Both keys lead to the same refresh because the label shows both numbers. Any other key
        // is ignored.
        if (Pair.Key == EntityCtrlerPropertyNames.PlayerBaseInfo.FriendlyBeanInPool)
        {
            this.m_UI.Refresh();
            return;
        }

        if (Pair.Key == EntityCtrlerPropertyNames.PlayerBaseInfo.FriendlyBeanPoolCapacity)
        {
            this.m_UI.Refresh();
            return;
        }
    }
}

public class PlayerFriendlyBeanPool : MonoBehaviour {
	
	public	UILabel	m_LabFriendlyBeanPool;
    private PlayerPropertyListenerForFriendlyBeanPool m_Listener;

    public void Refresh()
    {
        // Skipped entirely until the manager and own player entity exist, and the label then keeps
        // its text. With 3 in the pool and a capacity of 10, the label shows 3/10.
        if (PlayerInfoHelpler.isValidMyPlayer())
        {
            var pBaseCtrler = EvdeRoCore.getMyPlayerBaseInfoCtrler();
            m_LabFriendlyBeanPool.text = pBaseCtrler.getFriendlyBeanInPool() + @"/" + pBaseCtrler.getFriendlyBeanPoolCapacity();
        }
    }
	
    void RegisterListener()
    {
        if (this.m_Listener == null)
        {
            this.m_Listener = new PlayerPropertyListenerForFriendlyBeanPool();
            this.m_Listener.m_UI = this;
        }

        IPlayerManager playerMgr = EvdeRoCore.getCore().getPlayerManager();
        if (playerMgr != null)
        {
            IEntity playerEntity = playerMgr.getMyPlayerEntity();
            ICtrler pCtrler = playerEntity != null ? playerEntity.findCtrler(EntityCtrlerNames.PlayerBaseInfo) : null;
            if (pCtrler != null)
            {
                // The same listener is added under two keys, so ClearListener must remove it under
                // both.
                pCtrler.getProperty().registerListener(EntityCtrlerPropertyNames.PlayerBaseInfo.FriendlyBeanInPool, this.m_Listener);
                pCtrler.getProperty().registerListener(EntityCtrlerPropertyNames.PlayerBaseInfo.FriendlyBeanPoolCapacity, this.m_Listener);
            }
        }
    }

    void ClearListener()
    {
        if (this.m_Listener != null)
        {
            IPlayerManager playerMgr = EvdeRoCore.getCore().getPlayerManager();
            if (playerMgr != null)
            {
                IEntity playerEntity = EvdeRoCore.getCore().getPlayerManager().getMyPlayerEntity();
                ICtrler pCtrler = playerEntity != null ? playerEntity.findCtrler(EntityCtrlerNames.PlayerBaseInfo) : null;
                if (pCtrler != null)
                {
                    pCtrler.getProperty().unregisterListener(EntityCtrlerPropertyNames.PlayerBaseInfo.FriendlyBeanInPool, this.m_Listener);
                    pCtrler.getProperty().unregisterListener(EntityCtrlerPropertyNames.PlayerBaseInfo.FriendlyBeanPoolCapacity, this.m_Listener);
                }
            }

            // Nulled only after both removals, so a later enable creates and registers a fresh
            // listener.
            this.m_Listener = null;
        }
    }

    void OnDestroy()
    {
        this.ClearListener();
    }

    void OnEnable()
    {
        this.RegisterListener();

        this.Refresh();
    }

    void OnDisable()
    {
        this.ClearListener();
    }

    void OnApplicationQuit()
    {
        this.ClearListener();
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
