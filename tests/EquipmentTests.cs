/*
 * Drives the equipment flows end to end through the UI. Each test logs in with LoginScene, then
 * builds a scene's widget tree by hand under an inactive root, so every field is wired before the
 * components are activated. It then drives the widgets with SendMessage and waits with
 * LoginScene.Until for answers to reach the labels, the bag and the hints. The static helpers read
 * state from N.Core.Instance: the player's equip entities, the player record and the server's
 * copies of other players and bags. Tests edit those records directly to set up refusals, then
 * call Answered before the next UI action.
 */
using System.Collections.Generic;
using EvdeRo;
using UnityEngine;
using Xunit;
using N = EvdeRo.Native;

// The equipment jobs, each from its entry through the game's classes, the core and the server stand-in, back through
// the listener on a later run() into the widgets and the bag, with the refusals their handlers turn into hints.
public class EquipmentTests
{
    /// <summary>
    /// Makes a named GameObject with the given active state, parents it when a parent is given, and
    /// returns its T. GetComponent comes first because Transform, used here for plain holders, is
    /// always present and can't be added a second time.
    /// </summary>
    static T Add<T>(string name, GameObject parent, bool active = true) where T : Component
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        if (parent != null) go.transform.parent = parent.transform;
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    static LoginScene LoggedIn(string account, string password)
    {
        LoginScene s = LoginScene.Connected();
        s.LogIn(account, password, "MainCity");
        return s;
    }

    /// <summary>
    /// Mine returns the first of the player's equip entities whose define has that name, or null if
    /// there is none, since List.Find yields default. Count counts every such entity.
    /// </summary>
    static N.Entity Mine(string define) { return N.Core.Instance.Players.Mine.Equips.Entities.Find(e => e.Define.Name == define); }
    static int Count(string define) { return N.Core.Instance.Players.Mine.Equips.Entities.FindAll(e => e.Define.Name == define).Count; }
    /// <summary>
    /// Info reads an equip entity's EquipBaseInfo property block, and Player reads a player
    /// entity's PlayerBaseInfo block.
    /// </summary>
    static N.Values Info(N.Entity e) { return e.Find("EquipBaseInfo").Property; }
    static N.Values Player(N.Entity p) { return p.Find("PlayerBaseInfo").Property; }
    static N.Entity Record { get { return N.Core.Instance.Players.Record; } }
    /// <summary>
    /// Resolves another account to its player entity on the server side; the rent test uses it to
    /// check that the lender got the fee.
    /// </summary>
    static N.Entity Other(string account) { return N.Core.Instance.Server.Player(N.Core.Instance.Server.Find(account)); }

    /// <summary>Runs frames until the server has answered what was asked so far.</summary>
    static void Answered()
    {
        bool done = false;
        // The request's payload is a bare 0 and only its callback matters: it sets done, and Until
        // keeps running frames until then.
        N.Core.Instance.Server.Request(() => 0, r => done = true);
        LoginScene.Until(() => done);
    }

    static bool Hinted(LoginScene s, string text)
    {
        // Passing true includes inactive children, so a hint counts even after it has been hidden;
        // hints from earlier steps also stay countable.
        return new List<UILabel>(s.Hints.GetComponentsInChildren<UILabel>(true)).Exists(l => l.text == text);
    }

    static EquipmentIcon Icon(string name, GameObject parent)
    {
        EquipmentIcon i = Add<EquipmentIcon>(name, parent);
        i.Background = Add<UISprite>("Background", i.gameObject);
        i.Icon = Add<UISprite>("Icon", i.gameObject);
        i.Piece = Add<UISprite>("Piece", i.gameObject);
        i.lbName = Add<UILabel>("Name", i.gameObject);
        return i;
    }

    static UIButton Button(string name, GameObject parent)
    {
        UIButton b = Add<UIButton>(name, parent);
        // Each button gets a Collider and a child Label. The tests read collider.enabled to tell
        // whether the button can be used, and read the label for its caption.
        b.gameObject.AddComponent<Collider>();
        Add<UILabel>("Label", b.gameObject);
        return b;
    }

    /// <summary>An item selector as the scenes hold it: hidden, with its grid of EquipmentItems made from a template.</summary>
    static EquipmentSelector Selector(GameObject parent, GameObject prefabs)
    {
        // Created inactive, like the scenes hold it, with an Animation component on it.
        EquipmentSelector s = Add<EquipmentSelector>("Selector", parent, false);
        s.gameObject.AddComponent<Animation>();
        s.lbTitle = Add<UILabel>("Title", s.gameObject);
        s.Grid = Add<UIGrid>("Grid", s.gameObject).gameObject.AddComponent<EquipmentGrid>();
        // The item template sits under the inactive Prefabs holder rather than under the grid, so
        // Item never finds the template itself.
        EquipmentItem t = Add<EquipmentItem>("EquipItem", prefabs);
        t.lbName = Add<UILabel>("Name", t.gameObject);
        t.lbLvl = Add<UILabel>("Level", t.gameObject);
        t.lbDesc = Add<UILabel>("Desc", t.gameObject);
        t.lbProps = Add<UILabel>("Props", t.gameObject);
        t.Checker = Add<UISprite>("Checker", t.gameObject);
        t.CheckerBox = Add<UISprite>("CheckerBox", t.gameObject);
        // OnCheckClick is sent with the CheckerBox as its argument, so that box needs its own
        // collider.
        t.CheckerBox.gameObject.AddComponent<Collider>();
        t.FuncButton = Button("Func", t.gameObject);
        s.Grid.EquipItemTemplate = t.gameObject;
        return s;
    }

    static EquipmentItem Item(EquipmentSelector s, string define)
    {
        // Without the true argument only active grid items are searched; it returns null if no
        // item has that EquipmentName.
        return new List<EquipmentItem>(s.Grid.GetComponentsInChildren<EquipmentItem>()).Find(i => i.EquipmentName == define);
    }

    /// <summary>The EquipmentEditor scene: its tabs, the shared grid, the enhance panel and the build panel with renting.</summary>
    class Editor
    {
        public EquipmentEditor Ed;
        public EnhancetmenPanel Enhance;
        public BuildPanel Build;
        public EquipmentRent Rent;
        public FriendEquipSelector Friends;

        public Editor(string param)
        {
            // The enhance test passes "0" and the build tests pass "1"; one frame lets the level
            // load before the tree is built.
            LevelLoading.LoadLevel("EquipmentEditor", param);
            Host.Frame();
            GameObject root = new GameObject("EquipmentEditor");
            // The root stays inactive until it is switched on at the end, so the components'
            // activation hooks run only after every field below is set.
            root.SetActive(false);
            GameObject prefabs = Add<Transform>("Prefabs", root, false).gameObject;
            Ed = root.AddComponent<EquipmentEditor>();
            Ed.lbCount = Add<UILabel>("Count", root);
            Ed.lbMoney = Add<UILabel>("Money", root);
            Ed.lbMoney.text = "0";
            Ed.TabButtons = new[] { Button("TabEnhance", root), Button("TabBuild", root) };
            Ed.TypeTabButtons = new[] { Button("TypeWeapon", root), Button("TypeArmor", root), Button("TypeDecor", root) };
            Ed.GridSelector = Selector(root, prefabs);

            // Both panels point at the editor's one GridSelector, so picking items in the grid
            // feeds whichever panel is in use.
            Enhance = Ed.Enhance = Add<EnhancetmenPanel>("Enhance", root, false);
            Enhance.Selector = Ed.GridSelector;
            Enhance.lbName = Add<UILabel>("Name", Enhance.gameObject);
            Enhance.lbProps = Add<UILabel>("Props", Enhance.gameObject);
            Enhance.lbLv = Add<UILabel>("Level", Enhance.gameObject);
            Enhance.spriteLv = Add<UISprite>("LevelBar", Enhance.gameObject);
            Enhance.Icon = Icon("Icon", Enhance.gameObject);
            Enhance.btnOK = Button("OK", Enhance.gameObject);

            Build = Ed.Build = Add<BuildPanel>("Build", root, false);
            Build.Selector = Ed.GridSelector;
            Build.TargetIcon = Icon("Target", Build.gameObject);
            // Six piece icons, each paired with a missing-piece label at the same index; the spear
            // tests use index 1 for the piece that is short.
            Build.SubIcons = new EquipmentIcon[6];
            Build.lbMissed = new UILabel[6];
            for (int i = 0; i < 6; i++)
            {
                Build.SubIcons[i] = Icon("Piece" + i, Build.gameObject);
                Build.lbMissed[i] = Add<UILabel>("Missed" + i, Build.gameObject);
            }
            Build.lbName = Add<UILabel>("Name", Build.gameObject);
            Build.lbProp = Add<UILabel>("Prop", Build.gameObject);
            // The universal toggle is a collider object holding its label and Checker;
            // OnUseUniversal is sent with the Checker as its argument.
            GameObject toggle = Add<Collider>("Universal", Build.gameObject).gameObject;
            Build.lbUniversal = Add<UILabel>("Label", toggle);
            Build.Checker = Add<UISprite>("Checker", toggle);
            Build.btnOK = Button("OK", Build.gameObject);

            Rent = Build.Rent = Add<EquipmentRent>("Rent", root, false);
            Rent.btnOK = Button("OK", Rent.gameObject);
            Rent.lbDesc = Add<UILabel>("Desc", Rent.gameObject);
            Rent.lbMiss = Add<UILabel>("Miss", Rent.gameObject);
            Rent.Icon = Icon("Icon", Rent.gameObject);
            // The friend selector is linked to the rent panel through Friends.Rent, and both start
            // hidden.
            Friends = Build.FriendSelector = Add<FriendEquipSelector>("Friends", root, false);
            Friends.Rent = Rent;
            Friends.lbTitle = Add<UILabel>("Title", Friends.gameObject);
            Friends.lbNoFriend = Add<UILabel>("NoFriend", Friends.gameObject);
            Friends.Grid = Add<UIGrid>("Grid", Friends.gameObject);
            FriendEquipItem f = Add<FriendEquipItem>("Friend", prefabs);
            f.MainCard = Add<UISprite>("Card", f.gameObject);
            f.lbName = Add<UILabel>("Name", f.gameObject);
            f.lbLvl = Add<UILabel>("Level", f.gameObject);
            f.lbDesc = Add<UILabel>("Desc", f.gameObject);
            f.FuncButton = Button("Rent", f.gameObject);
            Friends.FriendItemTemplate = f.gameObject;
            root.SetActive(true);
            Host.Frame();
        }

        public FriendEquipItem Friend(string nick)
        {
            // Finds a friend row by its shown nick. It stays null until the friend list has
            // arrived, which is why the tests wait on it.
            return new List<FriendEquipItem>(Friends.Grid.GetComponentsInChildren<FriendEquipItem>()).Find(i => i.lbName.text == nick);
        }
    }

    [Fact]
    public void ArmourPutOnTheFirstCard_ShowsInItsSlot_AndAddsItsHPToTheCard()
    {
        LoggedIn("knight01", "secret01");
        LevelLoading.LoadLevel("Equipment", "1");
        Host.Frame();
        GameObject root = new GameObject("Equipments");
        root.SetActive(false);
        GameObject prefabs = Add<Transform>("Prefabs", root, false).gameObject;
        EquipmentController c = root.AddComponent<EquipmentController>();
        c.CardItem = Add<CardBagItem>("Card", root);
        c.CardItem.cardFront = Add<UISprite>("Front", c.CardItem.gameObject);
        c.Equipments = new EquipmentIcon[6];
        for (int i = 0; i < 6; i++) c.Equipments[i] = Icon("Equip" + i, root);
        GameObject props = Add<Transform>("Props", root).gameObject;
        c.CardProperty = Add<UILabel>("Property", props);
        c.CardCombat = Add<UILabel>("Combat", props);
        c.Slider = Add<EquipCardSlotSlider>("Slider", root);
        c.Slider.gameObject.AddComponent<Collider>();
        c.SelectorPanel = Selector(root, prefabs);
        root.SetActive(true);
        // Activating the tab fills the card; the green "+ 0" shows there is no equipment bonus
        // yet.
        root.SendMessage("OnTabActived");
        Assert.Equal("Knight", c.CardItem.CardName);
        Assert.Contains("[00FF00]+ 0[-]", c.CardProperty.text);

        // Slot index 2 is the armour slot; its selector lists Leather with an 80 HP bonus.
        root.SendMessage("OnArmorSlotClicked", c.Equipments[2].gameObject);
        Assert.Equal("防具", c.SelectorPanel.lbTitle.text);
        EquipmentItem leather = Item(c.SelectorPanel, "Leather");
        Assert.Equal("生命+80\n", leather.lbProps.text);
        leather.SendMessage("OnCheckClick", leather.CheckerBox.gameObject);
        Assert.Equal("bgGreen", c.Equipments[2].Background.spriteName);
        // Closing the selector sends the choice. Right after, ArmyPos is still -1, because nothing
        // is applied until the answer comes back.
        c.SelectorPanel.SendMessage("OnClosed", c.SelectorPanel.gameObject);
        Assert.Equal(-1, Info(Mine("Leather")).Int("ArmyPos"));

        // The first property line ends in "+ 80" only once the answer has been applied.
        LoginScene.Until(() => c.CardProperty.text.Split('\n')[0].EndsWith("[00FF00]+ 80[-]"));
        Assert.Equal(Mine("Leather").Name, c.Equipments[2].Entity.getName());
        // ClothingPos matches the slot index 2, and the core-side abilities agree with the label.
        Assert.Equal(2, Info(Mine("Leather")).Int("ClothingPos"));
        Assert.Equal(80f, EvdeRoCore.getCardBaseInfoCtrler(c.CardItem.m_CardEntity).getEquipAbilities().HP);
    }

    [Fact]
    public void AWhetstoneEnhancesTheSword_ItsLevelRises_TheStoneIsUsedUp_AndTheCoinPaid()
    {
        LoginScene login = LoggedIn("knight01", "secret01");
        Editor s = new Editor("0");
        // The count falls from 13/40 to 12/40 once one whetstone is consumed.
        Assert.Equal("13/40", s.Ed.lbCount.text);
        EquipmentItem sword = Item(s.Ed.GridSelector, "Sword");
        Assert.Equal("强化", sword.FuncButton.GetComponentInChildren<UILabel>().text);
        sword.SendMessage("OnButtonClick", sword.FuncButton.gameObject);
        Host.Frame();
        Assert.Equal("等级：1/10", s.Enhance.lbLv.text);

        EquipmentItem stone = Item(s.Ed.GridSelector, "Whetstone");
        stone.SendMessage("OnCheckClick", stone.CheckerBox.gameObject);
        // The preview shows attack 20 going to 22 and a cost of 50 coin; after the answer it drops
        // to the plain value with a cost of 0.
        Assert.Equal("攻击：20[00ff00] - 22[-]\n\n消耗金币：50", s.Enhance.lbProps.text);
        s.Enhance.SendMessage("OnOK", s.Enhance.btnOK.gameObject);

        LoginScene.Until(() => s.Enhance.lbProps.text == "攻击：22\n\n消耗金币：0");
        Assert.Equal("等级：2/10", s.Enhance.lbLv.text);
        Assert.Equal("12/40", s.Ed.lbCount.text);
        // Two whetstones are left, the sword's Exp reaches 40, and the coin falls from 5000 to
        // 4950 by the 50 paid.
        Assert.Equal(2, Count("Whetstone"));
        Assert.Equal(40, Info(Mine("Sword")).Int("Exp"));
        LoginScene.Until(() => s.Ed.lbMoney.text == "4950");

        // The materials picked by auto select are refused for too little coin, then for a sword at its max level.
        Player(Record).Set("Coin", 10);
        // The coin edit is made on the record directly; Answered lets it settle before auto select
        // runs.
        Answered();
        s.Enhance.SendMessage("OnAutoSelect", s.Enhance.btnOK.gameObject);
        // Taking one auto-selected stone back leaves the others picked, and OK on.
        stone = Item(s.Ed.GridSelector, "Whetstone");
        stone.SendMessage("OnCheckClick", stone.CheckerBox.gameObject);
        // OK stays enabled after one stone is unpicked, because others remain picked.
        Assert.True(s.Enhance.btnOK.collider.enabled);
        s.Enhance.SendMessage("OnOK", s.Enhance.btnOK.gameObject);
        // The hint is checked without running frames, so the refusal comes straight from the OK
        // handler.
        Assert.True(Hinted(login, "金币不足"));
        // Sets the level to 10 on the server's copy of the sword in the player's bag, so the next
        // OK is refused as already at max level.
        Info(N.Core.Instance.Server.EquipBag(Record).Find(Mine("Sword").Name)).Set("Level", 10);
        Answered();
        s.Enhance.SendMessage("OnOK", s.Enhance.btnOK.gameObject);
        Assert.True(Hinted(login, "目标已满级"));
    }

    [Fact]
    public void AMissingSpearPieceRentedFromAFriend_ThenTheSpearForged()
    {
        LoginScene login = LoggedIn("knight01", "secret01");
        Editor s = new Editor("1");
        EquipmentItem spear = Item(s.Ed.GridSelector, "Spear");
        // Zero spears can be forged and one piece is missing; until it is supplied, the missing
        // label shows and OK is disabled.
        Assert.Equal("[20ff00]可打造数量：0 缺1个[-]", spear.lbDesc.text);
        spear.SendMessage("OnButtonClick", spear.FuncButton.gameObject);
        Assert.Equal("使用万能配件（1个）", s.Build.lbUniversal.text);
        Assert.True(s.Build.lbMissed[1].gameObject.activeSelf);
        Assert.False(s.Build.btnOK.collider.enabled);

        // Clicking the missing piece's icon opens the friend selector, showing 3 rent times left.
        s.Build.SendMessage("OnItemClicked", s.Build.SubIcons[1].gameObject);
        Assert.Equal("剩余租用次数: 3", s.Friends.lbTitle.text);
        // The friend list arrives asynchronously; Archer and Wizard both appear, each rentable for
        // 100 coin.
        LoginScene.Until(() => s.Friend("Wizard") != null);
        Assert.NotNull(s.Friend("Archer"));
        Assert.Equal("租用费用：100金币", s.Friend("Wizard").lbDesc.text);
        s.Friend("Wizard").SendMessage("OnButtonClick", s.Friend("Wizard").FuncButton.gameObject);
        LoginScene.Until(() => s.Friends.lbTitle.text == "剩余租用次数: 2");
        Assert.True(Hinted(login, "向好友租借成功，3分钟后将自动归还"));
        // After renting, Wizard's row shows a countdown, one rent time is used, and the piece in
        // the bag is marked IsRent.
        Assert.EndsWith("秒后到期", s.Friend("Wizard").lbDesc.text);
        Assert.True(Info(Mine("SpearPiece2")).Bool("IsRent"));

        // Closing the rent panel updates the build panel: the missing label hides and OK becomes
        // enabled.
        s.Rent.SendMessage("OnOK", s.Rent.btnOK.gameObject);
        Assert.False(s.Build.lbMissed[1].gameObject.activeSelf);
        Assert.True(s.Build.btnOK.collider.enabled);
        s.Build.SendMessage("OnBuild", s.Build.btnOK.gameObject);
        LoginScene.Until(() => Hinted(login, "装备打造成功！"));
        Assert.NotNull(Mine("Spear"));
        // Forging uses up both pieces, the rented one included.
        Assert.Null(Mine("SpearPiece1"));
        Assert.Null(Mine("SpearPiece2"));
        // 5000 less the 100 rent fee less 500 leaves 4400, and the lender's 8000 rises to 8100.
        Assert.Equal(5000 - 100 - 500, Player(Record).Int("Coin"));
        Assert.Equal(8000 + 100, Player(Other("wizard01")).Int("Coin"));

        // Afresh: with no rent times left the missing piece can't be rented, but the universal piece fills the gap
        // and is used up; then the plate, the last recipe, needs its level and is forged from the last of its pieces.
        login = LoggedIn("knight01", "secret01");
        s = new Editor("1");
        spear = Item(s.Ed.GridSelector, "Spear");
        spear.SendMessage("OnButtonClick", spear.FuncButton.gameObject);
        // With EquipRentTimes set to 3 on the activity record, the next rent click is refused with
        // a hint.
        Record.Find("PlayerActivityRecord").Property.Set("EquipRentTimes", 3);
        Answered();
        s.Build.SendMessage("OnItemClicked", s.Build.SubIcons[1].gameObject);
        Assert.True(Hinted(login, "租用次数不足"));
        s.Rent.SendMessage("OnOK", s.Rent.btnOK.gameObject);
        // Ticking the universal toggle covers the missing piece, which hides the missing label and
        // enables OK; the forge then uses the universal piece up.
        s.Build.SendMessage("OnUseUniversal", s.Build.Checker.gameObject);
        Assert.False(s.Build.lbMissed[1].gameObject.activeSelf);
        Assert.True(s.Build.btnOK.collider.enabled);
        s.Build.SendMessage("OnBuild", s.Build.btnOK.gameObject);
        LoginScene.Until(() => Mine("Spear") != null);
        Assert.Equal(0, Count("UniversalPiece"));
        // Type tab 1 switches the shared grid to a list in which Plate appears.
        s.Ed.SendMessage("OnTypeSwitched", s.Ed.TypeTabButtons[1].gameObject);
        EquipmentItem plate = Item(s.Ed.GridSelector, "Plate");
        plate.SendMessage("OnButtonClick", plate.FuncButton.gameObject);
        // A player level of 4 is refused and 5 is accepted, so the plate recipe's threshold here
        // is 5.
        Player(Record).Set("Level", 4);
        Answered();
        s.Build.SendMessage("OnBuild", s.Build.btnOK.gameObject);
        Assert.True(Hinted(login, "玩家等级不足"));
        Player(Record).Set("Level", 5);
        Answered();
        // ErrorsOf collects what is reported while the forge runs, and the check is that none of
        // it mentions an exception.
        string errors = Game.ErrorsOf(() =>
        {
            s.Build.SendMessage("OnBuild", s.Build.btnOK.gameObject);
            LoginScene.Until(() => Mine("Plate") != null);
        });
        Assert.DoesNotContain("Exception", errors);
        // Forging the plate consumes its last piece.
        Assert.Null(Mine("PlatePiece1"));
    }
}
