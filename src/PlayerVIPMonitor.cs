/*
 * Shows an upgrade dialog when the local player's VIP level rises. It works in two stages. On
 * enable it subscribes to the player manager, and when a player is created that listener registers
 * a second listener on the BaseVIPScore and RechargeVIPScore properties. Each score change
 * compares the current VIP level with m_BeforeLevel and shows the dialog only on an increase.
 * Disable, destroy and quit remove both listeners.
 */
using UnityEngine;
using EvdeRo;

public class PlayManangerListenerForVIPMonitor : IPlayerManagerListener
{
    public PlayerVIPMonitor m_PlayerVIPMonitor;

    /// <summary>
    /// Attaches the score listener once a player has been created. The two role-creation callbacks
    /// do nothing.
    /// </summary>
    public override void onAfterPlayerCreate(IPlayerManager pPlayerManager, IEntity Entity)
    {
        this.m_PlayerVIPMonitor.RegisterLevelListener();
    }

    public override void onCreateRoleSuccess(IPlayerManager pPlayerManager, string NickName, string InitCard)
    {
    }
    public override void onCreateRoleFail(IPlayerManager pPlayerManager, string NickName, string InitCard)
    {
    }
}

public class PlayerPropertyListenerForVIPMonitor : IStrKeyValueContainerListener
{
    public PlayerVIPMonitor m_UI;

    /// <summary>
    /// Ignores the key and value; a change to either score key simply triggers a level re-check.
    /// </summary>
    public override void onChangeInt(IStrKeyValueContainer pContainer, SStrKeyValuePairInt Pair)
    {
        this.m_UI.ScoreChange();
    }
}

public class PlayerVIPMonitor : MonoBehaviour {

    private PlayManangerListenerForVIPMonitor m_Listener;
    private PlayerPropertyListenerForVIPMonitor m_LevelListener;

    /// <summary>
    /// Raised in ScoreChange only on an increase. RegisterLevelListener resets it to the current
    /// level.
    /// </summary>
    private int m_BeforeLevel;

    public void ScoreChange()
    {
        var cvip = EvdeRoCore.getMyPlayerBaseInfoCtrler().getVIPLevel();
        // If the stored level is 2 and the new level is 3, the dialog shows once and 3 is stored.
        // Further score changes that keep the level at 3 show nothing more.
        if (cvip > m_BeforeLevel)
        {
            m_BeforeLevel = cvip;
            // 升级了 => 弹框
            string msg = Core.getCore().getLanguage().getText("VIP_UPGRADE");
            // The localized VIP_UPGRADE text is used as a format string, with the new level as its
            // first argument.
            msg = string.Format(msg, cvip);
            DialogUpgrade.ShowDialog(msg);
        }
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnEnable()
    {
        this.RegisterListener();
    }

    void OnDisable()
    {
        this.UnregisterListener();
        this.UnregisterLevelListener();
    }

    void OnApplicationQuit()
    {
        this.UnregisterListener();
        this.UnregisterLevelListener();
    }

    void OnDestroy()
    {
        this.UnregisterListener();
        this.UnregisterLevelListener();
    }

    public void RegisterLevelListener()
    {
        // The snapshot is taken before subscribing, so only rises after this point trigger a
        // dialog. It is refreshed on every call, even when the listener already exists.
        m_BeforeLevel = EvdeRoCore.getMyPlayerBaseInfoCtrler().getVIPLevel();

        IPlayerManager pPlayerManager = EvdeRoCore.getCore().getPlayerManager();
        
        // The null check on m_LevelListener keeps repeated player-creation events from registering
        // duplicates.
        if (pPlayerManager != null && this.m_LevelListener == null)
        {
            this.m_LevelListener = new PlayerPropertyListenerForVIPMonitor();
            this.m_LevelListener.m_UI = this;

            PlayerInfoHelpler.getMyPlayerBaseInfoProperty().registerListener( EntityCtrlerPropertyNames.PlayerBaseInfo.BaseVIPScore, this.m_LevelListener);
            PlayerInfoHelpler.getMyPlayerBaseInfoProperty().registerListener( EntityCtrlerPropertyNames.PlayerBaseInfo.RechargeVIPScore, this.m_LevelListener);
        }
    }

    public void UnregisterLevelListener()
    {
        IPlayerManager pPlayerManager = EvdeRoCore.getCore().getPlayerManager();

        if (pPlayerManager != null && this.m_LevelListener != null)
        {
            PlayerInfoHelpler.getMyPlayerBaseInfoProperty().unregisterListener( EntityCtrlerPropertyNames.PlayerBaseInfo.BaseVIPScore, this.m_LevelListener);
            PlayerInfoHelpler.getMyPlayerBaseInfoProperty().unregisterListener( EntityCtrlerPropertyNames.PlayerBaseInfo.RechargeVIPScore, this.m_LevelListener);


            this.m_LevelListener = null;
        }
    }

    private void RegisterListener()
    {
        IPlayerManager pPlayerManager = EvdeRoCore.getCore().getPlayerManager();
        // The listener is created only when m_Listener is null, which avoids a double subscription
        // across repeated enables.
        if (pPlayerManager != null && this.m_Listener == null)
        {
            this.m_Listener = new PlayManangerListenerForVIPMonitor();
            this.m_Listener.m_PlayerVIPMonitor = this;
            
            pPlayerManager.registerListener(this.m_Listener);
            
        }
    }

    private void UnregisterListener()
    {
        IPlayerManager pPlayerManager = EvdeRoCore.getCore().getPlayerManager();
        if (pPlayerManager != null && this.m_Listener != null)
        {
            pPlayerManager.unregisterListener(this.m_Listener);
            this.m_Listener = null;
        }
    }
}
