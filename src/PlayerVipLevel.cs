/*
 * Shows the local player's VIP level in a label and keeps it current. OnEnable subscribes a
 * listener to two score properties of the player's base-info controller and redraws at once.
 * OnDisable, OnDestroy and OnApplicationQuit remove that subscription. The listener reaches back
 * to this component through its m_UI field.
 */
using UnityEngine;

public class PlayerVipLevel : MonoBehaviour
{
    public UILabel LabVipLevel;

    /// <summary>
    /// Non-null means a subscription exists, which stops RegisterListener from subscribing twice
    /// and ClearListener from unsubscribing nothing.
    /// </summary>
    PlayerPropertyListenerForVIPLevel m_Listener = null;

    public void Refresh()
    {
        EvdeRo.IPlayerManager playerManager = EvdeRo.EvdeRoCore.getCore().getPlayerManager();
        if (playerManager != null)
        {
            EvdeRo.IEntity mainEntity = playerManager.getMyPlayerEntity();
            if (mainEntity != null)
            {
                // The level comes from the core's base-info controller, not from mainEntity, which
                // only gates whether a player exists yet.
                EvdeRo.CCtrlerPlayerBaseInfo ctrl = EvdeRo.EvdeRoCore.getMyPlayerBaseInfoCtrler();
                int vipLevel = ctrl.getVIPLevel();
                LabVipLevel.text = vipLevel.ToString();
            }
        }
    }

    void RegisterListener()
    {
        EvdeRo.IPlayerManager playerManager = EvdeRo.EvdeRoCore.getCore().getPlayerManager();
        if (playerManager != null && m_Listener == null)
        {
            EvdeRo.IEntity mainEntity = playerManager.getMyPlayerEntity();
            if (mainEntity == null)
                return;
            m_Listener = new PlayerPropertyListenerForVIPLevel();
            m_Listener.m_UI = this;
            EvdeRo.ICtrler ctrl = mainEntity.findCtrler("PlayerBaseInfo");
            if (ctrl != null)
            {
                // One listener object is subscribed under both names, and ClearListener removes
                // exactly these two.
                ctrl.getProperty().registerListener("BaseVIPScore", m_Listener);
                ctrl.getProperty().registerListener("RechargeVIPScore", m_Listener); 
            }
        }
    }

    void ClearListener()
    {
        if (m_Listener != null)
        {
            EvdeRo.IPlayerManager playerManager = EvdeRo.EvdeRoCore.getCore().getPlayerManager();
            if (playerManager != null)
            {
                EvdeRo.IEntity mainEntity = EvdeRo.EvdeRoCore.getCore().getPlayerManager().getMyPlayerEntity();
                EvdeRo.ICtrler ctrl = mainEntity != null ? mainEntity.findCtrler("PlayerBaseInfo") : null;
                if (ctrl != null)
                {
                    ctrl.getProperty().unregisterListener("BaseVIPScore", m_Listener);
                    ctrl.getProperty().unregisterListener("RechargeVIPScore", m_Listener);
                }
            }
            
            // Cleared even when no controller was found, so the next OnEnable subscribes afresh.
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
        // Refreshing after registering shows the current value before any property change arrives.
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

    void Start()
    {
    }

    void Update()
    {
    }
}
