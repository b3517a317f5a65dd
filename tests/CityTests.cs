/*
 * Drives the game's city-side flows end to end. Each test logs in or starts a new player through
 * LoginScene, builds the widgets a scene needs by hand, pokes them with SendMessage, swipes or
 * server-side edits, then waits with LoginScene.Until or Host.Frame for the answers to reach the
 * widgets. Objects are mostly created inactive, wired, then activated, so each script's Awake and
 * OnEnable already see their references. The tests lean on Unity's global state: the loaded level
 * name, LevelLoading.m_LoadParam, PlayerPrefs, and the tutorial's static counter.
 */
using System;
using System.Reflection;
using EvdeRo;
using UnityEngine;
using Xunit;
using N = EvdeRo.Native;

// The jobs from the intro story to the help pages, each from its entry through the game's classes, the core and the
// server stand-in, back through the listener on a later run() into the widgets, the scene loaded or the core.
public class CityTests
{
    /// <summary>
    /// Creates a named GameObject, sets its active flag first, and parents it only when a parent is
    /// given. It returns the object's existing T or adds one. The GetComponent check is needed for
    /// Transform, which every GameObject already carries, so asking for Transform just yields a
    /// bare object. Passing active = false holds back the new component's Awake until the object is
    /// activated.
    /// </summary>
    static T Add<T>(string name, GameObject parent, bool active = true) where T : Component
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        if (parent != null) go.transform.parent = parent.transform;
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    /// <summary>
    /// Builds an empty, named AnimationClip with the given length in seconds: 30 for the story, 10
    /// for PangBai, 1 for the camera move and 0.3 for the page slides.
    /// </summary>
    static AnimationClip Clip(string name, float length)
    {
        AnimationClip c = new AnimationClip();
        c.name = name;
        c.length = length;
        return c;
    }

    /// <summary>
    /// Logs an existing account in and asks to land in MainCity. The scene is returned so callers
    /// can read its HintText.
    /// </summary>
    static LoginScene LoggedIn(string account, string password)
    {
        LoginScene s = LoginScene.Connected();
        s.LogIn(account, password, "MainCity");
        return s;
    }

    /// <summary>A new player (this machine's quick account) at the story.</summary>
    static LoginScene NewPlayer()
    {
        LoginScene s = LoginScene.Connected();
        s.Click("BtnQuick");
        // The quick account's answer arrives on a later run(), so the test polls the level name
        // instead of checking it right after the click.
        LoginScene.Until(() => Application.loadedLevelName == "Story");
        return s;
    }

    /// <summary>
    /// The server changes my player on its own (a fight's reward, a credited payment); like any answer, the change
    /// reaches the client's copy on a later run().
    /// </summary>
    static void ServerChanges(Action<N.Values> change)
    {
        // Takes the server's own values object for the player's PlayerBaseInfo record, so the
        // lambda below edits the data the server holds rather than the client's copy.
        N.Values info = N.Core.Instance.Players.Record.Find("PlayerBaseInfo").Property;
        bool done = false;
        // The edit runs as the request's handler, returning 0. The reply callback only flips done.
        N.Core.Instance.Server.Request(() => { change(info); return 0; }, r => done = true);
        // Blocks until the reply has come back. Callers still call Host.Frame when a widget needs
        // a frame to redraw from the changed value.
        LoginScene.Until(() => done);
    }

    static DialogUpgrade UpgradeDialog()
    {
        // The dialog's visible part is an inactive Dialog child holding a Text label. Tests read
        // the child's activeSelf and the label's text to see whether the dialog opened and what it
        // said.
        DialogUpgrade d = Add<DialogUpgrade>("DialogUpgrade", null);
        d.m_Dialog = Add<Transform>("Dialog", d.gameObject, false).gameObject;
        d.m_labText = Add<UILabel>("Text", d.m_Dialog);
        return d;
    }

    [Fact]
    public void Story_TypesItsLines_AndTheLastClickGoesOnToCreateRole()
    {
        // Starts as a new player on the Story level, so that the story's last click has a
        // CreateRole scene to move on to.
        NewPlayer();
        GameObject go = new GameObject("Story");
        // Stays inactive until every field of StoryController is wired, so its Awake and OnEnable
        // find them all.
        go.SetActive(false);
        StoryController story = go.AddComponent<StoryController>();
        // The root's own 30-second clip runs beside PangBai's 10-second clip.
        go.AddComponent<Animation>().clip = Clip("Story", 30);
        story.PangBai = Add<Animation>("PangBai", go);
        story.PangBai.clip = Clip("PangBai", 10);
        story.lbText = Add<UILabel>("Text", go);
        story.Mask = Add<Transform>("Mask", go, false).gameObject;
        story.Effect1 = Add<Transform>("Effect1", go, false).gameObject;
        story.Effect2 = Add<Transform>("Effect2", go, false).gameObject;
        go.SetActive(true);

        story.SendMessage("OnTalking", 0);
        // The mask turns on once the first line has finished typing, so the full text can then be
        // checked at both ends.
        LoginScene.Until(() => story.Mask.activeSelf);
        Assert.StartsWith("河水怎么忽然变黑", story.lbText.text);
        Assert.EndsWith("害我在女神面前出糗！", story.lbText.text);
        Assert.Equal(-280f, story.lbText.transform.localPosition.x);
        // Effect index 1 switches on Effect2, the second of the two effects.
        story.SendMessage("OnPlayEffect", 1);
        Assert.True(story.Effect2.activeSelf);

        // A click on the mask hides it at once. The label then empties over later frames, hence
        // the Until.
        story.SendMessage("OnClicked", story.Mask);
        Assert.False(story.Mask.activeSelf);
        LoginScene.Until(() => story.lbText.text == "");
        story.SendMessage("OnTalking", 1);
        Assert.Equal(-580f, story.lbText.transform.localPosition.x);
        // After OnEnd, the next click on the mask loads CreateRole straight away. The assertion
        // follows with no wait.
        story.SendMessage("OnEnd");
        story.SendMessage("OnClicked", story.Mask);
        Assert.Equal("CreateRole", Application.loadedLevelName);
    }

    /// <summary>The CreateRole scene as its scripts wire it.</summary>
    class RoleScene
    {
        /// <summary>
        /// Four card faces in the order they sit on the ring. Index 0 to 3 reads Footman, Scout,
        /// Apprentice, Knight.
        /// </summary>
        public CardFaceRender[] Cards = new CardFaceRender[4];
        public UILabel Description;
        public UIInput Nick;
        public UIButton Button;
        public btnSelectInitCard Enter;
        public UIPanel CardInfo;
        public btnCreateRoleNext Next;

        /// <summary>
        /// Loads the CreateRole level first, so the loaded level name reads CreateRole. It then
        /// builds every object under an inactive root and activates the root once at the end, so
        /// all Awake calls see a complete wiring.
        /// </summary>
        public static RoleScene Open()
        {
            LevelLoading.LoadLevel("CreateRole", "");
            RoleScene r = new RoleScene();
            GameObject root = new GameObject("CreateRole");
            root.SetActive(false);
            CardsAnimationScript ring = Add<CardsAnimationScript>("CardRoller", root);
            // Four-card mode. The ring's cards array is filled in the same order as Cards, so a
            // ring position and a Cards index name the same card.
            ring.mode = CardsAnimationScript.AnimationMode.CARDS4;
            ring.LinearSpeed = 0f;
            ring.Center = ring.transform;
            ring.cards = new GameObject[4];
            for (int i = 0; i < 4; i++)
            {
                r.Cards[i] = Add<CardFaceRender>("Card" + i, ring.gameObject);
                r.Cards[i].cardTitle = Add<UILabel>("Title", r.Cards[i].gameObject);
                r.Cards[i].cardFront = Add<UISprite>("Front", r.Cards[i].gameObject);
                ring.cards[i] = r.Cards[i].gameObject;
            }
            Add<InitCardManager>("InitCardManager", root).CardRoller = ring.gameObject;
            r.CardInfo = Add<UIPanel>("CardInfo", root);
            InitCardInfo info = Add<InitCardInfo>("InitCardInfo", r.CardInfo.gameObject);
            info.m_CardsAnimation = ring;
            // The same label is InitCardInfo's description and the test's Description, which the
            // tests poll to learn which card faces front.
            r.Description = info.m_CardDescription = Add<UILabel>("Description", r.CardInfo.gameObject);
            r.Next = Add<btnCreateRoleNext>("BtnNext", r.CardInfo.gameObject);
            // The Next button is handed the CardInfo panel. Clicking it hides that panel, as the
            // first CreateRole test checks.
            r.Next.m_CardInfo = r.CardInfo;

            r.Nick = Add<UIInput>("NickName", root);
            RandomNickName random = Add<RandomNickName>("BtnRandom", root);
            random.edtNickName = r.Nick;
            // Random nicknames are drawn from these two Resources text assets. The regex in the
            // first test lists the pairs they can form.
            random.FirstNames = Resources.Load<TextAsset>("Names/FirstNames");
            random.LastNames = Resources.Load<TextAsset>("Names/LastNames");
            r.Button = Add<UIButton>("BtnEnter", root);
            r.Enter = r.Button.gameObject.AddComponent<btnSelectInitCard>();
            r.Enter.edtNickName = r.Nick;
            r.Enter.m_btnEnter = r.Button;
            // With this value of 12, the 12-letter name "Abcdefghijkl" is refused as too long in
            // the refusal test.
            r.Enter.m_MaxLength = 12;
            r.Enter.m_NickNameTooLong = "Name too long.";
            r.Enter.m_NickNameIsEmpty = "Enter a name.";
            r.Enter.m_CreateRoleFailHint = "That name is taken.";
            r.Enter.m_CardsAnimationScript = ring;
            // Activating the root wakes every script at once, each with its references already in
            // place.
            root.SetActive(true);
            return r;
        }
    }

    [Fact]
    public void CreateRole_ChoosesACardByTheRing_ATakenNameFails_ThenTheRoleIsMadeWithItsCard()
    {
        LoginScene s = NewPlayer();
        RoleScene r = RoleScene.Open();
        // The ring's first turn brings the third card to the front.
        LoginScene.Until(() => r.Description.text != "");
        Assert.Equal("Apprentice: clever, casts spells on many foes.", r.Description.text);
        Assert.Equal(new[] { "Footman", "Scout", "Apprentice", "Knight" }, Array.ConvertAll(r.Cards, c => c.cardTitle.text));
        // A right swipe at speed 500 turns the ring one place, bringing Scout (index 1) to the
        // front instead of Apprentice (index 2).
        FingerGestures.RaiseSwipe(0, new Vector2(0f, 0f), FingerGestures.SwipeDirection.Right, 500f);
        LoginScene.Until(() => r.Description.text.StartsWith("Scout"));
        // RandomNickName filled the input when the scene woke. The name is kept so it can be used
        // again after the taken name fails.
        string nick = r.Nick.text;
        Assert.Matches("^(Brave|Swift|Silent|Iron|Golden)(Wolf|Hawk|Blade|Stone|Fox)$", nick);
        r.Next.SendMessage("OnClick");
        // Clicking Next hides the card panel before the name is entered.
        Assert.False(r.CardInfo.gameObject.activeSelf);

        // "Knight" is refused by the server. The hint comes back on a later run(), and the level
        // stays CreateRole.
        r.Nick.text = "Knight";
        r.Enter.SendMessage("OnClick");
        LoginScene.Until(() => s.HintText == "That name is taken.");
        Assert.Equal("CreateRole", Application.loadedLevelName);

        r.Nick.text = nick;
        r.Enter.SendMessage("OnClick");
        LoginScene.Until(() => Application.loadedLevelName == "MainCity");
        // Only after the server accepts the name does it show up in the player's base info.
        Assert.Equal(nick, PlayerInfoHelpler.getMyPlayerBaseInfoProperty().getString("NickName"));
        // Looks at the new role's card bag through the EvdeRoCore accessors and through N.Core,
        // tying the two together by entity name. There is exactly one card: Scout, the card turned
        // to the front, as leader at fight position 0, and it is also fight entity 0.
        IEntityContainer bag = EvdeRoCore.getCore().getPlayerManager().getCardBagContainer(EvdeRoCore.getCore().getPlayerManager().getMyPlayerEntity());
        Assert.Equal(1, bag.getCount());
        N.Entity card = N.Core.Instance.Players.Mine.Cards.Entities[0];
        IStrKeyValueContainer info = bag.getEntity(card.Name).findCtrler("CardBaseInfo").getProperty();
        Assert.Equal("Scout", info.getString("CardName"));
        Assert.Equal(0, info.getShort("FightPos"));
        Assert.True(info.getBool("IsLeader"));
        Assert.Equal(card.Name, EvdeRoCore.getCore().getPlayerManager().getFightCardBag().getFightEntity(0).getName());
    }

    [Fact]
    public void CreateRole_RefusesAnEmptyOrTooLongName_BeforeAskingTheServer()
    {
        LoginScene s = NewPlayer();
        RoleScene r = RoleScene.Open();
        LoginScene.Until(() => r.Description.text != "");
        r.Nick.text = "";
        r.Enter.SendMessage("OnClick");
        // The hint is checked right after the click with no wait, so the empty name is refused on
        // the client without a round trip.
        Assert.Equal("Enter a name.", s.HintText);
        r.Nick.text = "Abcdefghijkl";
        r.Enter.SendMessage("OnClick");
        Assert.Equal("Name too long.", s.HintText);
        // Thirty frames give any request time to come back. The nickname still being empty shows
        // that neither refused name reached the server.
        Host.Frames(30);
        Assert.Equal("", PlayerInfoHelpler.getMyPlayerBaseInfoProperty().getString("NickName"));
    }

    /// <summary>
    /// Green for an open feature and grey for a locked one. The two colors differ, so a color check
    /// tells which state a widget chose.
    /// </summary>
    static readonly Color Enabled = new Color(0f, 1f, 0f, 1f), Disabled = new Color(0.5f, 0.5f, 0.5f, 1f);

    [Fact]
    public void MainCity_OpensWhatThePlayersLevelReaches_HintsAtTheRest_AndALevelUpUnlocksMore()
    {
        // archer01 is below level 5, so the ladder and the academy start locked.
        LoginScene s = LoggedIn("archer01", "secret02");
        GameObject main = new GameObject("pnlMain");
        UIAnchor anchor = Add<UIAnchor>("Anchor", main);
        // The anchor starts disabled. Seeing it enabled, together with the panel active, marks the
        // camera move as finished and the main UI as shown.
        anchor.enabled = false;
        MainCityCamera camera = Add<MainCityCamera>("Camera", null);
        camera.m_pnlMainUI = main.AddComponent<UIPanel>();
        camera.m_CarmeraAni = camera.gameObject.AddComponent<Animation>();
        camera.m_CarmeraAni.clip = Clip("CameraMove", 1f);
        camera.m_CameraMoveAniName = "CameraMove";
        RotateCity city = Add<RotateCity>("City", null);
        // The city turns by m_Step each frame while auto-rotating, which is checked by comparing
        // rotations across one frame.
        city.m_Step = 0.5f;
        MainCityUICenter center = Add<MainCityUICenter>("UICenter", main);
        center.mMainUIButtons = Array.ConvertAll(new[] { "BtnPVP", "BtnHelp", "BtnFriend" }, n => Add<UIButton>(n, main));
        // Grey or green on the PVP icon follows whether the PVPLadder function is open at the
        // player's level.
        FunctionDisableColor pvpColor = center.mMainUIButtons[0].gameObject.AddComponent<FunctionDisableColor>();
        pvpColor.FunctionName = "PVPLadder";
        pvpColor.m_spImage = Add<UISprite>("Icon", pvpColor.gameObject);
        pvpColor.m_EnableColor = Enabled;
        pvpColor.m_DisableColor = Disabled;
        // The help window starts hidden. AutoReturnMainUI and WindowManager hide the main panel
        // and the city while it is open and bring them back on return.
        center.mHelpUI = Add<HelpUI>("HelpUI", null, false);
        center.mHelpUI.gameObject.AddComponent<AutoReturnMainUI>();
        center.mHelpUI.gameObject.AddComponent<WindowManager>();
        ActivityMonitor monitor = Add<ActivityMonitor>("ActivityMonitor", main);
        monitor.m_FunctionName = "ActivityPVE";
        // The sparks stay off while ActivityPVE is locked.
        monitor.m_PS = Add<ParticleSystem>("Sparks", monitor.gameObject);
        BtnBuilding academy = Add<BtnBuilding>("BtnAcademy", null);
        academy.m_labLevel = Add<UILabel>("Level", academy.gameObject);
        academy.m_BuildingType = BuildingType.btSkillCollege;
        // The academy counts as shown only when its object is active in the hierarchy and its
        // level label is enabled.
        Func<bool> academyShown = () => academy.gameObject.activeInHierarchy && academy.m_labLevel.enabled;

        // The camera moves in, then the main panel shows with its anchors on; locked features show grey.
        LoginScene.Until(() => main.activeSelf && anchor.enabled);
        Host.Frame();
        Assert.Equal(Disabled, pvpColor.m_spImage.color);
        Assert.False(monitor.m_PS.gameObject.activeSelf);
        Assert.False(academyShown());
        Quaternion before = city.transform.rotation;
        Host.Frame();
        Assert.NotEqual(before, city.transform.rotation);
        // A left swipe at speed 1000 stops the city's auto-rotation.
        FingerGestures.RaiseSwipe(0, new Vector2(0f, 0f), FingerGestures.SwipeDirection.Left, 1000f);
        Assert.False(city.m_bAutoRotate);

        // Locked buttons do not open anything. Each sets a hint naming the level it opens at.
        GameObject.Find("BtnPVP").SendMessage("OnClick");
        Assert.Equal("The ladder opens at level 5.", s.HintText);
        GameObject.Find("BtnFriend").SendMessage("OnClick");
        Assert.Equal("Friends open at level 6.", s.HintText);
        GameObject.Find("BtnHelp").SendMessage("OnClick");
        Assert.True(center.mHelpUI.gameObject.activeSelf);
        Assert.False(main.activeSelf);
        Assert.False(city.gameObject.activeSelf);
        center.mHelpUI.SendMessage("OnClickReturn");
        Assert.True(main.activeSelf);
        Assert.True(city.gameObject.activeSelf);

        // Raising the server's Level to 5 unlocks the ladder and the academy after one frame. The
        // ladder button then loads PVPTopList and passes the same name as the load parameter.
        ServerChanges(p => p.Set("Level", 5));
        Host.Frame();
        Assert.Equal(Enabled, pvpColor.m_spImage.color);
        Assert.True(academyShown());
        GameObject.Find("BtnPVP").SendMessage("OnClick");
        Assert.Equal("PVPTopList", Application.loadedLevelName);
        Assert.Equal("PVPTopList", LevelLoading.m_LoadParam);

        // lord01, level 15, reaches every function: the raid and rob panels open, the event maps and the forge
        // load, and the map list takes elite mode.
        s = LoggedIn("lord01", "secret08");
        // Built inactive so that its buttons and panels are assigned before MainCityUICenter
        // wakes.
        MainCityUICenter lord = Add<MainCityUICenter>("UICenter", null, false);
        lord.mMainUIButtons = Array.ConvertAll(new[] { "BtnGank", "BtnRob", "BtnActivity" }, n => Add<UIButton>(n, lord.gameObject));
        // The raid lobby and rob panel come from BattleTests' builders. At level 15 both open on
        // click.
        lord.m_GankUI1 = BattleTests.GankPanels().Lobby;
        lord.m_RobUI = BattleTests.RobPanel();
        lord.gameObject.SetActive(true);
        Host.Frame();
        GameObject.Find("BtnGank").SendMessage("OnClick");
        GameObject.Find("BtnRob").SendMessage("OnClick");
        Assert.True(lord.m_GankUI1.gameObject.activeSelf && lord.m_RobUI.gameObject.activeSelf);
        GameObject.Find("BtnActivity").SendMessage("OnClick");
        Assert.Equal("SelectActivityPVEMap", Application.loadedLevelName);
        // A second centre is needed for BtnBuild, since each centre wires only the buttons it is
        // given when it wakes.
        lord = Add<MainCityUICenter>("UICenter", null, false);
        lord.mMainUIButtons = new[] { Add<UIButton>("BtnBuild", lord.gameObject) };
        lord.gameObject.SetActive(true);
        Host.Frame();
        GameObject.Find("BtnBuild").SendMessage("OnClick");
        Assert.Equal("EquipmentEditor", Application.loadedLevelName);
        // Opens the map list for category "0". Clicking Elite switches the categories out of
        // normal PVE without setting any hint.
        BattleTests.MapScene maps = BattleTests.SelectPVEMap("0");
        maps.Elite.SendMessage("OnClick");
        Assert.False(maps.Categories.NormalPVE);
        Assert.Equal("", s.HintText);
    }

    [Fact]
    public void PlayerHud_ShowsThePlayer_AndFollowsEachChangeTheServerMakes()
    {
        // knight01 starts at level 5 with 300 gold and 5000 coins, as the first text check shows.
        LoggedIn("knight01", "secret01");
        GameObject hud = new GameObject("pnlPlayerInfo");
        hud.SetActive(false);
        PlayerCoin coin = hud.AddComponent<PlayerCoin>();
        coin.LabCoin = Add<UILabel>("Coin", hud);
        PlayerCoinColor coinColor = hud.AddComponent<PlayerCoinColor>();
        coinColor.LabCoin = coin.LabCoin;
        coinColor.m_NormalColor = Enabled;
        coinColor.m_AlarmColor = Disabled;
        PlayerGold gold = hud.AddComponent<PlayerGold>();
        gold.LabGold = Add<UILabel>("Gold", hud);
        PlayerLevel level = hud.AddComponent<PlayerLevel>();
        level.LabLevel = Add<UILabel>("Level", hud);
        PlayerNickName nick = hud.AddComponent<PlayerNickName>();
        nick.labNickName = Add<UILabel>("NickName", hud);
        PlayerPowerBar power = hud.AddComponent<PlayerPowerBar>();
        power.pbPower = Add<UISlider>("PowerBar", hud);
        power.labPower = Add<UILabel>("Power", hud);
        PlayerExpProcessBar exp = hud.AddComponent<PlayerExpProcessBar>();
        exp.labExp = Add<UILabel>("Exp", hud);
        PlayerPrestigeBar prestige = hud.AddComponent<PlayerPrestigeBar>();
        prestige.m_labKnighthood = Add<UILabel>("Knighthood", hud);
        prestige.m_labPrestige = Add<UILabel>("Prestige", hud);
        PlayerFriendlyBean bean = hud.AddComponent<PlayerFriendlyBean>();
        bean.LabFriendlyBean = Add<UILabel>("Bean", hud);
        PlayerFriendlyBeanPool pool = hud.AddComponent<PlayerFriendlyBeanPool>();
        pool.m_LabFriendlyBeanPool = Add<UILabel>("BeanPool", hud);
        PlayerVipLevel vip = hud.AddComponent<PlayerVipLevel>();
        vip.LabVipLevel = Add<UILabel>("Vip", hud);
        UILabel price = Add<UILabel>("Price", hud);
        price.text = "350";
        GoldCost cost = price.gameObject.AddComponent<GoldCost>();
        cost.m_NormalColor = Enabled;
        cost.m_NotEnoughColor = Disabled;
        KnighthoodList ranks = Add<KnighthoodList>("Knighthoods", hud);
        // Five rank labels for the five knighthoods. The current rank gets CurKnighthoodColor and
        // the others NormalColor.
        ranks.KnighthoodItems = Array.ConvertAll(new int[5], i => Add<UILabel>("Rank", ranks.gameObject));
        ranks.CurKnighthoodColor = Enabled;
        ranks.NormalColor = Disabled;
        hud.SetActive(true);
        Host.Frame();
        // The order of this array must match the expected arrays in the asserts.
        Func<string[]> texts = () => new[] { coin.LabCoin.text, gold.LabGold.text, level.LabLevel.text, nick.labNickName.text,
            power.labPower.text, exp.labExp.text, prestige.m_labKnighthood.text, prestige.m_labPrestige.text,
            bean.LabFriendlyBean.text, pool.m_LabFriendlyBeanPool.text, vip.LabVipLevel.text };
        Assert.Equal(new[] { "5000", "300", "LV:5", "Knight", "100/100", "200/500", "Squire", "0/500", "50", "0/100", "0" }, texts());
        // A price of 350 is more than the 300 gold held; 5000 coins fill the treasury's first level.
        Assert.Equal(Disabled, price.color);
        Assert.Equal(Disabled, coin.LabCoin.color);
        Assert.Equal(new[] { "Squire", "Knight", "Baron", "Count", "Duke" }, Array.ConvertAll(ranks.KnighthoodItems, l => l.text));
        Assert.Equal(Enabled, ranks.KnighthoodItems[0].color);

        // The core keeps Level as a ushort and Prestige as a uint, so their listeners (onChangeUShort, onChangeUInt) hear them.
        ServerChanges(p =>
        {
            p.Set("Level", 6);
            p.Set("Exp", 1600);
            p.Set("Coin", 4000);
            p.Set("Gold", 400);
            p.Set("Power", 80);
            p.Set("Prestige", 600);
            p.Set("FriendlyBean", 70);
            p.Set("FriendlyBeanInPool", 30);
            p.Set("RechargeVIPScore", 10);
        });
        Host.Frame();
        // Exp 1600 at level 6 shows as 100/600, so the bar counts progress within the current
        // level. Prestige 600 gives Knight at 100/1000, and a VIP score of 10 gives VIP 1.
        Assert.Equal(new[] { "4000", "400", "LV:6", "Knight", "80/100", "100/600", "Knight", "100/1000", "70", "30/100", "1" }, texts());
        // Power 80 out of 100 puts the slider at 0.8.
        Assert.Equal(0.8f, power.pbPower.sliderValue, 3);
        // The 350 price now fits in 400 gold. 4000 coins no longer fill the treasury's first
        // level, so the coin label goes back to its normal color.
        Assert.Equal(Enabled, price.color);
        Assert.Equal(Enabled, coin.LabCoin.color);

        // A dropped connection logs the player out before the HUD goes with the scene; each part lets go quietly.
        string errors = Game.ErrorsOf(() =>
        {
            // Going offline makes the client drop back to the Login level. Any exception logged
            // along the way shows up in errors.
            N.Core.Instance.Server.Online = false;
            LoginScene.Until(() => Application.loadedLevelName == "Login");
        });
        // Unity's bool conversion is false for a destroyed object, so this checks that the HUD
        // went with the scene.
        Assert.False(hud);
        Assert.DoesNotContain("Exception", errors);
    }

    [Fact]
    public void Vip_ListsItsLevels_AndARiseInScorePopsTheUpgradeDialog()
    {
        LoginScene s = LoginScene.Connected();
        DialogUpgrade dialog = UpgradeDialog();
        GameObject monitor = new GameObject("VIPMonitor");
        // The monitor must outlive the level change that LogIn makes into MainCity, so it is kept
        // across loads and created before logging in.
        UnityEngine.Object.DontDestroyOnLoad(monitor);
        monitor.AddComponent<PlayerVIPMonitor>();
        s.LogIn("knight01", "secret01", "MainCity");

        // An inactive holder keeps the item prefab from running as a live item. The UI copies it
        // into the grid.
        GameObject prefabs = Add<Transform>("Prefabs", null, false).gameObject;
        VIPUI ui = Add<VIPUI>("VIPUI", null, false);
        ui.ItemPrefab = Add<VIPItem>("VIPItem", prefabs);
        ui.ItemPrefab.m_labName = Add<UILabel>("Name", ui.ItemPrefab.gameObject);
        ui.ItemPrefab.m_spNormalBG = Add<UISprite>("Normal", ui.ItemPrefab.gameObject);
        ui.ItemPrefab.m_spActiveBG = Add<UISprite>("Active", ui.ItemPrefab.gameObject);
        ui.m_Panel = Add<UIPanel>("Items", ui.gameObject);
        ui.m_Grid = ui.m_Panel.gameObject.AddComponent<UIGrid>();
        ui.m_labVIPLevel = Add<UILabel>("Level", ui.gameObject);
        ui.m_labVIPScore = Add<UILabel>("Score", ui.gameObject);
        ui.m_labText = Add<UILabel>("Text", ui.gameObject);
        ui.gameObject.SetActive(true);
        Host.Frame();
        // VIP level 0, with 10 points needed for the next level.
        Assert.Equal("0", ui.m_labVIPLevel.text);
        Assert.Equal("0/10", ui.m_labVIPScore.text);
        VIPItem[] items = ui.m_Panel.GetComponentsInChildren<VIPItem>();
        Assert.Equal(new[] { "VIP 1", "VIP 2", "VIP 3", "VIP 4", "VIP 5" }, Array.ConvertAll(items, i => i.m_labName.text));
        Assert.True(items[0].Actived);
        Assert.StartsWith("VIP 1:", ui.m_labText.text);
        // Clicking the third item shows its text and takes the active mark off the first item.
        items[2].SendMessage("OnClick");
        Assert.StartsWith("VIP 3:", ui.m_labText.text);
        Assert.False(items[0].Actived);

        // A score of 150 lifts the player to VIP 2. The monitor opens the dialog while
        // ServerChanges waits, so no extra frame is needed.
        ServerChanges(p => p.Set("RechargeVIPScore", 150));
        Assert.True(dialog.m_Dialog.activeSelf);
        Assert.Equal("You reached VIP level 2!", dialog.m_labText.text);
    }

    [Fact]
    public void SoundAndMusicSwitches_AreSaved_AndTheMusicAndCardVoicesFollowThem()
    {
        Core core = Game.Start();
        // Both switches start on, so the first frame plays the city music and shows the music box
        // checked.
        core.EnableSound = core.EnableMusic = true;
        Music music = Add<Music>("Music", null);
        music.m_AudioSource = music.gameObject.AddComponent<AudioSource>();
        // Clip indexes: 0 City, 1 Fight, 2 Story, matching m_FightIndex and m_StoryIndex. The
        // listed non-fight scenes play clip 0, except Story.
        music.m_Clips = Array.ConvertAll(new[] { "City", "Fight", "Story" }, n => { AudioClip c = new AudioClip(); c.name = n; return c; });
        music.m_FightIndex = 1;
        music.m_StoryIndex = 2;
        music.m_NotFightScenes = new[] { "Login", "Story", "CreateRole", "MainCity" };
        Add<AudioControler>("AudioControler", null).m_Music = music;
        CardSound voice = Add<CardSound>("CardSound", null);
        voice.m_AudioSource = voice.gameObject.AddComponent<AudioSource>();
        btnMusic musicButton = Add<btnMusic>("BtnMusic", null);
        btnSound soundButton = Add<btnSound>("BtnSound", null);
        foreach (MonoBehaviour b in new MonoBehaviour[] { musicButton, soundButton })
        {
            CheckBox box = b.gameObject.AddComponent<CheckBox>();
            box.m_spCheckBG = Add<UISprite>("Check", b.gameObject);
            // Each button gets its own CheckBox, stored in that button type's m_CheckBox field.
            if (b is btnMusic) ((btnMusic)b).m_CheckBox = box; else ((btnSound)b).m_CheckBox = box;
        }
        Host.Frame();
        Assert.True(music.m_AudioSource.isPlaying);
        Assert.Equal("City", music.m_AudioSource.clip.name);
        Assert.True(musicButton.m_CheckBox.Checked);

        musicButton.SendMessage("OnClick");
        Assert.False(music.m_AudioSource.isPlaying);
        musicButton.SendMessage("OnClick");
        Assert.True(music.m_AudioSource.isPlaying);
        voice.Play("Footman");
        Assert.True(voice.m_AudioSource.isPlaying);
        // The voice is stopped by hand, so the next check shows that Play did nothing rather than
        // a clip still sounding.
        voice.m_AudioSource.Stop();
        soundButton.SendMessage("OnClick");
        voice.Play("Footman");
        Assert.False(voice.m_AudioSource.isPlaying);
        // After the clicks the saved file holds both switches: music back on and sound off.
        Assert.Equal(new[] { "0", "1" }, System.IO.File.ReadAllLines(System.IO.Path.Combine(Game.DataPath, "Setup.txt")));

        LevelLoading.LoadLevel("Story", "Story");
        Assert.Equal("Story", music.m_AudioSource.clip.name);
        // PVEFight is not in the non-fight list, so it gets the fight clip.
        LevelLoading.LoadLevel("PVEFight", "");
        Assert.Equal("Fight", music.m_AudioSource.clip.name);
    }

    [Fact]
    public void Popups_AnUnlockLeadsToItsScene_OrShowsItsHint_AndTheBagFullButtonsLeadOn()
    {
        // knight01 is level 5, the level that opens the ladder.
        LoggedIn("knight01", "secret01");
        DialogUpgrade upgrade = UpgradeDialog();
        DialogFunctionOpen open = Add<DialogFunctionOpen>("DialogFunctionOpen", null);
        open.m_Dialog = Add<Transform>("Dialog", open.gameObject, false).gameObject;
        open.m_spIcon = Add<UISprite>("Icon", open.m_Dialog);
        open.m_ok = Add<UIButton>("Ok", open.m_Dialog);
        DialogCardBagFull cardBagFull = Add<DialogCardBagFull>("DialogCardBagFull", null);
        cardBagFull.m_Dialog = Add<Transform>("Dialog", cardBagFull.gameObject, false).gameObject;
        DialogEquipBagFull equipBagFull = Add<DialogEquipBagFull>("DialogEquipBagFull", null);
        equipBagFull.m_Dialog = Add<Transform>("Dialog", equipBagFull.gameObject, false).gameObject;

        // Level 5 opens the ladder, which has its own dialog with fireworks.
        Assert.True(DialogFunctionOpen.ShowDialog());
        Assert.True(open.m_Dialog.activeSelf);
        Assert.Equal("PVP", open.m_spIcon.spriteName);
        // Beyond Icon and Ok, the dialog adds a third child of its own.
        Assert.Equal(3, open.m_Dialog.transform.childCount);
        open.SendMessage("OnClickOpen");
        Assert.False(open.m_Dialog.activeSelf);
        Assert.Equal("PVPTopList", Application.loadedLevelName);

        // Level 6 opens friends, which shows its hint in the upgrade dialog.
        ServerChanges(p => p.Set("Level", 6));
        // For friends, ShowDialog returns false and the hint goes into the upgrade dialog instead.
        Assert.False(DialogFunctionOpen.ShowDialog());
        Assert.True(upgrade.m_Dialog.activeSelf);
        Assert.Equal("Friends are open!", upgrade.m_labText.text);
        upgrade.SendMessage("OnClickClose");
        Assert.False(upgrade.m_Dialog.activeSelf);

        // Each row gives the handler to send, then the level and the load parameter it should lead
        // to.
        string[][] buttons = { new[] { "OnClickUpgradeCard", "Upgrade", "0" }, new[] { "OnClickUpgradeBar", "MainCity", "Bar" },
            new[] { "OnClickSaleCard", "Bag", "2" }, new[] { "OnClickBuyCell", "MainCity", "Shop" } };
        foreach (string[] b in buttons)
        {
            DialogCardBagFull.ShowDialog();
            Assert.True(cardBagFull.m_Dialog.activeSelf);
            cardBagFull.SendMessage(b[0]);
            Assert.False(cardBagFull.m_Dialog.activeSelf);
            // Level and parameter are compared as one string, so a mismatch shows both.
            Assert.Equal(b[1] + " " + b[2], Application.loadedLevelName + " " + LevelLoading.m_LoadParam);
        }
        DialogEquipBagFull.ShowDialog();
        equipBagFull.SendMessage("OnClickUpgrade");
        Assert.False(equipBagFull.m_Dialog.activeSelf);
        Assert.Equal("EquipmentEditor 0", Application.loadedLevelName + " " + LevelLoading.m_LoadParam);
    }

    /// <summary>The persistent guide, a UI camera, and the main city's guide with its buttons wired to the city's menu.</summary>
    static FresherGuide Guide(out GameObject team)
    {
        // The steps number themselves from a static counter, once per process; each test starts the game afresh.
        typeof(FresherGuide).GetNestedType("GuideConfig", BindingFlags.NonPublic).GetField("_counter", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
        FresherGuide guide = Add<FresherGuide>("FresherGuide", null);
        guide.NPC = Add<Transform>("NPC", guide.gameObject, false).gameObject;
        guide.lblTip = Add<UILabel>("Tip", guide.NPC);
        guide.Mask = Add<Transform>("Mask", guide.gameObject, false).gameObject;
        guide.DragMask = Add<Transform>("DragMask", guide.gameObject, false).gameObject;
        guide.btnContinue = Add<Transform>("Continue", guide.gameObject, false).gameObject;
        // The guide needs a camera named UICamera in the scene.
        Add<Camera>("UICamera", null);
        MainCityUICenter center = Add<MainCityUICenter>("UICenter", null);
        // The five menu buttons are root objects. MainUIGuide gets them in this order: team, PVE,
        // slot, build, reward.
        center.mMainUIButtons = Array.ConvertAll(new[] { "BtnTeam", "BtnPVE", "BtnSlot", "BtnBuild", "BtnPrize" }, n => Add<UIButton>(n, null));
        MainUIGuide main = Add<MainUIGuide>("MainUIGuide", null, false);
        // The team button is also handed back through the out parameter, since it is the first
        // stage's trigger.
        main.BtnFightPos = team = center.mMainUIButtons[0].gameObject;
        main.BtnPvE = center.mMainUIButtons[1].gameObject;
        main.BtnSlot = center.mMainUIButtons[2].gameObject;
        main.BtnBuild = center.mMainUIButtons[3].gameObject;
        main.BtnReward = center.mMainUIButtons[4].gameObject;
        main.gameObject.SetActive(true);
        return guide;
    }

    [Fact]
    public void Tutorial_StartsANewPlayerAtTheSavedStage_StepsOnToTheTriggerItShows()
    {
        LoginScene s = NewPlayer();
        RoleScene r = RoleScene.Open();
        LoginScene.Until(() => r.Description.text != "");
        // Enters with the prefilled random name, so a fresh role reaches MainCity.
        r.Enter.SendMessage("OnClick");
        LoginScene.Until(() => Application.loadedLevelName == "MainCity");
        // The saved stage is keyed by the account's user id. Setting it to 0 starts the guide at
        // its first stage.
        string stage = "GuideStage_" + EvdeRoCore.getCore().getAccount().getUserId();
        PlayerPrefs.SetInt(stage, 0);
        GameObject team;
        FresherGuide guide = Guide(out team);

        LoginScene.Until(() => guide.btnContinue.activeSelf);
        Assert.StartsWith("英雄，欢迎来到《多塔兄弟》！", guide.lblTip.text);
        Assert.True(guide.Mask.activeSelf);
        Assert.Equal(600f, guide.Mask.transform.localPosition.y);
        // Next moves to the following tip while the stage stays 0.
        guide.Next();
        LoginScene.Until(() => guide.lblTip.text.StartsWith("在这近卫和天灾纷争不休的世界里"));
        Assert.Equal(0, guide.CurrentStage);
        // The mask lines up with the team button's x, which is the trigger this stage waits for.
        Assert.Equal(team.transform.position.x, guide.Mask.transform.position.x, 3);

        // Clicking the trigger advances to stage 1, saves 999 under the stage key, and loads
        // Equipment with parameter 0.
        guide.SendMessage("OnTriggerClicked", team);
        Assert.Equal(1, guide.CurrentStage);
        Assert.Equal(999, PlayerPrefs.GetInt(stage));
        Assert.Equal("Equipment 0", Application.loadedLevelName + " " + LevelLoading.m_LoadParam);
    }

    [Fact]
    public void Tutorial_IsOverForAPlayerOfLevelThree()
    {
        // archer01 is level 3, so the guide counts as finished as soon as it wakes.
        LoggedIn("archer01", "secret02");
        GameObject team;
        FresherGuide guide = Guide(out team);
        Assert.True(guide.Finished);
        Assert.False(((MainUIGuide)UnityEngine.Object.FindObjectOfType(typeof(MainUIGuide))).enabled);
        // The finished guide clears its Mask reference. After 30 frames its NPC is destroyed,
        // which Unity's bool conversion reports as false.
        Assert.Null(guide.Mask);
        Host.Frames(30);
        Assert.False(guide.NPC);
    }

    [Fact]
    public void Help_ShowsTheGuidePages_AndTheCardBookFiltersByType()
    {
        LoggedIn("knight01", "secret01");
        CardSound voice = Add<CardSound>("CardSound", null);
        voice.m_AudioSource = voice.gameObject.AddComponent<AudioSource>();
        Add<Camera>("UICamera", null);
        GameObject prefabs = Add<Transform>("Prefabs", null, false).gameObject;
        HelpUI help = Add<HelpUI>("HelpUI", null, false);
        // The pages and the card book both sit under the help window, so opening and closing it
        // shows and hides both.
        GuideUI pages = Add<GuideUI>("GuideUI", help.gameObject);
        pages.ItemPrefab = Add<GuideItem>("GuideItem", prefabs);
        pages.ItemPrefab.m_labName = Add<UILabel>("Name", pages.ItemPrefab.gameObject);
        pages.ItemPrefab.m_spNormalBG = Add<UISprite>("Normal", pages.ItemPrefab.gameObject);
        pages.ItemPrefab.m_spActiveBG = Add<UISprite>("Active", pages.ItemPrefab.gameObject);
        pages.m_Panel = Add<UIPanel>("Items", pages.gameObject);
        pages.m_Panel.gameObject.AddComponent<UIGrid>();
        pages.m_labText = Add<UILabel>("Text", pages.gameObject);

        GuideImageUI book = Add<GuideImageUI>("GuideImageUI", help.gameObject);
        book.m_LabPage = Add<UILabel>("Page", book.gameObject);
        Swiping swiping = Add<Swiping>("Pages", book.gameObject);
        swiping.m_labPageHint = book.m_LabPage;
        Animation slide = swiping.gameObject.AddComponent<Animation>();
        // The page slides play these two 0.3-second clips by name.
        slide.AddClip(Clip("MoveRight", 0.3f), "MoveRight");
        slide.AddClip(Clip("MoveLeft", 0.3f), "MoveLeft");
        CheckBox[] boxes = Array.ConvertAll(new[] { "Strong", "Quick", "Intelligence" }, n => Add<CheckBox>(n, book.gameObject));
        foreach (CheckBox b in boxes) b.m_spCheckBG = Add<UISprite>("Check", b.gameObject);
        book.m_chkStrong = boxes[0];
        book.m_chkQuick = boxes[1];
        book.m_chkbIntelligence = boxes[2];
        CardInfoFloatPanel info = Add<CardInfoFloatPanel>("CardInfo", null, false);
        info.CardRender = Add<CardBagItem>("Card", info.gameObject);
        info.CardRender.cardFront = Add<UISprite>("Front", info.CardRender.gameObject);
        // Labels are set by field name. A name with no matching public field makes GetField return
        // null, and SetValue then throws.
        foreach (string n in new[] { "Title", "Upgradable", "Numbers1", "Numbers2", "Skills", "Description1", "Description2", "Description3", "Description4", "Desc" })
            typeof(CardInfoFloatPanel).GetField(n).SetValue(info, Add<UILabel>(n, info.gameObject));
        // 14 cells, of which 12 show when every type is checked, so two stay hidden.
        book.m_GuideImageItem = new GuideImageItem[14];
        for (int i = 0; i < 14; i++)
        {
            book.m_GuideImageItem[i] = Add<GuideImageItem>("Cell" + i, book.gameObject);
            book.m_GuideImageItem[i].m_CBI = Add<CardBagItem>("Card", book.m_GuideImageItem[i].gameObject);
            book.m_GuideImageItem[i].m_CBI.cardFront = Add<UISprite>("Front", book.m_GuideImageItem[i].m_CBI.gameObject);
            // Every cell shares one floating info panel, which a click on a cell fills and shows.
            book.m_GuideImageItem[i].m_GuideCardInfo = info;
        }

        help.Open();
        Host.Frame();
        GuideItem[] items = pages.m_Panel.GetComponentsInChildren<GuideItem>();
        Assert.Equal(new[] { "Cards", "Team", "Maps", "Town" }, Array.ConvertAll(items, i => i.m_labName.text));
        Assert.StartsWith("Cards fight for you.", pages.m_labText.text);
        items[2].SendMessage("OnClick");
        Assert.StartsWith("Clear maps", pages.m_labText.text);
        Assert.False(items[0].m_spActiveBG.gameObject.activeSelf);

        Func<string[]> shown = () => Array.ConvertAll(Array.FindAll(book.m_GuideImageItem, c => c.gameObject.activeSelf), c => c.m_CBI.CardName);
        Assert.Equal(12, shown().Length);
        Assert.Equal("1/1", book.m_LabPage.text);
        // A click on a box takes its type out of the list. With Strong off, eight cards remain,
        // and with all three off, none do.
        boxes[0].SendMessage("OnClick");
        Assert.Equal(new[] { "Scout", "Ranger", "Assassin", "Shadow", "Apprentice", "Mage", "Sorcerer", "Archmage" }, shown());
        boxes[1].SendMessage("OnClick");
        boxes[2].SendMessage("OnClick");
        Assert.Empty(shown());
        // An empty list counts as zero pages.
        Assert.Equal("0/0", book.m_LabPage.text);

        // Checking Quick again leaves only that type. Cell 1 is then Ranger, whose details fill
        // the info panel.
        boxes[1].SendMessage("OnClick");
        book.m_GuideImageItem[1].SendMessage("OnClick");
        Assert.True(info.gameObject.activeSelf);
        Assert.Equal("Ranger", info.Title.text);
        Assert.Equal("A ranger who never misses.", info.Desc.text);
        Assert.Equal("1/15\n520\n0\n0", info.Numbers1.text);
        help.SendMessage("OnClickReturn");
        Assert.False(help.gameObject.activeSelf);
    }

    [Fact]
    public void PlayerInfo_CountsItsRedDots_AndItsDetailShowsTheTeamBagAndRanks()
    {
        LoggedIn("knight01", "secret01");
        GameObject block = new GameObject("pnlPlayerInfo");
        block.SetActive(false);
        PlayerInfo info = block.AddComponent<PlayerInfo>();
        // Each red dot is built the same way and assigned to the PlayerInfo field of the same name
        // through reflection.
        foreach (string n in new[] { "m_SlotNotify", "m_SkillNotify", "m_FriendNotify", "m_PrizeNotify", "m_MailNotify", "m_PVPNotify", "m_NoticNotify" })
        {
            NotifyEvent dot = Add<NotifyEvent>(n, block);
            dot.m_labCount = Add<UILabel>("Count", dot.gameObject);
            dot.m_spBG = Add<UISprite>("BG", dot.gameObject);
            // The dot animates its own object.
            dot.m_Animation = dot.gameObject;
            dot.gameObject.AddComponent<Animation>();
            typeof(PlayerInfo).GetField(n).SetValue(info, dot);
        }
        info.pnlDetail = Add<UIPanel>("pnlDetail", null, false);
        PlayerInfoDetail detail = info.pnlDetail.gameObject.AddComponent<PlayerInfoDetail>();
        foreach (string n in new[] { "m_labName", "m_labLevel", "m_labCost", "m_labLadder", "m_labFriend", "m_labKnighthood", "m_labPrestige", "m_labExp", "m_labBag" })
            typeof(PlayerInfoDetail).GetField(n).SetValue(detail, Add<UILabel>(n, detail.gameObject));
        detail.m_KnighthoodList = Add<KnighthoodList>("Knighthoods", detail.gameObject);
        detail.m_KnighthoodList.KnighthoodItems = Array.ConvertAll(new int[5], i => Add<UILabel>("Rank", detail.m_KnighthoodList.gameObject));
        info.m_labGankChampionName = Add<UILabel>("GankChampion", block);
        info.m_GankChampionCard = Add<MeshRenderer>("GankChampionCard", block).gameObject;
        // Collects anything logged while PlayerInfo wakes and loads its counts. The slot count of
        // 12 arriving marks the loading as done.
        string errors = Game.ErrorsOf(() =>
        {
            block.SetActive(true);
            LoginScene.Until(() => info.m_SlotNotify.m_labCount.text == "12");
        });

        // Level 5 opens the ladder (10 fights a day) but not the academy; once the draws' prices come, 50 beans and
        // 300 gold pay 2 + 10 draws. The raid's first player (40 points) and its card head the HUD.
        Assert.Equal("10", info.m_PVPNotify.m_labCount.text);
        Assert.False(info.m_SkillNotify.m_spBG.gameObject.activeSelf);
        Assert.Equal("Wizard", info.m_labGankChampionName.text);
        Assert.DoesNotContain("Exception", errors);

        info.SendMessage("OnClick");
        Host.Frame();
        Assert.True(info.pnlDetail.gameObject.activeSelf);
        Assert.Equal(new[] { "Knight", "5", "Squire", "0/500", "200/500" },
            new[] { detail.m_labName.text, detail.m_labLevel.text, detail.m_labKnighthood.text, detail.m_labPrestige.text, detail.m_labExp.text });
        // The cost limit is 18. The team's cost comes from the fight card bag so the expected text
        // tracks whatever team the account has.
        int team = EvdeRoCore.getCore().getPlayerManager().getFightCardBag().getCostCount();
        Assert.Equal(team + "/18", detail.m_labCost.text);
        Assert.EndsWith("/30", detail.m_labBag.text);
        Assert.EndsWith("/10", detail.m_labFriend.text);
        // The rank list stays hidden until its button is clicked. A second click on the info block
        // hides the detail again.
        Assert.False(detail.m_KnighthoodList.gameObject.activeSelf);
        detail.SendMessage("OnClickKnighthoodList");
        Assert.True(detail.m_KnighthoodList.gameObject.activeSelf);
        info.SendMessage("OnClick");
        Assert.False(info.pnlDetail.gameObject.activeSelf);
    }
}
