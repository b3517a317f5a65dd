/*
 * At startup the first Core runs Awake, which fills the native EvdeRoCore from Resources text
 * assets one table at a time. Awake then reads Account.txt and Setup.txt from persistent storage,
 * registers the network listener and takes Market from the core config's Platform section. After
 * that, Update calls EvdeRoCore.run every eleventh frame and opens the quit dialog on Escape or
 * Home. The sound and music flags are saved through saveSetup on every set and announced through
 * the two delegates. OnDestroy of that same instance frees the helpers, unregisters the listener
 * and clears the core.
 */
using UnityEngine;
using System.Collections;
using System.Diagnostics;

/// <summary>
/// Scene-surviving singleton. It loads every config table into EvdeRoCore, restores saved login and
/// sound settings, sets up the store platform SDK and drives core logic.
/// </summary>
public class Core : MonoBehaviour
{
    public int          LanguageCode = 0x0000;

    /// <summary>
    /// Set by the first Core to reach Awake; any later Core destroys itself, so the static helpers
    /// below all go through this one object. It stays null until then.
    /// </summary>
    public static Core Instance = null;

    /// <summary>
    /// Platform id copied by ReadPlatformConfig. It remains 0 when the Platform section is absent,
    /// so the UC SDK exit calls are skipped.
    /// </summary>
    public static int Market = 0;

    //      Dialog.
    public string m_QuitConfirm;

    public bool m_bDebugMode = false;
    /// <summary>
    /// Frames since the last EvdeRoCore.run; Update shows the resulting rate.
    /// </summary>
    private int _logicFrameCounter = 0;

    public Redirect m_Redirect = null;

    /// <summary>
    /// Kept in a field so OnDestroy can hand the very same object to unregisterListener.
    /// </summary>
    private AccountListenerForNetwork m_AccountListener = null;

    public delegate void onEnableSoundChange(bool bEnableSound);
    public delegate void onEnableMusicChange(bool bEnableMusic);

    /// <summary>
    /// Invoked by the EnableSound and EnableMusic setters after the new value has been saved.
    /// </summary>
    public onEnableSoundChange m_onEnableSoundChange = null;
    public onEnableMusicChange m_onEnableMusicChange = null;

    /// <summary>
    /// Must be assigned before Awake runs, because Awake calls init on it; OnDestroy clears it.
    /// </summary>
    public LogOutputUI m_LogOutputUI = null;
    private Language m_Language = null;
    private FunctionOpenLevel m_FunctionOpenLevel = null;

    /// <summary>
    /// Both start true and are overwritten in Awake from Setup.txt.
    /// </summary>
    private bool m_bEnableSound = true;
    private bool m_bEnableMusic = true;

    public Language getLanguage()
    {
        return m_Language;
    }

    public FunctionOpenLevel getFunctionOpenLevel()
    {
        return m_FunctionOpenLevel;
    }

	//---------------------------------------------
	//------------------- Initialize

    private EvdeRo.CByteBuffer CopyBytesToBuffer( byte[] Bytes )
    {
        // Copies the managed bytes one at a time into a native CByteBuffer of the same length. A
        // 3-byte asset gives a buffer of size 3 filled at indices 0 to 2, and an empty asset gives
        // a size-0 buffer with no copying. The loaders then receive getMemory() and getSize() of
        // this buffer.
        int Size = Bytes.GetLength(0);

        EvdeRo.CByteBuffer Buffer = new EvdeRo.CByteBuffer(Size);

        for (int i = 0; i < Size; i++)
        {
            Buffer.setByte(i, Bytes[i]);
        }
        return Buffer;
    }
	#region MonoBehaviour Messages

	private void Awake()
	{
		// Unity's bool test on Instance is false for null or for a destroyed object. A second
		// Core, for example from reloading a scene that contains one, is removed at once and
		// returns before any table is loaded again.
		if (Instance)
		{
			DestroyImmediate(gameObject);
			return;
		}
		// Keeps this object across scene loads, so the loaded tables and the registered listener
		// persist.
		DontDestroyOnLoad(gameObject);
		Instance = this;

        _logicFrameCounter = 0;

        // Negative one is SleepTimeout.NeverSleep.
        Screen.sleepTimeout = -1;
        //禁止设备休眠
        Application.runInBackground = true;
        //这句话的作用是允许程序在后台运行，如果不添加这句话，程序会在进入后台30秒后停止运行
        Application.targetFrameRate = 30;


        {
            // The main Config asset goes to init, and the later blocks fill parts reached through
            // getCore(). Resources.Load returns null for a missing asset and Text.bytes then
            // throws, ending Awake at that point, so every asset named in this method has to
            // exist.
            TextAsset Text = (TextAsset)Resources.Load("Config/Config", typeof(TextAsset));
            
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.getCore().init( Buffer.getMemory() , Buffer.getSize() );
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/MsgDefine", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            // Message definitions go to the core's message parser.
            EvdeRo.EvdeRoCore.getCore().getMsgParser().loadMsgDefineFromBuffer(Buffer.getMemory(), Buffer.getSize());
        }
        
        {
            TextAsset Text = (TextAsset)Resources.Load("Config/ElementDefineLibrary", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            // A temporary string-key container is created, filled from the asset, copied into the
            // element define library by loadFromValues and then destroyed. The card, equip and
            // timing blocks below repeat this pattern into the same define library.
            EvdeRo.IStrKeyValueContainer Container = EvdeRo.EvdeRoCore.getValueContainerManager().createStrKeyContainer();

            EvdeRo.EvdeRoCore.loadStrKeyValueContainerFromBuffer(Container, Buffer.getMemory(), Buffer.getSize());

            EvdeRo.EvdeRoCore.getElementSystem().getDefineLibrary().loadFromValues(Container);

            EvdeRo.EvdeRoCore.getValueContainerManager().destroyStrKeyContainer(Container);
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/CardDefineLibrary", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.IStrKeyValueContainer Container = EvdeRo.EvdeRoCore.getValueContainerManager().createStrKeyContainer();

            EvdeRo.EvdeRoCore.loadStrKeyValueContainerFromBuffer(Container, Buffer.getMemory(), Buffer.getSize());

            EvdeRo.EvdeRoCore.getElementSystem().getDefineLibrary().loadFromValues(Container);

            EvdeRo.EvdeRoCore.getValueContainerManager().destroyStrKeyContainer(Container);
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/EquipDefineLibrary", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.IStrKeyValueContainer Container = EvdeRo.EvdeRoCore.getValueContainerManager().createStrKeyContainer();

            EvdeRo.EvdeRoCore.loadStrKeyValueContainerFromBuffer(Container, Buffer.getMemory(), Buffer.getSize());

            EvdeRo.EvdeRoCore.getElementSystem().getDefineLibrary().loadFromValues(Container);

            EvdeRo.EvdeRoCore.getValueContainerManager().destroyStrKeyContainer(Container);
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/EquipLevelTable", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.getCore().getEquipLevelTable().loadConfigFromBuffer(Buffer.getMemory(), Buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/EquipBuildTable", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.getCore().getEquipBuildTable().loadConfigFromBuffer(Buffer.getMemory(), Buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/TimingDefineLibrary", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.IStrKeyValueContainer Container = EvdeRo.EvdeRoCore.getValueContainerManager().createStrKeyContainer();

            EvdeRo.EvdeRoCore.loadStrKeyValueContainerFromBuffer(Container, Buffer.getMemory(), Buffer.getSize());

            EvdeRo.EvdeRoCore.getElementSystem().getDefineLibrary().loadFromValues(Container);

            EvdeRo.EvdeRoCore.getValueContainerManager().destroyStrKeyContainer(Container);
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/AutoSkillLibrary", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            // Skill libraries are filled straight into containers owned by the skill config
            // manager, so no temporary container is created or destroyed.
            EvdeRo.EvdeRoCore.loadStrKeyValueContainerFromBuffer(EvdeRo.EvdeRoCore.getCore().getSkillConfigManager().getAutoSkillLibrary(), Buffer.getMemory(), Buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/ManualSkillLibrary", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.loadStrKeyValueContainerFromBuffer(EvdeRo.EvdeRoCore.getCore().getSkillConfigManager().getManualSkillLibrary(), Buffer.getMemory(), Buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/ComponentSkillLibrary", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.loadStrKeyValueContainerFromBuffer(EvdeRo.EvdeRoCore.getCore().getSkillConfigManager().getComponentSkillLibrary(), Buffer.getMemory(), Buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/MapList", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            // Map list, category and library each fill a container owned by the PVE object.
            EvdeRo.IPVE PVE = EvdeRo.EvdeRoCore.getCore().getPVE();

            EvdeRo.IStrKeyValueContainer Container = PVE.getMapList();
            EvdeRo.EvdeRoCore.loadStrKeyValueContainerFromBuffer(Container, Buffer.getMemory(), Buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/MapCategory", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.IPVE PVE = EvdeRo.EvdeRoCore.getCore().getPVE();

            EvdeRo.IStrKeyValueContainer Container = PVE.getMapCategory();
            EvdeRo.EvdeRoCore.loadStrKeyValueContainerFromBuffer(Container, Buffer.getMemory(), Buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/MapLibrary", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.IPVE PVE = EvdeRo.EvdeRoCore.getCore().getPVE();

            EvdeRo.IStrKeyValueContainer Container = PVE.getMapLibrary();
            EvdeRo.EvdeRoCore.loadStrKeyValueContainerFromBuffer(Container, Buffer.getMemory(), Buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/PlayerLevelTable", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            // Level, knighthood and evolve tables are parsed by their own table objects from the
            // buffer's memory and size.
            EvdeRo.EvdeRoCore.getCore().getPlayerLevelTable().loadConfigFromBuffer(Buffer.getMemory(), Buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/PlayerKnighthoodTable", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.getCore().getPlayerKnighthoodTable().loadConfigFromBuffer(Buffer.getMemory(), Buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/CardLevelTable", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.getCore().getCardLevelTable().loadConfigFromBuffer(Buffer.getMemory(), Buffer.getSize());
        }
        
        {
            TextAsset Text = (TextAsset)Resources.Load("Config/CardEvolveTable", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.getCore().getCardEvolveTable().loadConfigFromBuffer(Buffer.getMemory(), Buffer.getSize());
        }
        		
        {
            TextAsset Text = (TextAsset)Resources.Load("Config/Misc", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            // Misc, Guide, GuideImage and Language go into string-key containers owned by the
            // core.
            EvdeRo.EvdeRoCore.loadStrKeyValueContainerFromBuffer(EvdeRo.EvdeRoCore.getCore().getMiscConfig(), Buffer.getMemory(), Buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/Prize", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.getCore().getPrizeManager().loadFromBuffer(Buffer.getMemory(), Buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/Shop", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.getCore().getShop().loadConfigFromBuffer(Buffer.getMemory(), Buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/Guide", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.loadStrKeyValueContainerFromBuffer(EvdeRo.EvdeRoCore.getCore().getGuideConfig(), Buffer.getMemory(), Buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/GuideImage", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.loadStrKeyValueContainerFromBuffer(EvdeRo.EvdeRoCore.getCore().getGuideImageConfig(), Buffer.getMemory(), Buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/Building", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.getCore().getBuildingManager().loadFromBuffer(Buffer.getMemory(), Buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/VIPSystem", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.getCore().getVIPSystem().loadFromBuffer(Buffer.getMemory(), Buffer.getSize());
        }
        {
            TextAsset Text = (TextAsset)Resources.Load("Config/AutoSkillRefresher", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.getCore().getAutoSkillRefresher().loadFromBuffer(Buffer.getMemory(), Buffer.getSize());
        }
        {
            TextAsset Text = (TextAsset)Resources.Load("Config/Mail", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.getCore().getMailManager().loadFromBuffer(Buffer.getMemory(), Buffer.getSize());
        }
        // Created before the Language asset is read; getLanguageText reaches text through this
        // object.
        m_Language = new Language();
        {
            TextAsset Text = (TextAsset)Resources.Load("Config/Language", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.loadStrKeyValueContainerFromBuffer(EvdeRo.EvdeRoCore.getCore().getLanguageConfig(), Buffer.getMemory(), Buffer.getSize());
        }
        m_FunctionOpenLevel = new FunctionOpenLevel();

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/FunctionOpenLevel", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            // FunctionOpenLevel takes the CByteBuffer itself rather than its memory and size.
            m_FunctionOpenLevel.loadFromBuffer( Buffer );
        }

        {
            TextAsset text = (TextAsset)Resources.Load("Config/ActivityPVECategory", typeof(TextAsset));
            EvdeRo.CByteBuffer buffer = CopyBytesToBuffer(text.bytes);

            EvdeRo.EvdeRoCore.loadStrKeyValueContainerFromBuffer(EvdeRo.EvdeRoCore.getCore().getPVE().getActivityPVECategory(), buffer.getMemory(), buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/GankSystem", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.getCore().getGankSystem().loadFromBuffer(Buffer.getMemory(), Buffer.getSize());
        }

        {
            TextAsset Text = (TextAsset)Resources.Load("Config/RobSystem", typeof(TextAsset));
            EvdeRo.CByteBuffer Buffer = CopyBytesToBuffer(Text.bytes);

            EvdeRo.EvdeRoCore.getCore().getRobSystem().loadFromBuffer(Buffer.getMemory(), Buffer.getSize());
        }

        // Load Setup.
        ArrayList Data = Utils.LoadFile(Application.persistentDataPath, "Account.txt");
        // Account.txt holds the saved account, password and server in that order. Only null is
        // checked, so a loaded list needs at least three entries or the ArrayList indexer throws.
        if (Data != null)
        {
            // Account.
            string Account = Data[0] as string;
            EvdeRo.EvdeRoCore.getCore().getAccount().setPreAccount(Account);

            // Password.
            string Password = Data[1] as string;
            EvdeRo.EvdeRoCore.getCore().getAccount().setPrePassword(Password);

            // Server.
            string Server = Data[2] as string;
            EvdeRo.EvdeRoCore.getCore().getAccount().setPreServer(Server);
        }

        // Sound and music default to on, and only a line equal to exactly "0" turns one off.
        // Data[1] is read whenever the list is non-empty, so the file is expected to hold both
        // lines in the order saveSetup writes them.
        Data = Utils.LoadFile(Application.persistentDataPath, "Setup.txt");

        m_bEnableMusic = true;
        m_bEnableSound = true;
        if (Data != null && Data.Count > 0)
        {
            // sound
            string soundstr = Data[0] as string;
            if (soundstr == "0")
                m_bEnableSound = false;

            string musicstr = Data[1] as string;
            if (musicstr == "0")
                m_bEnableMusic = false;
            
        }


        // Requires m_LogOutputUI to be assigned in the scene.
        m_LogOutputUI.init();

        m_AccountListener = new AccountListenerForNetwork();
        // From here on, a network disconnect routes back to ChangeAccount.
        EvdeRo.EvdeRoCore.getCore().getAccount().registerListener(m_AccountListener);

        // Runs last in Awake and sets Market, which the exit paths check.
        ReadPlatformConfig();
    }

    void OnLevelWasLoaded(int level)
    {
        // Reset before login

        if (Application.loadedLevelName == "Login")
        {
            // Every arrival at the Login scene, including the one that ChangeAccount requests,
            // resets the core's state.
            EvdeRo.EvdeRoCore.getCore().reset();
        }
    }

    public void ChangeAccount()
    {
        // When the game is already on Login, no scene load happens; logout runs in both cases.
        if (Application.loadedLevelName != "Login")
        {
            LevelLoading.LoadLevel("Login", string.Empty);
        }

        EvdeRo.EvdeRoCore.getCore().getAccount().logout();
    }

    public void OnDialogQuitConfirm(bool bConfirm)
    {
        // A false answer leaves the game running. On true, Kill ends the process at once without
        // the usual quit callbacks, so the UC SDK is shut down here first when Market selects it.
        if ( bConfirm )
        {
            if (Core.Market == Market_Const.UCGAMESDK)
            {
                UCGameSdk.exitSDK();
            }

            Process.GetCurrentProcess().Kill();
        }
    }

    private void Update()
    {
        // The counter is tested before it is incremented, so the first run comes on the twelfth
        // frame and each later run eleven frames after the previous one. At the 30 fps target set
        // in Awake, that is about 2.7 runs a second.
        if (_logicFrameCounter > 10)
        {
            EvdeRo.EvdeRoCore.getCore().run();
            _logicFrameCounter = 0;
        }

        _logicFrameCounter++;

        // Each Escape or Home key press opens the quit confirmation, whose answer comes back to
        // OnDialogQuitConfirm.
        if( 
            Input.GetKeyDown( KeyCode.Escape ) || 
            Input.GetKeyDown( KeyCode.Home ) 
        )
        {
            Dialog.ShowDialog(m_QuitConfirm,new Dialog.OnDialogResult(OnDialogQuitConfirm));
        }
    }

    // Destroyer

    private void OnApplicationQuit()
    {
        if (Market == Market_Const.UCGAMESDK)
        {
            UCGameSdk.exitSDK();
        }

        // ResourcePool.Destroy runs only on application quit, not when this object is destroyed.
        ResourcePool.Destroy();
    }

    private void OnDestroy()
    {
        // A duplicate destroyed in Awake never created these objects and must not clear the shared
        // core, so only the registered instance tears down. The listener is unregistered before
        // the core is cleared.
        if (Instance == this)
        {
            m_FunctionOpenLevel.Free();
            m_FunctionOpenLevel = null;

            m_Language.Free();
            m_Language = null;

            m_LogOutputUI.clear();
            m_LogOutputUI = null;

            EvdeRo.EvdeRoCore.getCore().getAccount().unregisterListener(m_AccountListener);
            m_AccountListener = null;

            EvdeRo.EvdeRoCore.getCore().clear();

            if (Market == Market_Const.UCGAMESDK)
            {
                UCGameSdk.exitSDK();
            }
        }
    }

    #endregion

    public void saveSetup()
    {
        // The file is deleted and rewritten whole, with one "1" or "0" line per flag, sound first
        // and then music, matching the order Awake reads. Sound on and music off gives the lines
        // "1" and "0".
        Utils.DeleteFile(Application.persistentDataPath, "Setup.txt");

        ArrayList Data = new ArrayList();

        // sound
        if (m_bEnableSound)
            Data.Add("1");
        else
            Data.Add("0");

        if (m_bEnableMusic )
            Data.Add("1");
        else
            Data.Add("0");

        Utils.CreateFile( Application.persistentDataPath , "Setup.txt" , Data );
    }

    public bool EnableSound
    {
        get
        {
            return m_bEnableSound;
        }

        set
        {
            // Each set saves the file and then notifies the listener, even when the value did not
            // change.
            m_bEnableSound = value;
            saveSetup();
            if (m_onEnableSoundChange != null)
                m_onEnableSoundChange(m_bEnableSound);
        }
    }

    public bool EnableMusic
    {
        get
        {
            return m_bEnableMusic;
        }
        set
        {
            // Same save-then-notify order as EnableSound.
            m_bEnableMusic = value;
            saveSetup();
            if (m_onEnableMusicChange != null)
                m_onEnableMusicChange(m_bEnableMusic);
        }
    }

    private void ReadPlatformConfig()
    {
        // Reads the Platform section of the core config; without that section, Market keeps its
        // current value.
        EvdeRo.IStrKeyValueContainer configContainer = EvdeRo.EvdeRoCore.getCore().getConfig();
        EvdeRo.IStrKeyValueContainer platformContainer = configContainer.getStrContainer("Platform");
        if (platformContainer == null)
            return;
        // Id 1001 fills UCConfig, parsing the ids with Int32.Parse, which throws FormatException
        // on text that is not a number. Id 1002 fills ND91Constants and also sets
        // UCConfig.debugMode. Any other id only sets Market.
        int platformId = platformContainer.getInt("Id");
        if (platformId == 1001)
        {
            UCConfig.cpid = System.Int32.Parse(platformContainer.getString("CpId"));
            UCConfig.gameid = System.Int32.Parse(platformContainer.getString("GameId"));
            UCConfig.serverid = System.Int32.Parse(platformContainer.getString("ServerId"));
            // DebugMode is on only for the exact string "1".
            UCConfig.debugMode = platformContainer.getString("DebugMode") == "1";
            UCConfig.notifyUrl = platformContainer.getString("NotifyUrl");
        }
        else if (platformId == 1002)
        {
            ND91Constants.AppID = System.Int32.Parse(platformContainer.getString("GameId"));
            ND91Constants.AppKey = platformContainer.getString("AppKey");
            UCConfig.debugMode = platformContainer.getString("DebugMode") == "1";
        }
        Market = platformId;
    }

    //--------------

    public static string getLanguageText( string Key )
    {
        // Needs Awake to have run on the instance; before that, getCore() returns null.
        return getCore().getLanguage().getText( Key );
    }

    public static Core getCore()
    {
        return Core.Instance;
    }
}
