/*
 * Each test builds one main-city panel from new GameObjects, fills in the panel's public fields,
 * and then plays the player's clicks by sending the same Unity messages a button would send. It
 * then checks label texts and the player's values held in the native core. Every test starts with
 * Rogue(), so each panel is wired up against a freshly logged-in player. Most panel roots are
 * built inactive and switched on only after every field is set, so that Awake and OnEnable find
 * their references in place. Answered, LoginScene.Until or a fixed count of Host.Frame calls lets
 * the server's answer arrive before anything is asserted.
 */
using System;
using System.Collections.Generic;
using EvdeRo;
using UnityEngine;
using Xunit;
using N = EvdeRo.Native;

// The main city's panels (buildings, shop, mail, notices, prizes, chat, friends), each from its entry through the game's
// classes, the core and the server stand-in, back through the listener on a later run() into the widgets.
// The player is Rogue (Config "Players"): level 6, 3000 coin, 40 gold, a card bag of 3 holding 2 cards.
public class CityPanelTests
{
    /// <summary>
    /// Makes a named GameObject, optionally parents it, and returns a component of type T on it.
    /// GetComponent is tried first, so Add&lt;Transform&gt; returns the Transform every GameObject
    /// already has and just yields a plain object.
    /// </summary>
    static T Add<T>(string name, GameObject parent, bool active = true) where T : Component
    {
        GameObject go = new GameObject(name);
        // The active state is set before the component is added: a component added to an inactive
        // object gets no Awake or OnEnable until that object is switched on.
        go.SetActive(active);
        // With a null parent the object stays at the scene root, where code that finds objects by
        // name or by singleton can still reach it.
        if (parent != null) go.transform.parent = parent.transform;
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    static UILabel Label(string name, GameObject parent) { return Add<UILabel>(name, parent); }

    /// <summary>
    /// The UIPanel and the UIGrid sit on the same object, and Rows later collects the item rows
    /// created beneath it.
    /// </summary>
    static UIPanel Grid(string name, GameObject parent)
    {
        UIPanel p = Add<UIPanel>(name, parent);
        p.gameObject.AddComponent<UIGrid>();
        return p;
    }

    /// <summary>
    /// This holder is inactive, so any template item placed under it is inactive in the hierarchy
    /// and runs no scripts of its own. It also sits outside every grid, so Rows never counts it.
    /// </summary>
    static GameObject Prefabs() { return Add<Transform>("Prefabs", null, false).gameObject; }

    /// <summary>
    /// Logs the Rogue account into the "MainCity" level on a connected LoginScene and puts a
    /// UISound object at the scene root. Every test calls this before building its panel.
    /// </summary>
    static LoginScene Rogue()
    {
        LoginScene s = LoginScene.Connected();
        s.LogIn("rogue01", "secret04", "MainCity");
        Add<UISound>("UISound", null);
        return s;
    }

    /// <summary>
    /// Reads the PlayerBaseInfo values of the player's own record again on each call, so checks
    /// made after an answer see the updated Coin, Gold and other fields.
    /// </summary>
    static N.Values Base() { return N.Core.Instance.Players.Mine.Find("PlayerBaseInfo").Property; }
    static string Text(string key) { return Core.getLanguageText(key); }

    /// <summary>Core.Update runs the core every 11th frame: a request made now has its answer shown after 12 frames.</summary>
    static void Answered(LoginScene s)
    {
        for (int i = 0; i < 12; i++) Host.Frame();
        // The waiting overlay must be hidden again by now. If a request were still open, the test
        // would fail here rather than at a later assert.
        Assert.False(s.Waiting.activeSelf);
    }

    /// <summary>
    /// Acts on whichever confirm dialog the Dialog singleton is showing at that moment, just as
    /// pressing its OK button would.
    /// </summary>
    static void Confirm() { Dialog.Instance.SendMessage("OnClickConfirm"); }

    /// <summary>
    /// Passing true includes inactive children, so a row the panel has hidden is still returned.
    /// The list keeps hierarchy order, and the name-order assertions rely on that.
    /// </summary>
    static List<T> Rows<T>(Component grid) where T : Component
    {
        List<T> r = new List<T>();
        foreach (T t in grid.GetComponentsInChildren<T>(true)) r.Add(t);
        return r;
    }

    //---- buildings

    class Town
    {
        public BuildingDialog Dialog;
        public BtnBuilding Home, Bar;
        public BuildingQueue Queue;

        /// <summary>
        /// The root stays active while the dialog starts hidden, so the dialog only appears when a
        /// building button is clicked.
        /// </summary>
        public static Town Open()
        {
            Town t = new Town();
            GameObject root = new GameObject("Town");
            BuildingDialog d = t.Dialog = Add<BuildingDialog>("BuildingDialog", root, false);
            GameObject g = d.gameObject;
            d.m_labDescription = Label("Description", g);
            d.m_labName = Label("Name", g);
            d.m_labOut = Label("Out", g);
            d.m_labLevel = Label("Level", g);
            d.m_labCastCoin = Label("Cost", g);
            d.m_labNeedLevel = Label("Need", g);
            d.m_labTakeRestTimes = Label("Levies", g);
            d.m_labTakeCoolDown = Label("LevyCooling", g);
            // Each format takes the current output as {0} and an optional green "-next" part as
            // {1}. For example, the Town Hall at level 1 reads "Coin 100-[00FF00]200", and at the
            // top level {1} is empty, giving "Coin 1000".
            d.m_OutHints = new[] { "Coin {0}{1}", "Cards +{0}{1}", "Store {0}{1}", "Friends +{0}{1}", "Skills" };
            d.m_TakeBtnText = "Levy now";
            d.m_FullLevelHint = "Full";
            d.m_PlayerText = "Player Lv ";
            d.m_HomeRelatedLevel = "Town Hall Lv ";
            // This is an NGUI colour tag, and it appears verbatim inside the expected output
            // texts.
            d.m_GreenColor = "[00FF00]";
            d.m_btnTake = Add<UIButton>("BtnTake", g);
            d.m_btnUpgrade = Add<UIButton>("BtnUpgrade", g);
            d.m_btnClose = Add<UIButton>("BtnClose", g);
            // Both buildings share one dialog, and the button's BuildingType decides which
            // building the dialog is filled with.
            t.Home = Button("BtnHome", root, d, BuildingType.btHome);
            t.Bar = Button("BtnBar", root, d, BuildingType.btBar);
            t.Queue = Add<BuildingQueue>("BuildQueue", root);
            t.Queue.m_labCount = Label("Count", t.Queue.gameObject);
            t.Queue.m_CoolDownText = "Busy {0}";
            // One label and one button make a single build queue. That is why the count reads
            // "0/1" (free over total) while an upgrade runs, and why a second upgrade finds the
            // queue busy.
            t.Queue.m_BuildTimeQueues = new[] { Label("Queue0", t.Queue.gameObject) };
            t.Queue.m_BtnQueues = new[] { Add<UIButton>("BtnQueue0", t.Queue.gameObject) };
            // One frame passes before any click, so the new components have had a frame of their
            // own.
            Host.Frame();
            return t;
        }

        static BtnBuilding Button(string name, GameObject root, BuildingDialog d, BuildingType type)
        {
            BtnBuilding b = Add<BtnBuilding>(name, root);
            b.m_labLevel = Label("Level", b.gameObject);
            b.m_BuildingDialog = d;
            b.m_BuildingType = type;
            return b;
        }
    }

    [Fact]
    public void Buildings_UpgradeTheTownHall_ThenLevyItsCoin()
    {
        LoginScene s = Rogue();
        Town t = Town.Open();
        t.Home.SendMessage("OnClick");
        BuildingDialog d = t.Dialog;
        // The asserts show the Town Hall at level 1: an upgrade costs 200 coin, 5 levies are left,
        // and player level 3 is required.
        Assert.Equal(new[] { "Town Hall", "1", "200", "5", "Player Lv 3", "Coin 100-[00FF00]200" },
            new[] { d.m_labName.text, d.m_labLevel.text, d.m_labCastCoin.text, d.m_labTakeRestTimes.text, d.m_labNeedLevel.text, d.m_labOut.text });

        d.SendMessage("OnClickLvlup");
        Answered(s);
        Assert.Equal(Text("Building_ErrorCode_UpgradeOK"), s.HintText);
        Assert.Equal(new[] { "2", "2", "Coin 200-[00FF00]300", "0/1" }, new[] { d.m_labLevel.text, t.Home.m_labLevel.text, d.m_labOut.text, t.Queue.m_labCount.text });
        Assert.StartsWith("Busy 00:0", t.Queue.m_BuildTimeQueues[0].text);
        // 3000 coin less the 200 upgrade cost gives 2800. The queue label starting "Busy 00:0"
        // means fewer than ten minutes are left on the build.
        Assert.Equal(2800, Base().Int("Coin"));

        d.SendMessage("OnClickTake");
        Answered(s);
        Assert.Equal(Text("Building_ErrorCode_LevyOK"), s.HintText);
        // The levy pays the level-2 output of 200, bringing 2800 back to 3000, and the levies left
        // drop from 5 to 4 with a cooldown now running.
        Assert.Equal(3000, Base().Int("Coin"));
        Assert.Equal("4", d.m_labTakeRestTimes.text);
        Assert.StartsWith("00:", d.m_labTakeCoolDown.text);

        // At the top level the dialog says so, and shows that level's cost and its output alone.
        N.Core.Instance.Server.Request(() => { N.CityRules.Base(N.Core.Instance.Players.Record).Sub("Buildings").Set("0", 10); return 0; }, r => { });
        Answered(s);
        // The dialog is refreshed by clicking the building again, so it reads the new level.
        t.Home.SendMessage("OnClick");
        Assert.Equal(new[] { "10", "Full", "2000", "Coin 1000" }, new[] { d.m_labLevel.text, d.m_labNeedLevel.text, d.m_labCastCoin.text, d.m_labOut.text });
    }

    [Fact]
    public void BusyQueueAndLevyCooling_AreSkippedForGold_AndNoBuildingPassesTheTownHall()
    {
        LoginScene s = Rogue();
        Town t = Town.Open();
        BuildingDialog d = t.Dialog;
        t.Home.SendMessage("OnClick");
        d.SendMessage("OnClickLvlup");
        // The Town Hall is now upgrading to level 2, which leaves the single queue busy for the
        // tavern.
        Answered(s);

        // The one build queue is busy: the tavern's upgrade offers to clear it for a gold a minute.
        t.Bar.SendMessage("OnClick");
        d.SendMessage("OnClickLvlup");
        Assert.Equal("Clear the cooldown for 1 gold?", s.DialogText.text);
        Confirm();
        Answered(s);
        Assert.Equal(Text("Building_ErrorCode_CleanBuildQueueCoolingOK"), s.HintText);
        // Clearing the queue cost 1 gold (40 to 39), and the coin is still the 2800 left after the
        // Town Hall upgrade, so clearing spends no coin.
        Assert.Equal(new[] { 39, 2800 }, new[] { Base().Int("Gold"), Base().Int("Coin") });
        Assert.Equal("1/1", t.Queue.m_labCount.text);

        d.SendMessage("OnClickLvlup");
        Answered(s);
        Assert.Equal(new[] { "2", "Cards +4-[00FF00]6" }, new[] { d.m_labLevel.text, d.m_labOut.text });
        // The tavern at level 2 raises the card bag from 3 to 5.
        Assert.Equal(5, Base().Int("CardBagCapacity"));

        t.Queue.SendMessage("OnClickQuick");
        Confirm();
        Answered(s);
        // The quick button on the queue clears the tavern's build the same way, for another gold:
        // 39 to 38.
        Assert.Equal(38, Base().Int("Gold"));

        d.SendMessage("OnClickLvlup");
        // No frames pass before this check, so the refusal of a tavern level 3 above the level-2
        // Town Hall is decided before any request is made.
        Assert.Equal(Text("Building_ErrorCode_OutOfHomeLevel"), s.HintText);

        t.Home.SendMessage("OnClick");
        d.SendMessage("OnClickTake");
        Answered(s);
        // The first levy started the cooldown, so this second levy offers to skip it instead.
        d.SendMessage("OnClickTake");
        Assert.Equal("Clear the cooldown for 10 gold?", s.DialogText.text);
        Confirm();
        Answered(s);
        Assert.Equal(Text("Building_ErrorCode_CleanLevyCoolingOK"), s.HintText);
        // 38 gold less the 10-gold clearing leaves 28, and the levy cooldown reads zero
        // afterwards.
        Assert.Equal(new[] { 28, 0 }, new[] { Base().Int("Gold"), EvdeRoCore.getMyPlayerBaseInfoCtrler().getLevyRemainderCoolingTime() });
    }

    //---- shop

    class ShopScene
    {
        public ShopUI UI;
        public GameObject PayDialog;

        public static ShopScene Open()
        {
            ShopScene sc = new ShopScene();
            GameObject prefabs = Prefabs();
            // The pay-money dialog starts hidden. The tests read PayDialog.activeSelf to see when
            // the shop sends the player off to buy gold.
            DialogPayMoney pay = Add<DialogPayMoney>("DialogPayMoney", null);
            sc.PayDialog = pay.m_Dialog = Add<Transform>("Dialog", pay.gameObject, false).gameObject;
            // These two callback objects sit at the scene root before the shop opens. They are
            // there for the store purchases tried in the market loop below.
            Add<UCCallbackMessage>("UCCallbackMessage", null);
            Add<ND91CallbackMessage>("ND91CallbackMessage", null);
            GameObject root = new GameObject("ShopUI");
            // The root is inactive while the gold and goods parts are wired, and it is switched on
            // only once every template field is set.
            root.SetActive(false);
            sc.UI = root.AddComponent<ShopUI>();
            ShopGlodUI gold = sc.UI.m_GlodUI = Add<ShopGlodUI>("Gold", root);
            gold.m_GoldGrid = Grid("GoldGrid", gold.gameObject);
            gold.ItemPrefab = Add<ShopGoldItem>("GoldItem", prefabs);
            gold.ItemPrefab.m_LabName = Label("Name", gold.ItemPrefab.gameObject);
            gold.ItemPrefab.m_LabPrice = Label("Price", gold.ItemPrefab.gameObject);
            ShopOtherUI other = sc.UI.m_OtherUI = Add<ShopOtherUI>("Other", root);
            other.m_OtherGrid = Grid("OtherGrid", other.gameObject);
            ShopOtherItem item = other.ItemPrefab = Add<ShopOtherItem>("OtherItem", prefabs);
            item.m_LabName = Label("Name", item.gameObject);
            item.m_LabPrice = Label("Price", item.gameObject);
            item.m_LabRest = Label("Rest", item.gameObject);
            item.m_LabRestText = Label("RestText", item.gameObject);
            // {0} is the price in gold and {1} the goods name; for example, "Buy Card Bag +5 for
            // 20 gold?".
            item.m_Hint = "Buy {1} for {0} gold?";
            root.SetActive(true);
            Host.Frame();
            return sc;
        }

        /// <summary>
        /// Finds a goods row by its name label and returns null when no row carries that name.
        /// </summary>
        public ShopOtherItem Other(string goods) { return Rows<ShopOtherItem>(UI.m_OtherUI.m_OtherGrid).Find(i => i.m_LabName.text == goods); }
        public ShopGoldItem Gold(string goods) { return Rows<ShopGoldItem>(UI.m_GlodUI.m_GoldGrid).Find(i => i.m_LabName.text == goods); }
    }

    [Fact]
    public void Shop_ListsGoldAndGoods_AndBuysCardBagCellsForGold()
    {
        LoginScene s = Rogue();
        ShopScene shop = ShopScene.Open();
        Assert.Equal(new[] { "60 Gold", "300 Gold", "680 Gold" }, Rows<ShopGoldItem>(shop.UI.m_GlodUI.m_GoldGrid).ConvertAll(i => i.m_LabName.text));
        Assert.Equal(5, Rows<ShopOtherItem>(shop.UI.m_OtherUI.m_OtherGrid).Count);
        // Power costs 10 gold and has 3 buys left.
        Assert.Equal(new[] { "X 10", "3" }, new[] { shop.Other("Power").m_LabPrice.text, shop.Other("Power").m_LabRest.text });
        // Card Bag +5 hides its remaining-buys label, because it has no count left to show.
        Assert.False(shop.Other("Card Bag +5").m_LabRest.gameObject.activeSelf);

        shop.Other("Card Bag +5").SendMessage("OnClickBuy");
        Assert.Equal("Buy Card Bag +5 for 20 gold?", s.DialogText.text);
        Confirm();
        Answered(s);
        Assert.Equal(Text("Shop_ErrorCode_BuyOK"), s.HintText);
        // 40 gold less 20 leaves 20, and the card bag grows from 3 to 8.
        Assert.Equal(new[] { 20, 8 }, new[] { Base().Int("Gold"), Base().Int("CardBagCapacity") });
    }

    [Fact]
    public void NoBuysLeft_GoldTooLittle_FullPower_AndGoldOnlyThroughTheStore()
    {
        LoginScene s = Rogue();
        ShopScene shop = ShopScene.Open();
        for (int i = 0; i < 2; i++)
        {
            shop.Other("Ladder Challenges").SendMessage("OnClickBuy");
            Confirm();
            Answered(s);
        }
        // Two Ladder Challenges buys at 10 gold each take gold from 40 to 20 and leave none to
        // buy.
        Assert.Equal(new[] { "0", "20", "-10" }, new[] { shop.Other("Ladder Challenges").m_LabRest.text, Base().Str("Gold"),
            N.Core.Instance.Players.Mine.Find("PlayerActivityRecord").Property.Str("LadderActivity") });
        shop.Other("Ladder Challenges").SendMessage("OnClickBuy");
        // The third buy is refused at once, without a server round trip, since no frame runs
        // before the check.
        Assert.Equal(Text("Shop_ErrorCode_RemainderBuyTimesNotEnough"), s.HintText);

        shop.Other("Power").SendMessage("OnClickBuy");
        Confirm();
        // The full-power refusal shows right after the confirm, again with no frame in between.
        Assert.Equal(Text("Shop_ErrorCode_PowerIsFull"), s.HintText);
        shop.Other("Builder").SendMessage("OnClickBuy");
        Confirm();
        // With 20 gold left, confirming the Builder opens the pay-money dialog instead of buying.
        Assert.True(shop.PayDialog.activeSelf);

        shop.Gold("60 Gold").SendMessage("OnClickBuy");
        // With the default market, buying gold is refused with a hint.
        Assert.Equal(Text("Shop_ErrorCode_CannotBuyGold"), s.HintText);
        // With a store (UC, 91) the gold goes through its payment, which answers unpaid: no gold comes.
        foreach (int market in new[] { 1001, 1002 })
        {
            // Core.Market is static, so it picks the store used by the next click and keeps the
            // last value set.
            Core.Market = market;
            shop.Gold("300 Gold").SendMessage("OnClickBuy");
            // Thirty frames give the store's answer time to arrive, and the gold still reads 20
            // afterwards.
            for (int i = 0; i < 30; i++) Host.Frame();
            Assert.Equal(20, Base().Int("Gold"));
        }
        DialogPayMoney.Instance.SendMessage("OnClickPay");
        // Paying reloads the MainCity level with "Shop" as the load parameter.
        Assert.Equal(new[] { "MainCity", "Shop" }, new[] { Application.loadedLevelName, LevelLoading.m_LoadParam });
    }

    //---- mail

    class MailScene
    {
        public MailUI UI;
        public MailDetail Detail;
        public GameObject BagFull;

        public static MailScene Open()
        {
            MailScene m = new MailScene();
            GameObject prefabs = Prefabs();
            DialogCardBagFull full = Add<DialogCardBagFull>("DialogCardBagFull", null);
            // The bag-full dialog starts hidden and is shown when a card attachment would not fit
            // in the bag.
            m.BagFull = full.m_Dialog = Add<Transform>("Dialog", full.gameObject, false).gameObject;
            GameObject root = new GameObject("MailUI");
            root.SetActive(false);
            m.UI = root.AddComponent<MailUI>();
            m.UI.m_pnlMailGrid = Grid("Grid", root);
            m.UI.m_lbNoMailHint = Label("NoMail", root);
            m.UI.m_lbMailCount = Label("Count", root);
            m.UI.m_DeleteHint = "Delete every mail?";
            MailItem item = m.UI.m_PFB = Add<MailItem>("MailItem", prefabs);
            item.m_labTitle = Label("Title", item.gameObject);
            item.m_labTake = Label("Take", item.gameObject);
            item.m_spNew = Add<UISprite>("New", item.gameObject);
            MailDetail d = m.Detail = m.UI.m_MailDetail = Add<MailDetail>("MailDetail", root, false);
            d.m_MailUI = m.UI;
            d.m_labTitle = Label("Title", d.gameObject);
            d.m_labContent = Label("Content", d.gameObject);
            d.m_labCoin = Label("Coin", d.gameObject);
            d.m_labGold = Label("Gold", d.gameObject);
            d.m_labCard = Label("Card", d.gameObject);
            d.m_btnTake = Add<UIButton>("BtnTake", d.gameObject);
            d.m_DeleteHint = "Delete this mail?";
            root.SetActive(true);
            Host.Frame();
            return m;
        }

        /// <summary>
        /// Finds a mail row by its title and returns null once the mail is gone.
        /// </summary>
        public MailItem Row(string title) { return Rows<MailItem>(UI.m_pnlMailGrid).Find(i => i.m_labTitle.text == title); }
    }

    [Fact]
    public void Mail_ReadTakeTheAttachment_ThenDelete()
    {
        LoginScene s = Rogue();
        MailScene m = MailScene.Open();
        // Three mails out of a box of 20.
        Assert.Equal("3/20", m.UI.m_lbMailCount.text);
        MailItem welcome = m.Row("Welcome");
        Assert.True(welcome.m_spNew.gameObject.activeSelf);

        welcome.SendMessage("OnClickMail");
        MailDetail d = m.Detail;
        Assert.Equal(new[] { "Welcome", "500", "20", CardInfoHelper.getCardDisplayName("Footman") },
            new[] { d.m_labTitle.text, d.m_labCoin.text, d.m_labGold.text, d.m_labCard.text });
        // The new mark clears only some frames after the mail is opened, so the test waits for it
        // instead of asserting at once.
        LoginScene.Until(() => !welcome.m_spNew.gameObject.activeSelf);
        // A visible Take label means the attachment has not yet been taken.
        Assert.True(welcome.m_labTake.gameObject.activeSelf);

        d.SendMessage("OnClickTake");
        Answered(s);
        Assert.Equal(Text("Mail_ErrorCode_TakeAttachmentOK"), s.HintText);
        Assert.False(d.m_btnTake.gameObject.activeSelf);
        Assert.False(welcome.m_labTake.gameObject.activeSelf);
        // Welcome's attachment adds 500 coin (3000 to 3500), 20 gold (40 to 60) and the Footman
        // card (2 to 3 cards).
        Assert.Equal(new[] { 3500, 60, 3 }, new[] { Base().Int("Coin"), Base().Int("Gold"), N.Core.Instance.Players.Mine.Cards.Entities.Count });

        d.SendMessage("OnClickDelete");
        Assert.Equal("Delete this mail?", s.DialogText.text);
        Confirm();
        Answered(s);
        Assert.Equal(Text("Mail_ErrorCode_RemoveMailOk"), s.HintText);
        Assert.Equal("2/20", m.UI.m_lbMailCount.text);
        // Once the mail is deleted its row is gone from the grid, so Row returns null.
        Assert.Null(m.Row("Welcome"));
    }

    [Fact]
    public void ACardNeedsRoomInTheBag_ATakenMailHasNothingMore_AndDeleteAllEmptiesTheBox()
    {
        LoginScene s = Rogue();
        MailScene m = MailScene.Open();
        m.Row("Welcome").SendMessage("OnClickMail");
        m.Detail.SendMessage("OnClickTake");
        Answered(s);
        m.Detail.SendMessage("OnClickTake");
        // Taking from an already-taken mail is refused at once, with no request sent.
        Assert.Equal(Text("Mail_ErrorCode_MailHasTaken"), s.HintText);

        m.Row("Raid Reward").SendMessage("OnClickMail");
        m.Detail.SendMessage("OnClickTake");
        // After Welcome the bag holds 3 cards with a capacity of 3, so the Raid Reward card would
        // not fit. The bag-full dialog appears and the card count stays at 3.
        Assert.True(m.BagFull.activeSelf);
        Assert.Equal(3, N.Core.Instance.Players.Mine.Cards.Entities.Count);

        m.UI.SendMessage("OnClickDeleteAll");
        Assert.Equal("Delete every mail?", s.DialogText.text);
        Confirm();
        Answered(s);
        // After deleting all mails the grid has no rows and the no-mail hint is shown.
        Assert.Empty(Rows<MailItem>(m.UI.m_pnlMailGrid));
        Assert.True(m.UI.m_lbNoMailHint.gameObject.activeSelf);
    }

    //---- notices

    [Fact]
    public void Notices_ANewOneComesIn_AndReadingALadderNoticeOpensTheLadder()
    {
        LoginScene s = Rogue();
        GameObject prefabs = Prefabs();
        // The centre object is inactive and only serves as the NotifyUI's m_UICenter reference.
        MainCityUICenter center = Add<MainCityUICenter>("UICenter", null, false);
        GameObject root = new GameObject("NotifyUI");
        root.SetActive(false);
        NotifyUI ui = root.AddComponent<NotifyUI>();
        ui.m_labNotifyCount = Label("Count", root);
        ui.m_labHint = Label("Hint", root);
        ui.m_gdNoitify = Add<UIGrid>("Grid", root);
        ui.m_UICenter = center;
        ui.m_ItemPrefab = Add<NotifyItem>("NotifyItem", prefabs);
        ui.m_ItemPrefab.m_labTitle = Label("Title", ui.m_ItemPrefab.gameObject);
        ui.m_ItemPrefab.m_spNew = Add<UISprite>("New", ui.m_ItemPrefab.gameObject);
        root.SetActive(true);
        Host.Frame();
        Assert.Equal("2", ui.m_labNotifyCount.text);
        // With two notices present, the hint label is hidden.
        Assert.False(ui.m_labHint.gameObject.activeSelf);

        // The server pushes a ladder-tagged notice to this player without any request from the
        // client, and the list grows to 3 on a later frame.
        LoginScene.Server.Notice(N.Core.Instance.Players.Record, (int)NoticeTag.NoticeTag_Ladder, "Wizard beat you on the ladder.");
        LoginScene.Until(() => ui.m_labNotifyCount.text == "3");
        NotifyItem news = Rows<NotifyItem>(ui.m_gdNoitify).Find(i => i.m_labTitle.text == "Wizard beat you on the ladder.");
        Assert.True(news.m_spNew.gameObject.activeSelf);

        news.SendMessage("OnClickRead");
        // Reading a ladder notice loads the PVPTopList level with the same name as its load
        // parameter.
        Assert.Equal(new[] { "PVPTopList", "PVPTopList" }, new[] { Application.loadedLevelName, LevelLoading.m_LoadParam });
        N.Values read = N.Core.Instance.Players.Mine.Notices.Entities.Find(
            e => e.Find("NoticeBaseInfo").Property.Str("Content") == "Wizard beat you on the ladder.").Find("NoticeBaseInfo").Property;
        // The notice's State turns to 1 only after the read reaches the core, so the test waits
        // for it.
        LoginScene.Until(() => read.Int("State") == 1);
    }

    //---- prizes and gift codes

    [Fact]
    public void Prizes_ShowTheirProgress_TakeOne_AndGiftCodesGiveOnceOnly()
    {
        LoginScene s = Rogue();
        GameObject prefabs = Prefabs();
        DialogInputText input = Add<DialogInputText>("DialogInputText", null);
        // The input panel starts hidden, and the dialog's title and text field live inside it.
        input.DialogPanel = Add<Transform>("Panel", input.gameObject, false).gameObject;
        input.m_labTitle = Label("Title", input.DialogPanel);
        input.m_edtText = Add<UIInput>("Text", input.DialogPanel);
        GameObject root = new GameObject("PrizeUI");
        root.SetActive(false);
        PrizeUI ui = root.AddComponent<PrizeUI>();
        ui.m_pnlPrizeList = Grid("List", root);
        ui.m_btnClose = Add<UIButton>("BtnClose", root);
        PrizeItem item = ui.ItemPrefab = Add<PrizeItem>("PrizeItem", prefabs);
        foreach (string f in new[] { "m_labGold", "m_labCoin", "m_labName", "m_labDescription", "m_labSchedule", "m_labHint" })
            typeof(PrizeItem).GetField(f).SetValue(item, Label(f, item.gameObject));
        item.m_spCard = Add<UISprite>("Card", item.gameObject);
        item.m_ReadyHintText = "Take it";
        item.m_NotReadyHintText = "Not yet";
        item.m_ReadyScheduleText = "Done";
        item.m_NotReadyScheduleText = "Open";
        root.SetActive(true);
        Host.Frame();
        Func<string, PrizeItem> row = name => Rows<PrizeItem>(ui.m_pnlPrizeList).Find(i => i.m_labName.text == name);
        // Level 10 is "Not yet" at 6/10 because Rogue is level 6, and Level 5 is ready to take.
        Assert.Equal(new[] { "Take it", "1/1", "Not yet", "6/10", "1/2" }, new[] { row("Level 5").m_labHint.text, row("Daily Login").m_labSchedule.text,
            row("Level 10").m_labHint.text, row("Level 10").m_labSchedule.text, row("Forest Cleared").m_labSchedule.text });

        row("Level 5").SendMessage("OnClickTake");
        Answered(s);
        // A taken prize's row is hidden, yet Rows still finds it because it includes inactive
        // objects.
        Assert.False(row("Level 5").gameObject.activeSelf);
        // The Level 5 prize gives 500 coin (3000 to 3500), 10 gold (40 to 50) and one card (2 to
        // 3).
        Assert.Equal(new[] { 3500, 50, 3 }, new[] { Base().Int("Coin"), Base().Int("Gold"), N.Core.Instance.Players.Mine.Cards.Entities.Count });

        // The same code entered twice succeeds only the first time, and an unknown code fails with
        // the same hint as a used one.
        string[] codes = { "NOPE", "WELCOME", "WELCOME" }, hints = { "Gift_ErrorCode_NoGiftOrStateError", "Gift_ErrorCode_Success", "Gift_ErrorCode_NoGiftOrStateError" };
        for (int i = 0; i < codes.Length; i++)
        {
            ui.SendMessage("OnClickTakePrize");
            Assert.Equal("Enter a gift code", input.m_labTitle.text);
            input.m_edtText.text = codes[i];
            input.SendMessage("OnClickConfirm");
            Answered(s);
            Assert.Equal(Text(hints[i]), s.HintText);
        }
        // WELCOME adds a further 500 coin and 50 gold: 3500 to 4000 and 50 to 100.
        Assert.Equal(new[] { 4000, 100 }, new[] { Base().Int("Coin"), Base().Int("Gold") });
    }

    //---- chat and broadcast

    [Fact]
    public void Chat_SendsToEveryone_AnEmptyMessageIsNot_AndTheTickerShowsTheServersNews()
    {
        LoginScene s = Rogue();
        GameObject city = new GameObject("MainUI");
        // The whole city UI is built inactive so the chat, button and ticker all start together
        // once it is switched on.
        city.SetActive(false);
        UIPanel panel = Add<UIPanel>("pnlChat", city);
        Chat chat = panel.gameObject.AddComponent<Chat>();
        chat.mInput = Add<UIInput>("Input", panel.gameObject);
        chat.textList = Add<UITextList>("Lines", panel.gameObject);
        chat.textList.textLabel = Label("Text", chat.textList.gameObject);
        // The send button holds a reference to the Chat it sends from. GameObject.Find reaches it
        // later by the name "BtnSend".
        Add<btnSendChat>("BtnSend", panel.gameObject).mChat = chat;
        btnMainUIChat button = Add<btnMainUIChat>("BtnChat", city);
        button.ChatText = Label("Last", button.gameObject);
        button.pnlChat = panel;
        SysBroadcast ticker = Add<SysBroadcast>("Ticker", city);
        ticker.m_LabText = Label("Text", ticker.gameObject);
        ticker.m_Animation = ticker.gameObject.AddComponent<Animation>();
        // The ticker plays a one-second clip named "SysBroadcast", and it moves on to the next
        // news item as that clip ends.
        AnimationClip clip = new AnimationClip();
        clip.name = "SysBroadcast";
        clip.length = 1f;
        ticker.m_Animation.clip = clip;
        ticker.m_TipText = Resources.Load<TextAsset>("Names/FirstNames");
        city.SetActive(true);

        // The server's news of the day come after login; the ticker shows each as its animation ends.
        LoginScene.Until(() => ticker.m_LabText.text == "Welcome! Levies give double coin this weekend.");
        LoginScene.Until(() => ticker.m_LabText.text == "The ladder season ends on Sunday.");
        chat.mInput.text = "Hello town";
        GameObject.Find("BtnSend").SendMessage("OnClick");
        Assert.Equal("", chat.mInput.text);
        // The sent line colours the sender's name and the text with separate NGUI tags.
        string line = "[FFAF66]Rogue:[-][FFAFFF]Hello town[-]";
        // The line comes back through the server before the main-city button shows it, so the test
        // waits.
        LoginScene.Until(() => button.ChatText.text == line);
        Assert.Equal(line, chat.textList.textLabel.text);

        chat.mInput.text = "[FF0000][-]";
        GameObject.Find("BtnSend").SendMessage("OnClick");
        for (int i = 0; i < 30; i++) Host.Frame();
        // A message made only of colour tags is not sent: the input keeps its text and the chat
        // list still shows just the first line.
        Assert.Equal(new[] { "[FF0000][-]", line }, new[] { chat.mInput.text, chat.textList.textLabel.text });
        // One chat record, from the first message only.
        Assert.Equal(1, EvdeRoCore.getCore().getChatManager().getChatRecordCount());

        button.SendMessage("OnClick");
        // Clicking the main-city chat button while the panel is open hides it.
        Assert.False(panel.gameObject.activeSelf);
    }

    //---- friends

    class FriendScene
    {
        public FriendSystemUI UI;

        /// <summary>
        /// No frame is run after activation, so the tests wait with LoginScene.Until for the lists
        /// to fill.
        /// </summary>
        public static FriendScene Open()
        {
            FriendScene f = new FriendScene();
            GameObject prefabs = Prefabs();
            GameObject root = new GameObject("FriendSystemUI");
            root.SetActive(false);
            f.UI = root.AddComponent<FriendSystemUI>();
            FriendListUI list = f.UI.m_FriendListUI = Add<FriendListUI>("Friends", root);
            list.m_labFriendCount = Label("Count", list.gameObject);
            list.m_pnlFriendList = Grid("Grid", list.gameObject);
            list.m_labNoFriendHint = Label("None", list.gameObject);
            list.ItemPrefab = Add<FriendListItem>("FriendItem", prefabs);
            list.ItemPrefab.m_FriendInfo = Info(list.ItemPrefab.gameObject);
            list.ItemPrefab.DeleteHint = "Remove this friend?";
            FriendApplyUI apply = f.UI.m_FriendApplyUI = Add<FriendApplyUI>("Applies", root);
            apply.m_pnlFriendGrid = Grid("Grid", apply.gameObject);
            apply.m_labNoFriendHint = Label("None", apply.gameObject);
            apply.ItemPrefab = Add<FriendApplyItem>("ApplyItem", prefabs);
            apply.ItemPrefab.m_FriendInfo = Info(apply.ItemPrefab.gameObject);
            FriendSearchUI search = f.UI.m_FriendSearchUI = Add<FriendSearchUI>("Search", root);
            search.m_pnlFriendGrid = Grid("Grid", search.gameObject);
            search.m_labHint = Label("Hint", search.gameObject);
            search.m_SearchHintText = "Found";
            search.m_RecommendHintText = "You may know";
            search.m_labNoFriendHint = Label("None", search.gameObject);
            search.m_edtSearch = Add<UIInput>("Key", search.gameObject);
            search.ItemPrefab = Add<FriendSearchItem>("SearchItem", prefabs);
            search.ItemPrefab.m_FriendInfo = Info(search.ItemPrefab.gameObject);
            root.SetActive(true);
            return f;
        }

        /// <summary>
        /// Adds a FriendInfo with its labels to a row template. Its texts turn login times and
        /// activity levels into the strings the asserts check.
        /// </summary>
        static FriendInfo Info(GameObject item)
        {
            FriendInfo i = item.AddComponent<FriendInfo>();
            i.m_labLevel = Label("Level", item);
            i.m_labNickName = Label("Nick", item);
            i.m_labLastLogin = Label("LastLogin", item);
            i.m_labFriendCount = Label("FriendCount", item);
            i.m_labActivity = Label("Activity", item);
            i.m_spMainCard = Add<UISprite>("MainCard", item);
            i.m_OnlineText = "Online";
            i.m_LastLoginDayText = " days ago";
            i.m_LastLoginWeekText = "Long ago";
            i.PlayerActivityText = new[] { "Quiet", "Active", "Busy" };
            return i;
        }

        /// <summary>
        /// Nicknames of the rows under a grid, in hierarchy order.
        /// </summary>
        public List<string> Names<T>(Component grid) where T : Component
        {
            return Rows<T>(grid).ConvertAll(r => r.GetComponent<FriendInfo>().m_labNickName.text);
        }

        public T Row<T>(Component grid, string nick) where T : Component
        {
            // Returns null when no row has that nickname.
            return Rows<T>(grid).Find(r => r.GetComponent<FriendInfo>().m_labNickName.text == nick);
        }
    }

    [Fact]
    public void Friends_ListsFriendsAsksAndSuggestions_AndAcceptingMakesAFriend()
    {
        LoginScene s = Rogue();
        FriendScene f = FriendScene.Open();
        FriendListUI list = f.UI.m_FriendListUI;
        FriendApplyUI apply = f.UI.m_FriendApplyUI;
        // The suggestions arrive last, so the test waits for three of them before checking any
        // list.
        LoginScene.Until(() => f.Names<FriendSearchItem>(f.UI.m_FriendSearchUI.m_pnlFriendGrid).Count == 3);
        Assert.Equal(new[] { "Archer", "Wizard" }, f.Names<FriendListItem>(list.m_pnlFriendList));
        Assert.Equal("2/10", list.m_labFriendCount.text);
        Assert.Equal(new[] { "Cleric", "Monk" }, f.Names<FriendApplyItem>(apply.m_pnlFriendGrid));
        Assert.Equal(new[] { "Knight", "Bard", "Lord" }, f.Names<FriendSearchItem>(f.UI.m_FriendSearchUI.m_pnlFriendGrid));
        Assert.Equal("You may know", f.UI.m_FriendSearchUI.m_labHint.text);
        FriendInfo monk = f.Row<FriendApplyItem>(apply.m_pnlFriendGrid, "Monk").m_FriendInfo;
        FriendInfo bard = f.Row<FriendSearchItem>(f.UI.m_FriendSearchUI.m_pnlFriendGrid, "Bard").m_FriendInfo;
        // Monk's last login is old enough to read "Long ago", while Bard's reads "2 days ago".
        Assert.Equal(new[] { "Lv 7", "Long ago", "Quiet", "2 days ago", "Busy", "0/10" },
            new[] { monk.m_labLevel.text, monk.m_labLastLogin.text, monk.m_labActivity.text, bard.m_labLastLogin.text, bard.m_labActivity.text, bard.m_labFriendCount.text });

        f.Row<FriendApplyItem>(apply.m_pnlFriendGrid, "Cleric").SendMessage("OnClickAccept");
        Answered(s);
        Assert.Equal(Text("FriendSystem_ErrorCode_AcceptOk"), s.HintText);
        Assert.Equal(new[] { "Monk" }, f.Names<FriendApplyItem>(apply.m_pnlFriendGrid));
        // Accepting Cleric removes the request and appends Cleric at the end of the friend list,
        // taking the count from 2/10 to 3/10.
        Assert.Equal(new[] { "Archer", "Wizard", "Cleric" }, f.Names<FriendListItem>(list.m_pnlFriendList));
        Assert.Equal("3/10", list.m_labFriendCount.text);
    }

    [Fact]
    public void RejectRemoveSearchAndAsk_AskingAFriendFails_AndTheBeanPoolEmpties()
    {
        LoginScene s = Rogue();
        FriendScene f = FriendScene.Open();
        FriendListUI list = f.UI.m_FriendListUI;
        FriendApplyUI apply = f.UI.m_FriendApplyUI;
        FriendSearchUI search = f.UI.m_FriendSearchUI;
        LoginScene.Until(() => f.Names<FriendSearchItem>(search.m_pnlFriendGrid).Count == 3);

        f.Row<FriendApplyItem>(apply.m_pnlFriendGrid, "Monk").SendMessage("OnClickReject");
        Answered(s);
        f.Row<FriendApplyItem>(apply.m_pnlFriendGrid, "Cleric").SendMessage("OnClickReject");
        Answered(s);
        Assert.Equal(Text("FriendSystem_ErrorCode_RejectOk"), s.HintText);
        // Both requests are rejected one after the other, and the apply grid ends up empty.
        Assert.Empty(Rows<FriendApplyItem>(apply.m_pnlFriendGrid));

        f.Row<FriendListItem>(list.m_pnlFriendList, "Archer").SendMessage("OnClickDelete");
        Assert.Equal("Remove this friend?", s.DialogText.text);
        Confirm();
        Answered(s);
        // Removing a friend needs the confirm dialog first, and afterwards only Wizard is left.
        Assert.Equal(new[] { "Wizard" }, f.Names<FriendListItem>(list.m_pnlFriendList));

        search.m_edtSearch.text = "AR";
        search.SendMessage("OnClickSearch");
        Answered(s);
        // Each result holds "ar" in some case (Archer, Wizard, Bard), and Archer appears even
        // though it is no longer a friend.
        Assert.Equal(new[] { "Archer", "Wizard", "Bard" }, f.Names<FriendSearchItem>(search.m_pnlFriendGrid));
        // The hint switches from the suggestion text to the search text.
        Assert.Equal("Found", search.m_labHint.text);
        f.Row<FriendSearchItem>(search.m_pnlFriendGrid, "Bard").SendMessage("OnClickSendApply");
        Answered(s);
        Assert.Equal(Text("FriendSystem_ErrorCode_SendApplyOK"), s.HintText);
        // Once a request is sent, Bard's row drops out of the search results.
        Assert.Equal(new[] { "Archer", "Wizard" }, f.Names<FriendSearchItem>(search.m_pnlFriendGrid));
        f.Row<FriendSearchItem>(search.m_pnlFriendGrid, "Wizard").SendMessage("OnClickSendApply");
        Answered(s);
        // Asking Wizard, who is still a friend, fails.
        Assert.Equal(Text("FriendSystem_ErrorCode_AnotherWasMyFriendOrProcessing"), s.HintText);

        list.SendMessage("OnClickTakeFriendlyBean");
        // Waits for the hint instead of a fixed number of frames.
        LoginScene.Until(() => s.HintText == Text("FriendSystem_ErrorCode_TakeFriendBeanOk"));
        // Taking the beans moves the pool into the player's 30 beans and leaves the pool at 0.
        Assert.Equal(new[] { 30, 0 }, new[] { Base().Int("FriendlyBean"), Base().Int("FriendlyBeanInPool") });
        list.SendMessage("OnClickTakeFriendlyBean");
        // With the pool empty, a second take is refused at once, before any frame runs.
        Assert.Equal(Text("FriendSystem_ErrorCode_FriendlyBeanInPoolIsEmpty"), s.HintText);
    }
}
