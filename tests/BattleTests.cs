/*
 * Drives the game's fight scenes the way a player would, building each scene's object tree by hand
 * and pumping frames with Host until an expected state appears. Each scene builder first creates
 * an inactive root, wires the scripts' fields, sometimes by reflection on their "m_" names, and
 * then activates the root so the scripts start with everything in place. A typical test logs
 * knight01 in and adjusts the player's values through Arrange so both copies agree. It then opens
 * a selection scene, sends the click message, and waits for the loaded level to change before
 * opening the fight and result scenes in turn. Static fields such as LevelLoading.m_LoadParam,
 * MapCategory.m_PreCategoryName and PVPFight.m_PVPType carry state from one scene to the next, so
 * tests reset them before opening a scene.
 */
using System;
using System.Collections.Generic;
using EvdeRo;
using EvdeRo.Native;
using UnityEngine;
using Xunit;

// The fight jobs (PVE and event maps, a fight and its replay, its result, ladder, gank, rob), each from its entry
// through the game's classes, the core and the server stand-in, back through the listener on a later run() into the
// widgets. knight01 (Config "Players"): level 5, 1200 exp, 300 gold, team Knight 10 (leader, pos 0) and Footman 10
// (pos 1); the other players of Config "Players" are the ladder's, gank's and rob's (lord01, level 15, leads the ladder).
public class BattleTests
{
    /// <summary>
    /// Read through Core.Instance on every access, so after each LogIn the property gives the
    /// current core's server, not one held from an earlier test.
    /// </summary>
    static EvdeRo.Native.Server Server { get { return EvdeRo.Native.Core.Instance.Server; } }
    /// <summary>
    /// Base and Activity below are value views onto this entity through CardRules; writing through
    /// them changes this record, and Arrange's Sync then carries the change to the client's copy.
    /// </summary>
    static Entity Record { get { return EvdeRo.Native.Core.Instance.Players.Record; } }
    static Values Base { get { return CardRules.Player(Record); } }
    static Values Activity { get { return CardRules.Record(Record); } }
    /// <summary>
    /// Finds the account by name on the server, then returns that account's player entity.
    /// </summary>
    static Entity Player(string account) { return Server.Player(Server.Find(account)); }
    /// <summary>
    /// Builds a player entity for every account and returns the first whose NickName matches;
    /// List.Find gives null when no nick matches, and a duplicate nick returns only the first.
    /// </summary>
    static Entity ByNick(string nick) { return Server.Accounts.ConvertAll(a => Server.Player(a)).Find(p => CardRules.Player(p).Str("NickName") == nick); }

    /// <summary>
    /// Sets the active state before the component is added, so an inactive object's component does
    /// not wake until it or its parent is activated.
    /// </summary>
    static T Add<T>(string name, GameObject parent, bool active = true) where T : Component
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        // A null parent leaves the object at the scene's top level, as the dialogs and the rob
        // panel need.
        if (parent != null) go.transform.parent = parent.transform;
        // Every GameObject already has a Transform, so Add<Transform> returns that one instead of
        // adding a second; this is how the "Prefabs" holders are made.
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    static UILabel Label(string name, GameObject parent) { return Add<UILabel>(name, parent); }

    static LoginScene LogIn()
    {
        LoginScene s = LoginScene.Connected();
        s.LogIn("knight01", "secret01", "MainCity");
        return s;
    }

    /// <summary>
    /// Runs one frame before each check, so the condition is never tested before at least one frame
    /// has passed; with the default of 300 frames, a reply that has not arrived in 300 frames fails
    /// the test with that count.
    /// </summary>
    static void Until(Func<bool> done, int frames = 300)
    {
        for (int i = 0; i < frames; i++)
        {
            Host.Frame();
            if (done()) return;
        }
        Assert.Fail("not reached in " + frames + " frames");
    }

    /// <summary>A scene's root, inactive while its scripts are wired, as a scene loads.</summary>
    static GameObject Root(string level)
    {
        // The level is loaded with the current m_LoadParam before the root exists, so callers must
        // set m_LoadParam first, as SelectPVEMap does.
        LevelLoading.LoadLevel(level, LevelLoading.m_LoadParam);
        GameObject root = new GameObject(level);
        // Kept inactive so the scene scripts added to it do not run until the caller has filled in
        // all their fields and activates the root.
        root.SetActive(false);
        return root;
    }

    // ---- the map list, a map entered, and the map list's errors

    internal class MapScene
    {
        public MapCategory Categories;
        public MapView View;
        public btnElite Elite;
        public UILabel Description, EliteCount;
        /// <summary>
        /// Items are looked up by child name, so each map or category item must be named by its key
        /// (for example "Forest2"); a missing name throws a NullReferenceException on GetComponent.
        /// </summary>
        public MapItem Map(string key) { return View.transform.Find(key).GetComponent<MapItem>(); }
        public MapCategoryItem Category(string key) { return Categories.transform.Find(key).GetComponent<MapCategoryItem>(); }
    }

    /// <summary>
    /// param becomes the scene's load parameter before Root loads the level; every test here passes
    /// "0".
    /// </summary>
    internal static MapScene SelectPVEMap(string param)
    {
        LevelLoading.m_LoadParam = param;
        // The prefabs sit under an inactive holder so the item templates never run on their own;
        // only their copies placed in the lists do.
        GameObject root = Root("SelectPVEMap"), prefabs = Add<Transform>("Prefabs", root, false).gameObject;
        MapScene s = new MapScene();
        // The category list carries a UIGrid, a UIPanel and MapCategory on the same object, added
        // in that order.
        s.Categories = Add<UIGrid>("Categories", root).gameObject.AddComponent<UIPanel>().gameObject.AddComponent<MapCategory>();
        s.View = Add<MapView>("MapView", root);
        s.Categories.m_MapView = s.View;
        s.Categories.m_lbDescription = s.Description = Label("Description", root);
        MapCategoryItem category = s.Categories.ItemPrefab = Add<MapCategoryItem>("Category", prefabs);
        category.labName = Label("Name", category.gameObject);
        category.m_labStar = Label("Stars", category.gameObject);
        category.m_labOpenLevel = Label("OpenLevel", category.gameObject);
        // A format string whose {0} is filled with the opening level, as in "Lv.5".
        category.m_OpenLeveText = "Lv.{0}";
        category.m_spStar = Add<UISprite>("Star", category.gameObject);
        category.m_BG = Add<UISprite>("BG", category.gameObject);
        // The list and the view hold references to each other, so both links are set before the
        // root is activated.
        s.View.m_MapCategory = s.Categories;
        s.View.ReturnButton = Add<btnReturn>("Return", root).gameObject;
        s.View.m_LineRenderer = Add<LineRenderer>("Line", prefabs);
        MapItem map = s.View.m_ItemPrefab = Add<MapItem>("Map", prefabs);
        map.m_labName = Label("Name", map.gameObject);
        map.m_Btn = Add<UIButton>("Button", map.gameObject);
        map.m_BG = Add<UISprite>("BG", map.gameObject);
        // Three star sprites; a map shows as many of them active as the stars it has earned, so
        // Forest1 with NormalStar 2 shows the first two.
        map.m_spStars = new[] { Add<UISprite>("Star1", map.gameObject), Add<UISprite>("Star2", map.gameObject), Add<UISprite>("Star3", map.gameObject) };
        map.m_OpenLevel = Label("OpenLevel", map.gameObject);
        map.m_OpenLevelText = "Lv.{0}";
        map.m_PS = Add<ParticleSystem>("Glow", map.gameObject);
        btnElite elite = s.Elite = Add<btnElite>("Elite", root);
        elite.m_MapCategory = s.Categories;
        elite.m_BG = Add<UISprite>("BG", elite.gameObject);
        EliteActivityCount count = Add<EliteActivityCount>("EliteCount", root);
        count.m_lbActivityCount = s.EliteCount = Label("Count", count.gameObject);
        // Activating the root starts every wired script at once; the two frames that follow let
        // them build their lists before the test reads any label.
        root.SetActive(true);
        Host.Frames(2);
        return s;
    }

    // The categories and maps the player has reached, with its stars; a map entered leads to the team scene.
    [Fact]
    public void MapList_ShowsReachedMapsWithStars_EnteringAMapOpensTheTeamScene()
    {
        // Logging in lands the player in MainCity with knight01's values.
        LogIn();
        (Record.Stars = new Values()).Add("1").Set("NormalStar", 2);
        Base.Set("PVE", 2);
        // EliteActivity counts the elite entries used today; the rules test shows 5 refused and 4
        // allowed, so the count shown is 5 - 2 = 3.
        Activity.Set("EliteActivity", 2);
        // Asks for the star evaluation again, and the twelve frames let the answer come back
        // through the listener before the scene is built.
        EvdeRoCore.getCore().getPVE().queryEvaluation();
        Host.Frames(12);
        // Cleared so the scene opens on its default category instead of one left behind by an
        // earlier test, such as "Forest" set by the result scene's return.
        MapCategory.m_PreCategoryName = "";
        MapScene s = SelectPVEMap("0");

        Assert.True(s.Category("Forest").gameObject.activeSelf);
        Assert.False(s.Category("Hills").gameObject.activeSelf);
        Assert.Equal("2/6", s.Category("Forest").m_labStar.text);
        Assert.Equal("Wolves and bandits hide among the trees.", s.Description.text);
        Assert.Equal("3", s.EliteCount.text);
        Assert.True(s.Map("Forest2").gameObject.activeSelf);
        Assert.Equal(new[] { true, true, false }, Array.ConvertAll(s.Map("Forest1").m_spStars, x => x.gameObject.activeSelf));

        s.Map("Forest2").SendMessage("OnClick");
        // The click does not switch scenes on its own frame; the level changes only after the
        // answer arrives on a later frame, which the Until waits for.
        Assert.Equal("SelectPVEMap", Application.loadedLevelName);
        Until(() => Application.loadedLevelName == "FightPosConfig");
        Assert.Equal("Forest2", EvdeRoCore.getCore().getPVE().getCurMap());
        Assert.Equal(EPVEType.ptNormal, EvdeRoCore.getCore().getPVE().getCurPVEType());
    }

    // ---- the fight scenes

    class FightScene
    {
        public Fight Fight;
        public FightUI UI;
        public GameObject Mask, LoseActions;
        public UILabel Round;
    }

    /// <summary>
    /// Delegates to FightPrefabs.Child, the same helper the fight prefabs are built with.
    /// </summary>
    static GameObject Child(GameObject parent, string name)
    {
        return FightPrefabs.Child(parent, name);
    }

    /// <summary>The fight scene as the team scenes' fight button opens it: its grid, unit, score and enter prefabs, the FightUI and T (PVEFight or PVPFight).</summary>
    static FightScene OpenFight<T>() where T : MonoBehaviour
    {
        GameObject root = Root("Fight"), prefabs = Add<Transform>("Prefabs", root, false).gameObject;
        new GameObject("Camera").AddComponent<Camera>();
        new GameObject("Spawner").AddComponent<Spawner>();
        FightPrefabs made = new FightPrefabs(prefabs);

        FightScene s = new FightScene();
        GameObject ui = new GameObject("FightUI");
        // The FightUI is built inactive and switched on only once its buttons, labels and panels
        // are wired.
        ui.SetActive(false);
        s.UI = ui.AddComponent<FightUI>();
        s.UI.SkipButton = Add<UIButton>("Skip", ui);
        s.UI.Mask = s.Mask = Child(ui, "Mask");
        s.UI.LblRound = s.Round = Label("Round", ui);
        s.UI.LoseActionPanel = s.LoseActions = Child(ui, "LoseActions");
        s.UI.UIRoot = Add<UIPanel>("Root", ui);
        ui.SetActive(true);

        s.Fight = root.AddComponent<Fight>();
        s.Fight.SlotPrefab = made.Slots;
        s.Fight.EnterPrefab = Child(prefabs, "Enter");
        s.Fight.UnitPrefab = made.Unit;
        s.Fight.PrefabScore = made.Score;
        // T is constrained only to MonoBehaviour, so its m_Fight field is found and set by name;
        // PVEFight and PVPFight both need a public field with that name, or GetField returns null
        // and the call throws.
        root.AddComponent<T>().GetType().GetField("m_Fight").SetValue(root.GetComponent<T>(), s.Fight);
        // The Fight, its prefabs and T all start together, once the root is activated.
        root.SetActive(true);
        return s;
    }

    /// <summary>Plays the replay to its end, then closes the fight as the mask's click does.</summary>
    static void PlayToTheEnd(FightScene s)
    {
        // The replay plays frame by frame and the mask shows only at its end, which allows up to
        // 20000 frames; the mask is then passed as the sender, as its click would pass it.
        Until(() => s.Mask.activeSelf, 20000);
        s.UI.SendMessage("OnClickClose", s.Mask);
        Until(() => Application.loadedLevelName == "FightResult");
    }


    /// <summary>The player's values on the server and in the client's copy, as an answer would leave them.</summary>
    static void Arrange(Action change)
    {
        // Runs the change on Record first, then Sync copies it to the client, so both the client's
        // checks and the server's answer see the same values; writing without Arrange changes only
        // the record.
        change();
        EvdeRo.Native.Core.Instance.Players.Sync();
    }

    // The PVE fight: the replay of the team against the map's enemies plays to its end, then the result opens.
    [Fact]
    public void PveFight_PlaysTheTeamAgainstTheMapsEnemies_ThenOpensTheResult()
    {
        LoginScene login = LogIn();
        IPVE pve = EvdeRoCore.getCore().getPVE();
        // start asks for the fight, and the current map is set only when the answer comes back on
        // a later frame.
        pve.start("Forest1", EPVEType.ptNormal);
        Until(() => pve.getCurMap() == "Forest1");
        FightScene s = OpenFight<PVEFight>();
        // FindUnit(1, true) is the player's unit at position 1 and FindUnit(1, false) the enemy's
        // at that position; knight01's position 1 is the Footman.
        Until(() => s.Fight.FindUnit(1, true) != null && s.Fight.FindUnit(1, false) != null);
        Assert.Equal("Footman", s.Fight.FindUnit(1, true).Card.getDefine().getName());
        Assert.Equal("Scout", s.Fight.FindUnit(1, false).Card.getDefine().getName());
        Until(() => s.UI.SkipButton.gameObject.activeSelf);
        // knight01 is level 5; the skip is refused, and the asserted hint is the text the refusal
        // leaves as the latest hint.
        s.UI.SendMessage("OnSkipClicked", s.UI.SkipButton.gameObject);
        Assert.Equal("等级还不够，不能跳过", HintOf(login)());

        PlayToTheEnd(s);
        List<FightReplayRecord> replay = new List<FightReplayRecord>();
        Values recorded = Record.Fighting.Replay;
        // Each replay entry is read through an int-keyed container over the recorded Values at
        // index i and parsed into a record, in replay order.
        for (int i = 0; i < recorded.Count; i++) replay.Add(FightReplayRecord.Parse(new IIntKeyValueContainer(Ptr.Of(recorded), false).getIntContainer(i)));
        // The round label shows the round of the last action record over 20; for example, a last
        // action in round 7 gives "7 / 20".
        Assert.Equal(replay.FindLast(r => r.ReplayType == EReplayItemType.ritAction).Round + " / 20", s.Round.text);
        // The replay ends in a win record exactly when the PVE result is 1.
        Assert.Equal(pve.getCurResult() == 1, replay[replay.Count - 1].ReplayType == EReplayItemType.ritWin);
        // Closing the fight leaves the use case and the map for the result scene in
        // FightResultUI's static fields.
        Assert.Equal(FightResultUI.EFightResultUseCase.frucPVE, FightResultUI.UseCase);
        Assert.Equal("Forest1", FightResultUI.CurrentMap);
    }

    // A player above SkipFightLevel skips to the end; a lost fight offers the card scenes and forgets the map.
    [Fact]
    public void SkippingShowsTheEndAtOnce_ALostFightLeadsToTheCardScenes()
    {
        LogIn();
        // Level 6 lifts the player above the skip limit and PVE 4 reaches Hills2, while every
        // fighter drops to level 1, so the fight is lost.
        Arrange(() => { Base.Set("Level", 6); Base.Set("PVE", 4); foreach (Entity c in BattleRules.Fighters(Record)) CardRules.Info(c).Set("Level", 1); });
        IPVE pve = EvdeRoCore.getCore().getPVE();
        pve.start("Hills2", EPVEType.ptNormal);
        Until(() => pve.getCurMap() == "Hills2");
        FightScene s = OpenFight<PVEFight>();
        Until(() => s.UI.SkipButton.gameObject.activeSelf);
        s.UI.SendMessage("OnSkipClicked", s.UI.SkipButton.gameObject);
        // A skipped fight reaches its end within 60 frames instead of playing the whole replay.
        Until(() => s.Mask.activeSelf, 60);
        Assert.Equal(0, pve.getCurResult());
        Assert.True(s.LoseActions.activeSelf);
        // The lose panel's second button leads to the Upgrade scene with parameter "0" and clears
        // the current map.
        s.UI.SendMessage("OnLoseAction", Child(s.LoseActions, "Btn2"));
        Assert.Equal(new[] { "Upgrade", "0", "" }, new[] { Application.loadedLevelName, LevelLoading.m_LoadParam, pve.getCurMap() });
    }

    // ---- the result scene

    class ResultScene
    {
        public FightResultUI UI;
        public WinPanel Win;
        public GameObject Lose;
        public UILabel LossCoin;
        public FightUpgrade Upgrade;
    }

    /// <summary>
    /// The result scene is opened after the fight has ended, so its scripts read the result that
    /// PlayToTheEnd left behind.
    /// </summary>
    static ResultScene OpenResult()
    {
        GameObject root = Root("FightResult");
        ResultScene s = new ResultScene();
        s.UI = root.AddComponent<FightResultUI>();
        s.UI.m_WinPanel = s.Win = Add<WinPanel>("Win", root);
        foreach (string l in new[] { "Coin", "Exp", "Gold", "Prestige", "Items" })
            s.Win.GetType().GetField("m_lab" + l).SetValue(s.Win, Label(l, s.Win.gameObject));
        s.Win.m_spStars = new[] { Add<UISprite>("Star1", s.Win.gameObject), Add<UISprite>("Star2", s.Win.gameObject), Add<UISprite>("Star3", s.Win.gameObject) };
        s.Win.m_Knighthood = Child(s.Win.gameObject, "Knighthood");
        s.Win.m_labKnighthood = Label("Name", s.Win.m_Knighthood);
        // The knighthood label is this format with the new knighthood's name filled in, as in "Now
        // a Knight!".
        s.Win.m_KnighthoodText = "Now a {0}!";
        s.UI.m_LosePanel = s.Lose = Child(root, "Lose");
        s.UI.m_labLossCoin = s.LossCoin = Label("LossCoin", s.Lose);
        s.UI.m_FightUpgrade = s.Upgrade = Add<FightUpgrade>("Upgrade", root);
        foreach (string l in new[] { "Level", "Exp", "Cost", "CardBag", "Friend" })
            s.Upgrade.GetType().GetField("m_lab" + l).SetValue(s.Upgrade, Label(l, s.Upgrade.gameObject));
        s.Upgrade.m_ChangeText = "{0} -> {1}";
        root.SetActive(true);
        Host.Frames(2);
        return s;
    }

    // A won map shows its award, stars and spoils and the level the fight reached, and returns to its map list.
    [Fact]
    public void Result_ShowsTheMapsAwardAndTheLevelUp_ReturnsToTheMapsCategory()
    {
        LogIn();
        // 1490 exp puts knight01 close enough that the map's 20 exp brings the level-up shown as
        // "5 -> 6".
        Arrange(() => Base.Set("Exp", 1490));
        IPVE pve = EvdeRoCore.getCore().getPVE();
        pve.start("Forest1", EPVEType.ptNormal);
        Until(() => pve.getCurMap() == "Forest1");
        PlayToTheEnd(OpenFight<PVEFight>());
        Assert.Equal(1, pve.getCurResult());
        ResultScene s = OpenResult();

        Assert.True(s.Win.gameObject.activeSelf);
        Assert.False(s.Lose.activeSelf);
        // Coin, exp and gold as the award shows them: 50 coin, 20 exp and no gold for Forest1.
        Assert.Equal(new[] { "50", "20", "0" }, new[] { s.Win.m_labCoin.text, s.Win.m_labExp.text, s.Win.m_labGold.text });
        Assert.Equal(pve.getCurStar(), Array.FindAll(s.Win.m_spStars, x => x.gameObject.activeSelf).Length);
        Battle fought = Record.Fighting;
        // The spoils label names the first card won, then the first equipment, separated by one
        // space.
        Assert.Equal(CardRules.Info(fought.Cards[0]).Str("CardName") + " " + Equip.Info(fought.Equips[0]).Str("EquipName"), s.Win.m_labItems.text);
        // The won card also reaches the client's own card list.
        Assert.NotNull(EvdeRo.Native.Core.Instance.Players.Mine.Cards.Find(fought.Cards[0].Name));
        Assert.True(s.Upgrade.gameObject.activeSelf);
        Assert.Equal(new[] { "5 -> 6", "+20", "18 -> 20", "30 -> 31", "10 -> 11" },
            new[] { s.Upgrade.m_labLevel.text, s.Upgrade.m_labExp.text, s.Upgrade.m_labCost.text, s.Upgrade.m_labCardBag.text, s.Upgrade.m_labFriend.text });
        Assert.Equal(2, Base.Int("PVE"));
        // Added at the top level of the scene so that closing the upgrade panel finds a
        // function-open dialog to report through.
        Add<DialogFunctionOpen>("DialogFunctionOpen", null);
        GameObject opened = Dialog<DialogUpgrade>();
        DialogUpgrade.Instance.m_labText = Label("Text", opened);
        // Closing the upgrade panel hides it and fills DialogUpgrade's text with the function the
        // new level opened.
        s.Upgrade.SendMessage("OnClickClose");
        Assert.False(s.Upgrade.gameObject.activeSelf);
        Assert.Equal("Friends are open!", DialogUpgrade.Instance.m_labText.text);

        MapCategory.m_PreCategoryName = "";
        // Returning goes back to the map list with parameter "0" and records the fought map's
        // category, so the list reopens on Forest.
        s.UI.SendMessage("OnClickReturn");
        Assert.Equal("SelectPVEMap", Application.loadedLevelName);
        Assert.Equal("0", LevelLoading.m_LoadParam);
        Assert.Equal("Forest", MapCategory.m_PreCategoryName);
    }

    // The map list's rules: checked on the click, and again by the server when the player's state changed since.
    [Fact]
    public void EnteringAMap_NeedsLevelPowerRoomAndEliteTimes_TheServerChecksAgain()
    {
        LoginScene login = LogIn();
        Func<string> hint = HintOf(login);
        DialogCardBagFull full = Add<DialogCardBagFull>("DialogCardBagFull", null);
        // The card-bag-full dialog starts hidden, so its becoming active shows that the click was
        // refused for lack of room.
        full.m_Dialog = Child(full.gameObject, "Dialog");
        full.m_Dialog.SetActive(false);
        // PVE 7 unlocks the Pass maps, which the list then opens on through m_PreCategoryName
        // "Pass".
        Arrange(() => Base.Set("PVE", 7));
        MapCategory.m_PreCategoryName = "Pass";
        MapScene s = SelectPVEMap("0");

        // Pass2 needs a higher level than knight01's 5, so the click is refused at once, without a
        // request.
        s.Map("Pass2").SendMessage("OnClick");
        Assert.Equal("Your level is too low.", hint());
        Arrange(() => Base.Set("Power", 3));
        s.Map("Pass1").SendMessage("OnClick");
        Assert.Equal("Not enough power.", hint());
        // A capacity equal to the number of cards held leaves no room for a won card.
        Arrange(() => { Base.Set("Power", 100); Base.Set("CardBagCapacity", Record.Cards.Entities.Count); });
        s.Map("Pass1").SendMessage("OnClick");
        Assert.True(full.m_Dialog.activeSelf);

        Arrange(() => { Base.Set("CardBagCapacity", 30); Base.Set("Level", 10); Activity.Set("EliteActivity", 5); });
        // The elite button switches the list from normal to elite maps, which NormalPVE reads as
        // false.
        s.Elite.SendMessage("OnClick");
        Assert.False(s.Categories.NormalPVE);
        // EliteActivity 5 means every elite entry of the day is used; at 4 the click passes the
        // client's check.
        s.Map("Forest1").SendMessage("OnClick");
        Assert.Equal("No entries left today.", hint());
        Arrange(() => Activity.Set("EliteActivity", 4));
        s.Map("Forest1").SendMessage("OnClick");
        // Written without Arrange, so only the record changes while the client's copy still holds
        // the power checked on the click; the refusal therefore comes from the answer a few frames
        // later, and the level stays on the map list.
        Base.Set("Power", 0);
        Host.Frames(12);
        Assert.Equal("Not enough power.", hint());
        Assert.Equal("SelectPVEMap", Application.loadedLevelName);
    }

    static Func<string> HintOf(LoginScene login)
    {
        // Reads the last UILabel under the login scene's hints, inactive ones included, so it
        // gives the latest hint; with no hints it returns an empty string.
        return () => { UILabel[] l = login.Hints.GetComponentsInChildren<UILabel>(true); return l.Length > 0 ? l[l.Length - 1].text : ""; };
    }

    static GameObject Dialog<T>() where T : Component
    {
        // Each dialog is created at the top level of the scene and named after its type.
        T d = Add<T>(typeof(T).Name, null);
        GameObject dialog = Child(d.gameObject, "Dialog");
        dialog.SetActive(false);
        // The hidden "Dialog" child goes into the type's m_Dialog field, so a test can check
        // activeSelf to see whether something opened the dialog.
        d.GetType().GetField("m_Dialog").SetValue(d, dialog);
        return dialog;
    }

    // ---- the event maps

    class ActivityScene
    {
        public ActivityPVECategory Categories;
        public ActivityView View;
        public ActivityPVECategoryItem Category(string key) { return Categories.transform.Find(key).GetComponent<ActivityPVECategoryItem>(); }
        public ActivityItem Map(string key) { return View.transform.Find(key).GetComponent<ActivityItem>(); }
    }

    static ActivityScene SelectActivityPVEMap()
    {
        // Cleared so the list opens on its default event instead of one left by an earlier test.
        ActivityPVECategory.m_PreCategoryName = "";
        GameObject root = Root("SelectActivityPVEMap"), prefabs = Add<Transform>("Prefabs", root, false).gameObject;
        ActivityScene s = new ActivityScene();
        s.Categories = Add<UIGrid>("Categories", root).gameObject.AddComponent<ActivityPVECategory>();
        s.View = Add<ActivityView>("View", root);
        s.Categories.m_View = s.View;
        s.View.m_Category = s.Categories;
        s.Categories.m_lbDescription = Label("Description", root);
        ActivityPVECategoryItem category = s.Categories.ItemPrefab = Add<ActivityPVECategoryItem>("Category", prefabs);
        category.labName = Label("Name", category.gameObject);
        category.m_labTime = Label("Time", category.gameObject);
        category.m_BG = Add<UISprite>("BG", category.gameObject);
        category.m_WillCloseText = "Closes in";
        category.m_WaitingOpenText = "Opens in";
        s.View.m_labCount = Label("Count", root);
        ActivityItem map = s.View.m_ItemPrefab = Add<ActivityItem>("Map", prefabs);
        map.m_labName = Label("Name", map.gameObject);
        map.m_Btn = Add<UIButton>("Button", map.gameObject);
        map.m_BG = Add<UISprite>("BG", map.gameObject);
        map.m_spIcon = Add<UISprite>("Icon", map.gameObject);
        map.m_labPower = Label("Power", map.gameObject);
        map.m_PowerText = "Power {0}";
        root.SetActive(true);
        Host.Frames(2);
        return s;
    }

    // The open events with their entries left; an event map entered and fought takes one entry and gives its coin.
    [Fact]
    public void EventMaps_ShowOpenEventsAndEntriesLeft_AFightTakesAnEntry()
    {
        LoginScene login = LogIn();
        // Moving Trial's DailyOpenTime to 86399 is what makes the test expect "Opens in" for Trial
        // while GoldRush stays open; queryActivityInfo then fetches the event state again.
        EvdeRo.Native.Core.Instance.PVE.ActivityCategory.Data.Sub("Trial").Set("DailyOpenTime", 86399);
        EvdeRoCore.getCore().getPVE().queryActivityInfo();
        Host.Frames(12);
        ActivityScene s = SelectActivityPVEMap();

        Assert.StartsWith("Closes in ", s.Category("GoldRush").m_labTime.text);
        Assert.StartsWith("Opens in ", s.Category("Trial").m_labTime.text);
        // Entries left today: 3 before any fight, 2 after one, and none once APVEEnterTimes "1" is
        // set to 3.
        Assert.Equal("3", s.View.m_labCount.text);
        Assert.Equal(new[] { "Gold Mine", "Power 5", "GoldMine" }, new[] { s.Map("GoldMine1").m_labName.text, s.Map("GoldMine1").m_labPower.text, s.Map("GoldMine1").m_spIcon.spriteName });
        s.Map("GoldMine1").SendMessage("OnClick");
        Until(() => Application.loadedLevelName == "FightPosConfig");
        Assert.Equal(EPVEType.ptActivity, EvdeRoCore.getCore().getPVE().getCurPVEType());

        int coin = Base.Int("Coin");
        PlayToTheEnd(OpenFight<PVEFight>());
        // The coin rises by 500 only on a win, since a result of 0 multiplies the 500 away.
        Assert.Equal(coin + EvdeRoCore.getCore().getPVE().getCurResult() * 500, Base.Int("Coin"));
        // Rebuilding the scene reads the entry count again after the fight.
        s = SelectActivityPVEMap();
        Assert.Equal("2", s.View.m_labCount.text);
        Arrange(() => Activity.Sub("APVEEnterTimes").Set("1", 3));
        s.Map("GoldMine1").SendMessage("OnClick");
        Assert.Equal("No entries left today.", HintOf(login)());
    }

    // ---- the ladder

    class LadderScene
    {
        public PVPTopListUI UI;
        public PVPTopTenUI Top;
        public PVPNearestTenUI Near;
        public PVPTopListItem Item(string nick)
        {
            // Searches only the nearest-players list, not the top ten, and returns null when no
            // row shows that nick.
            foreach (PVPTopListItem i in Near.GetComponentsInChildren<PVPTopListItem>()) if (i.lbName.text == nick) return i;
            return null;
        }
    }

    static LadderScene PVPTopList()
    {
        GameObject root = Root("PVPTopList"), prefabs = Add<Transform>("Prefabs", root, false).gameObject;
        LadderScene s = new LadderScene();
        s.UI = Add<PVPTopListUI>("UI", root);
        s.UI.m_labMyIndex = Label("MyIndex", root);
        s.UI.m_labRestTimes = Label("RestTimes", root);
        s.UI.m_btnCooling = Add<UIButton>("Cooling", root);
        s.UI.m_labCooling = Label("Time", s.UI.m_btnCooling.gameObject);
        s.Top = Add<PVPTopTenUI>("TopTen", root);
        s.Top.m_NullText = "-";
        s.Top.m_labHeros = new UILabel[10];
        for (int i = 0; i < 10; i++) s.Top.m_labHeros[i] = Label("Hero" + i, s.Top.gameObject);
        s.Near = Add<UIGrid>("Nearest", root).gameObject.AddComponent<PVPNearestTenUI>();
        PVPTopListItem item = s.Near.ItemPrefab = Add<PVPTopListItem>("Item", prefabs);
        item.spCard = Add<UISprite>("Card", item.gameObject);
        item.lbName = Label("Name", item.gameObject);
        item.lbLevel = Label("Level", item.gameObject);
        item.lbIndex = Label("Index", item.gameObject);
        item.m_Hint = "Clear the cooling for {0} gold?";
        root.SetActive(true);
        // Waits for the ladder's answer to fill the player's place, instead of a fixed number of
        // frames.
        Until(() => s.UI.m_labMyIndex.text != "");
        return s;
    }

    // The ladder's lists; a won PK over the player above takes its place, and the prestige raises the knighthood.
    [Fact]
    public void Ladder_ListsThePlayers_AWonPKTakesTheHigherPlace()
    {
        LogIn();
        // A prestige of 480 plus the 50 a won PK gives is what makes the result report the new
        // knighthood.
        Arrange(() => Base.Set("Prestige", 480));
        LadderScene s = PVPTopList();
        // The board asks for the list again each time it shows; the rows are not repeated.
        int rows = s.Near.GetComponentsInChildren<PVPTopListItem>().Length;
        s.UI.gameObject.SetActive(false);
        s.UI.gameObject.SetActive(true);
        Host.Frames(12);
        Assert.Equal(rows, s.Near.GetComponentsInChildren<PVPTopListItem>().Length);
        // The player's own place comes from the label; the top ten shows them at index place - 1,
        // and their own row is absent from the nearest list.
        int place = int.Parse(s.UI.m_labMyIndex.text);
        Assert.Equal("10", s.UI.m_labRestTimes.text);
        Assert.Equal("Lord", s.Top.m_labHeros[0].text);
        Assert.Equal("Knight", s.Top.m_labHeros[place - 1].text);
        Assert.Null(s.Item("Knight"));
        PVPTopListItem above = Array.Find(s.Near.GetComponentsInChildren<PVPTopListItem>(), i => i.lbIndex.text == (place - 1).ToString());
        Entity rival = ByNick(above.lbName.text);
        Assert.Equal("Lv." + CardRules.Player(rival).Int("Level"), above.lbLevel.text);
        List<Entity> team = BattleRules.Fighters(rival);
        // The rival keeps only its leader at position 0, and setting that leader to level 1 makes
        // the PK one the player wins.
        foreach (Entity c in team) CardRules.Info(c).Set("FightPos", c == team[0] ? 0 : -1);
        CardRules.Info(team[0]).Set("Level", 1);

        // The PK moves to the ladder's team scene and sets the fight type that the PVP fight and
        // the result read.
        above.SendMessage("OnClickPK");
        Until(() => Application.loadedLevelName == "FightPosConfigLadder");
        Assert.Equal(PVPFight.EPVPType.pptLadder, PVPFight.m_PVPType);
        PlayToTheEnd(OpenFight<PVPFight>());
        Assert.Equal(1, EvdeRoCore.getCore().getPVPTopList().getCurResult());
        ResultScene r = OpenResult();
        Assert.Equal(new[] { "100", "50" }, new[] { r.Win.m_labCoin.text, r.Win.m_labPrestige.text });
        Assert.Equal("Now a Knight!", r.Win.m_labKnighthood.text);

        r.UI.SendMessage("OnClickReturn");
        Assert.Equal("PVPTopList", Application.loadedLevelName);
        s = PVPTopList();
        Host.Frames(2);
        // After the win the places swap: the player moves to place - 1, and the tries left drop
        // from 10 to 9.
        Assert.Equal(new[] { (place - 1).ToString(), "9" }, new[] { s.UI.m_labMyIndex.text, s.UI.m_labRestTimes.text });
        Assert.Equal(new[] { "Knight", CardRules.Player(rival).Str("NickName") }, new[] { s.Top.m_labHeros[place - 2].text, s.Top.m_labHeros[place - 1].text });
        // A PK just fought starts the cooling, so the cooling button shows again.
        Assert.True(s.UI.m_btnCooling.gameObject.activeSelf);
    }

    // The ladder's rules: a cooling PK offers to clear it for gold; gold too little opens the pay dialog; tries run out.
    [Fact]
    public void LadderPK_WaitsForTheCooling_ClearingItCostsGold_TriesRunOut()
    {
        LoginScene login = LogIn();
        GameObject pay = Dialog<DialogPayMoney>();
        // Cooling ends 600 seconds from now, so the label reads 00:10:00, or a few seconds less if
        // time passes before it is drawn.
        Arrange(() => Activity.Set("LadderCoolingEnd", BattleRules.Now + 600));
        LadderScene s = PVPTopList();
        Host.Frame();
        Assert.True(s.UI.m_btnCooling.gameObject.activeSelf);
        Assert.Matches("^00:(10:00|09:5[0-9])$", s.UI.m_labCooling.text);

        s.Item("Archer").SendMessage("OnClickPK");
        // The row's hint is the m_Hint format set by PVPTopList with a price of 10 gold.
        Assert.Equal("Clear the cooling for 10 gold?", login.DialogText.text);
        s.Item("Archer").OnDialogResult(true);
        // Accepting spends 10 of knight01's 300 gold, and the button hides on the next frame.
        Until(() => Base.Int("Gold") == 290);
        Host.Frame();
        Assert.False(s.UI.m_btnCooling.gameObject.activeSelf);

        Arrange(() => { Activity.Set("LadderCoolingEnd", BattleRules.Now + 600); Base.Set("Gold", 5); });
        s.UI.SendMessage("OnClickCooling");
        // The cooling button asks with the UI's own text, which differs from the row's m_Hint.
        Assert.Equal("Clear the cooldown for 10 gold?", login.DialogText.text);
        s.UI.OnDialogResult(true);
        // With 5 gold, below the price of 10, accepting opens the pay dialog instead of clearing
        // the cooling.
        Assert.True(pay.activeSelf);
        // The tries left read 10 with none used and 9 after one, so LadderActivity 10 leaves none,
        // and the PK is refused without leaving the scene.
        Arrange(() => { Activity.Set("LadderCoolingEnd", 0); Activity.Set("LadderActivity", 10); });
        s.Item("Archer").SendMessage("OnClickPK");
        Assert.Equal("No challenges left today.", HintOf(login)());
        Assert.Equal("PVPTopList", Application.loadedLevelName);
    }

    // ---- gank

    internal class GankScene
    {
        public GankUI1 Lobby;
        public GankUI2 Rounds;
    }

    internal static GankScene GankPanels()
    {
        // The raid panels are not a level of their own, so no level is loaded; both panels start
        // inactive and are opened by Open or by activating them.
        GameObject root = new GameObject("Gank"), prefabs = Add<Transform>("Prefabs", root, false).gameObject;
        GankScene s = new GankScene();
        GankUI1 l = s.Lobby = Add<GankUI1>("GankUI1", root, false);
        // GankUI1 must have a field "m_" plus each of these names, spelled as they stand.
        foreach (string n in new[] { "labGankOpen", "labOpenTime", "labRestTime", "labMyIndex", "labMyScore", "labMyBestIndex", "labMyHolyShitTims", "labClose" })
            l.GetType().GetField("m_" + n).SetValue(l, Label(n, l.gameObject));
        l.m_spGankBG = Add<UISprite>("BG", l.gameObject);
        l.m_btnEnter = Add<UIButton>("Enter", l.gameObject);
        l.m_Grid = Add<UIGrid>("Grid", l.gameObject);
        l.m_Waiting = "Waiting";
        GankListItem row = l.ItemPrefab = Add<GankListItem>("Row", prefabs);
        foreach (string n in new[] { "labIndex", "labNickname", "labScore", "labHolyShitTimes" }) row.GetType().GetField("m_" + n).SetValue(row, Label(n, row.gameObject));
        row.m_spBG = Add<UISprite>("BG", row.gameObject);
        GankUI2 r = s.Rounds = l.m_GankUI2 = Add<GankUI2>("GankUI2", root, false);
        r.m_GankUI1 = l;
        foreach (string n in new[] { "labCloseTime", "labRoundName", "labKillCount", "labHolyShitTimes", "labScore", "labDiscription" })
            r.GetType().GetField("m_" + n).SetValue(r, Label(n, r.gameObject));
        // There are three kill sounds, sprites and positions, and three progress blocks.
        r.m_KillSounds = new AudioClip[3];
        r.m_KillSpriteNames = new[] { "Kill1", "Kill2", "Kill3" };
        r.m_spKill = Add<UISprite>("Kill", r.gameObject);
        r.m_spAni = Add<UISprite>("Ani", r.gameObject);
        r.m_AniPoses = new[] { 0f, 100f, 200f };
        r.m_ProcessBlocks = new[] { Add<UISprite>("Block1", r.gameObject), Add<UISprite>("Block2", r.gameObject), Add<UISprite>("Block3", r.gameObject) };
        // Six target slots; round 1 fills only the first three, so slot 2 shows and slot 3 stays
        // hidden.
        r.m_GankItems = new GankItem[6];
        for (int i = 0; i < 6; i++)
        {
            GankItem g = r.m_GankItems[i] = Add<GankItem>("Target" + i, r.gameObject);
            g.m_labNickName = Label("Name", g.gameObject);
            g.m_labBuyPrice = Label("Price", g.gameObject);
            g.m_Card = Add<CardBagItem>("Card", g.gameObject);
            g.m_Card.cardFront = Add<UISprite>("Front", g.m_Card.gameObject);
            g.m_spBeat = Add<UISprite>("Beat", g.gameObject);
            g.m_btnBuy = Add<UIButton>("Buy", g.gameObject);
            g.m_btnGank = Add<UIButton>("Gank", g.gameObject);
        }
        return s;
    }

    // The raid's lobby and top list; a target of the round beaten in a fight scores the round.
    [Fact]
    public void Gank_ShowsTheTopListAndTheRoundsTargets_AWonFightScoresTheRound()
    {
        LogIn();
        GankScene s = GankPanels();
        s.Lobby.Open();
        // Open asks for the top list, and the two rows appear once the answer arrives.
        Until(() => s.Lobby.m_Grid.transform.childCount == 2);
        Assert.Equal(new[] { "Wizard", "40" }, new[] { s.Lobby.m_Grid.transform.Find("0").GetComponent<GankListItem>().m_labNickname.text, s.Lobby.m_Grid.transform.Find("0").GetComponent<GankListItem>().m_labScore.text });
        // With no score yet the lobby shows "No place yet" and 0, and the raid is open all day.
        Assert.Equal(new[] { "No place yet", "0", "Gank", "00:00:00-23:59:59" }, new[] { s.Lobby.m_labMyIndex.text, s.Lobby.m_labMyScore.text, s.Lobby.m_labGankOpen.text, s.Lobby.m_labOpenTime.text });
        Assert.True(s.Lobby.m_btnEnter.isEnabled);

        s.Lobby.SendMessage("OnClickEnter");
        Until(() => s.Rounds.m_GankItems[2].gameObject.activeSelf);
        Assert.False(s.Rounds.m_GankItems[3].gameObject.activeSelf);
        Assert.Equal(new[] { "Round 1", "Beat the camp guards." }, new[] { s.Rounds.m_labRoundName.text, s.Rounds.m_labDiscription.text });
        GankItem target = s.Rounds.m_GankItems[0];
        Assert.Matches("^LV.3 [A-Z][a-z]+$", target.m_labNickName.text);
        Assert.Equal("Bribe for 10 gold", target.m_labBuyPrice.text);

        // Ganking a target moves to the raid's team scene with the gank fight type set.
        target.SendMessage("OnClickGank");
        Until(() => Application.loadedLevelName == "FightPosConfigGank");
        Assert.Equal(PVPFight.EPVPType.pptGank, PVPFight.m_PVPType);
        PlayToTheEnd(OpenFight<PVPFight>());
        int won = EvdeRoCore.getCore().getGankSystem().getFightResult();
        ResultScene r = OpenResult();
        Assert.Equal(won == 1, r.Win.gameObject.activeSelf);
        // A won fight scores 10 points and 100 coin; a lost one scores neither.
        Assert.Equal(won * 10, Record.Gank.Int("Score"));
        Assert.Equal((won * 100).ToString(), r.Win.m_labCoin.text);
        r.UI.SendMessage("OnClickReturn");
        // Returning from a gank fight goes to MainCity with the parameter "Gank2".
        Assert.Equal(new[] { "MainCity", "Gank2" }, new[] { Application.loadedLevelName, LevelLoading.m_LoadParam });
    }

    // Gank's rules: a bribe beats a target for gold; all beaten opens the next round; bribes and gold run out; a closed raid refuses.
    [Fact]
    public void GankBribe_BeatsTheTarget_AllBeatenOpensTheNextRound_BribesGoldAndOpeningHoursLimitIt()
    {
        LoginScene login = LogIn();
        GameObject pay = Dialog<DialogPayMoney>();
        GankScene s = GankPanels();
        // Activating the rounds panel directly skips the lobby; it fills the targets once the
        // answer comes.
        s.Rounds.gameObject.SetActive(true);
        Until(() => s.Rounds.m_GankItems[2].gameObject.activeSelf);
        for (int i = 0; i < 3; i++)
        {
            s.Rounds.m_GankItems[i].SendMessage("OnClickBuy");
            // Until runs to completion inside this iteration, so the lambda still sees the current
            // i.
            Until(() => s.Rounds.m_GankItems[i].m_spBeat.gameObject.activeSelf);
        }
        // Three bribes at 10 gold each take 300 to 270 and score 10 points per beaten target.
        Assert.Equal(new[] { "270", "30" }, new[] { Base.Str("Gold"), s.Rounds.m_labScore.text });
        s.Rounds.OnClickReturn();
        // With every target beaten, entering from the lobby again opens round 2, whose targets are
        // level 6 and not yet beaten.
        s.Lobby.SendMessage("OnClickEnter");
        Until(() => s.Rounds.m_labRoundName.text == "Round 2");
        Assert.Matches("^LV.6 ", s.Rounds.m_GankItems[0].m_labNickName.text);
        Assert.False(s.Rounds.m_GankItems[0].m_spBeat.gameObject.activeSelf);

        s.Rounds.m_GankItems[0].SendMessage("OnClickBuy");
        // After the three bribes of round 1, no bribe is left.
        Assert.Equal("No bribes left.", HintOf(login)());
        // BribeTimes is cleared both in Record.Gank and in the core's gank state, so neither still
        // counts the three bribes; then 5 gold is below the 10 a bribe costs, and the pay dialog
        // opens.
        Arrange(() => { Record.Gank.Set("BribeTimes", 0); EvdeRo.Native.Core.Instance.Gank.State.Set("BribeTimes", 0); Base.Set("Gold", 5); });
        s.Rounds.m_GankItems[0].SendMessage("OnClickBuy");
        Assert.True(pay.activeSelf);
        // The raid's DailyOpenTime moves to 86399, after which a gank is refused and the lobby
        // disables Enter and shows "Opens in".
        BattleRules.GankConfig.Set("DailyOpenTime", 86399);
        s.Rounds.m_GankItems[0].SendMessage("OnClickGank");
        Assert.Equal("The raid is closed now.", HintOf(login)());
        s.Rounds.OnClickReturn();
        Host.Frame();
        Assert.False(s.Lobby.m_btnEnter.isEnabled);
        Assert.Equal("Opens in", s.Lobby.m_labClose.text);
    }

    // ---- rob

    internal static RobUI RobPanel()
    {
        // The item template lives under its own inactive holder at the top level, and the panel
        // stays inactive until Open.
        GameObject prefabs = Add<Transform>("Prefabs", null, false).gameObject;
        RobUI rob = Add<RobUI>("RobUI", null, false);
        rob.m_labPercent = Label("Percent", rob.gameObject);
        rob.m_labMorale = Label("Morale", rob.gameObject);
        rob.m_gdRob = Add<UIGrid>("Grid", rob.gameObject);
        RobItem item = rob.m_ItemPrefab = Add<RobItem>("Item", prefabs);
        item.m_spCard = Add<UISprite>("Card", item.gameObject);
        foreach (string n in new[] { "labLevel", "labName", "labGetCoin", "labLoseCoin" }) item.GetType().GetField("m_" + n).SetValue(item, Label(n, item.gameObject));
        return rob;
    }

    // The players to rob with the coin each would give; a rob fought wins their coin or loses the player's.
    [Fact]
    public void Rob_ListsTargetsWithTheirCoin_AFightWinsTheTargetsCoinOrLosesOwn()
    {
        LogIn();
        RobUI rob = RobPanel();
        rob.Open();
        // Open asks for targets; three rows appear when the answer arrives.
        Until(() => rob.m_gdRob.transform.childCount == 3);
        Assert.Equal(new[] { "Win 15% of the target's coins", "10/15" }, new[] { rob.m_labPercent.text, rob.m_labMorale.text });
        foreach (RobItem i in rob.m_gdRob.GetComponentsInChildren<RobItem>())
        {
            Values p = CardRules.Player(ByNick(i.m_labName.text));
            // Each row offers 15% of the target's coin, capped at 500, and risks 500 of the
            // player's own; for example, 2000 coin gives 300, and 4000 gives 600 capped to 500.
            Assert.Equal(new[] { "LV " + p.Int("Level"), Math.Min(p.Int("Coin") * 15 / 100, 500).ToString(), "500" }, new[] { i.m_labLevel.text, i.m_labGetCoin.text, i.m_labLoseCoin.text });
        }

        RobItem target = rob.m_gdRob.GetComponentsInChildren<RobItem>()[0];
        Values rival = CardRules.Player(ByNick(target.m_labName.text));
        // Both players' coin and the offered award are read before the fight, so the changes can
        // be checked afterwards.
        int coin = Base.Int("Coin"), theirs = rival.Int("Coin"), award = int.Parse(target.m_labGetCoin.text);
        target.SendMessage("OnClickRob");
        Until(() => Application.loadedLevelName == "FightPosConfigRob");
        Assert.Equal(new object[] { "Rob", PVPFight.EPVPType.pptRob }, new object[] { LevelLoading.m_LoadParam, PVPFight.m_PVPType });
        PlayToTheEnd(OpenFight<PVPFight>());
        ResultScene r = OpenResult();
        bool won = EvdeRoCore.getCore().getRobSystem().getFightResult() == 1;
        // A win moves the award from the rival to the player; a loss moves 500 the other way.
        Assert.Equal(won ? coin + award : coin - 500, Base.Int("Coin"));
        Assert.Equal(won ? theirs - award : theirs + 500, rival.Int("Coin"));
        Assert.Equal(won ? award.ToString() : "500", won ? r.Win.m_labCoin.text : r.LossCoin.text);
        // Morale falls from 10 to 9 whatever the result.
        Assert.Equal(9, Base.Int("Morale"));
        r.UI.SendMessage("OnClickReturn");
        Assert.Equal(new[] { "MainCity", "Rob" }, new[] { Application.loadedLevelName, LevelLoading.m_LoadParam });
    }

    // Rob's rules: other targets on request; no morale, no rob.
    [Fact]
    public void Rob_ChangesTargetsOnRequest_NeedsMorale()
    {
        LoginScene login = LogIn();
        RobUI rob = RobPanel();
        rob.Open();
        Until(() => rob.m_gdRob.transform.childCount == 3);
        RobItem[] before = rob.m_gdRob.GetComponentsInChildren<RobItem>();
        rob.SendMessage("OnClickChangeTarget");
        // A destroyed Unity object compares equal to null, so this waits until the old rows are
        // removed by the new answer.
        Until(() => before[0] == null);
        Assert.Equal(3, rob.m_gdRob.GetComponentsInChildren<RobItem>().Length);
        Arrange(() => Base.Set("Morale", 0));
        rob.m_gdRob.GetComponentsInChildren<RobItem>()[0].SendMessage("OnClickRob");
        // With morale 0 the rob is refused at once, and twelve frames later the scene has not left
        // MainCity.
        Assert.Equal("Not enough morale.", HintOf(login)());
        Host.Frames(12);
        Assert.Equal("MainCity", Application.loadedLevelName);
    }
}
