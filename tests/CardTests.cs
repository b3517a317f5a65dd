/*
 * Drives the card screens end to end under xUnit. Each test logs knight01 in and builds one
 * scene's widgets by hand as bare GameObjects, wiring them field by field. It then sends the
 * messages a click would send and waits with Until or Host.Frames for the replies to reach the
 * labels. The builders keep objects inactive while wiring and activate them last, so the added
 * components' Awake and OnEnable run only after their fields are set. Assertions read the widgets,
 * the client's player (Me and MyInfo) and Core.Instance.Players.Record, which some tests also
 * change beforehand so that a request is refused.
 */
using System;
using System.Collections.Generic;
using EvdeRo;
using EvdeRo.Native;
using UnityEngine;
using Xunit;

// The card jobs (draw, bag, upgrade, evolve, team, skill refresh, market), each from its entry through the game's
// classes, the core and the server stand-in, back through the listener on a later run() into the widgets.
// knight01 holds (Config "Players"): Knight 10 (leader, pos 0), Footman 10 (pos 1), Footman 3, Scout, Apprentice,
// Mage 5, Ranger, Paladin, Ogre (a monster card), Dummy; 5000 coin, 300 gold, 50 friend points.
public class CardTests
{
    /// <summary>
    /// These three properties go through Core.Instance on every access rather than caching, so
    /// after the second LogIn in the MySales test they already refer to the newly logged-in player.
    /// </summary>
    static EvdeRo.Native.Server Server { get { return EvdeRo.Native.Core.Instance.Server; } }
    static EvdeRo.Native.Entity Me { get { return EvdeRo.Native.Core.Instance.Players.Mine; } }
    /// <summary>
    /// The player's values as CardRules reads them from the client entity; the tests read Gold,
    /// Coin and FriendlyBean here, and one test writes Coin directly.
    /// </summary>
    static Values MyInfo { get { return CardRules.Player(Me); } }

    /// <summary>
    /// Connects, logs knight01 into MainCity, then adds UISound and CardSound objects at the scene
    /// root before any card scene is built.
    /// </summary>
    static LoginScene LogIn()
    {
        LoginScene s = LoginScene.Connected();
        s.LogIn("knight01", "secret01", "MainCity");
        Add<UISound>("UISound", null);
        Add<CardSound>("CardSound", null);
        return s;
    }

    /// <summary>
    /// Creates a named object, sets its active state before parenting, and returns a T on it.
    /// GetComponent comes first so a type every object already has, such as Transform, is returned
    /// instead of added; Add&lt;Transform&gt; therefore just makes an empty child.
    /// </summary>
    static T Add<T>(string name, GameObject parent, bool active = true) where T : Component
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        if (parent != null) go.transform.parent = parent.transform;
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    /// <summary>A card face as the scenes' card prefabs hold it: front, frame, title, level, tip, checker, click message.</summary>
    static CardBagItem Card(string name, GameObject parent, bool active = true)
    {
        // The card object is inactive while its six child widgets are attached, so CardBagItem
        // starts up with all of them set; passing active false leaves the card hidden for the code
        // under test to show.
        GameObject go = new GameObject(name);
        go.SetActive(false);
        if (parent != null) go.transform.parent = parent.transform;
        go.AddComponent<UIButtonMessage>();
        CardBagItem c = go.AddComponent<CardBagItem>();
        c.cardFront = Add<UISprite>("Front", go);
        c.cardFrameTop = Add<UISprite>("Frame", go);
        c.cardTitle = Add<UILabel>("Title", go);
        c.lvlName = Add<UILabel>("Level", go);
        c.Tip = Add<UILabel>("Tip", go);
        c.Checker = Add<UISprite>("Checker", go);
        go.SetActive(active);
        return c;
    }

    /// <summary>A grid of cards whose clicks go to the listener.</summary>
    static CardBag Grid(GameObject parent, GameObject listener)
    {
        // Inactive until the template and listener are set, then activated so CardBag starts with
        // both.
        GameObject go = new GameObject("Grid");
        go.SetActive(false);
        go.transform.parent = parent.transform;
        go.AddComponent<UIGrid>();
        CardBag bag = go.AddComponent<CardBag>();
        // The template sits under an inactive Prefabs child. GetComponentsInChildren, as Item and
        // ItemWhere call it, skips inactive objects, so the template is never returned as a listed
        // card.
        bag.CardTemplate = Card("CardItem", Add<Transform>("Prefabs", go, false).gameObject).gameObject;
        // The bag passes its own panel here so the CardBagController receives the clicks, while
        // the select panels pass null.
        bag.CardSelectedListener = listener;
        go.SetActive(true);
        return bag;
    }

    static CardInfoFloatPanel InfoPanel(GameObject parent)
    {
        // The details panel starts inactive; the Bag test reads its Title, Numbers1 and Numbers2
        // after a card click, and the market wires it as its card info.
        CardInfoFloatPanel p = Add<CardInfoFloatPanel>("CardInfo", parent, false);
        p.CardRender = Card("Card", p.gameObject);
        p.Title = Add<UILabel>("Title", p.gameObject);
        p.Upgradable = Add<UILabel>("Upgradable", p.gameObject);
        p.Numbers1 = Add<UILabel>("Numbers1", p.gameObject);
        p.Numbers2 = Add<UILabel>("Numbers2", p.gameObject);
        p.Skills = Add<UILabel>("Skills", p.gameObject);
        p.Description1 = Add<UILabel>("Description1", p.gameObject);
        p.Description2 = Add<UILabel>("Description2", p.gameObject);
        p.Description3 = Add<UILabel>("Description3", p.gameObject);
        p.Description4 = Add<UILabel>("Description4", p.gameObject);
        p.Desc = Add<UILabel>("Desc", p.gameObject);
        return p;
    }

    /// <summary>A tab button: its sprite shows the tab selected or not.</summary>
    static UIButton TabButton(string name, GameObject parent)
    {
        // The UISprite is added first and the UIButton goes on the same object, matching the
        // summary's sprite-per-tab layout.
        return Add<UISprite>(name, parent).gameObject.AddComponent<UIButton>();
    }

    /// <summary>
    /// All waiting goes through LoginScene.Until, so every test polls the same way.
    /// </summary>
    static void Until(Func<bool> done) { LoginScene.Until(done); }

    /// <summary>
    /// Returns the first active card whose entity's define name matches, or null. With duplicate
    /// defines, such as the two Footman cards, which one comes back depends on child order, so
    /// tests that need a particular copy use ItemWhere.
    /// </summary>
    static GameObject Item(CardBag bag, string define)
    {
        foreach (CardBagItem c in bag.GetComponentsInChildren<CardBagItem>())
            if (c.m_CardEntity != null && c.m_CardEntity.getDefine().getName() == define) return c.gameObject;
        return null;
    }

    /// <summary>
    /// Counts the client's cards of one define; it is 0 once every copy has been sold, used as
    /// stuff or evolved.
    /// </summary>
    static int Count(string define) { return Me.Cards.Entities.FindAll(e => e.Define.Name == define).Count; }

    /// <summary>
    /// The Bag scene: the tab controller (Card and Sell tabs over one panel), its card and coin labels, the bag
    /// panel's controller with its grid, sale panel, labels and the card details panel.
    /// </summary>
    class BagScene
    {
        public CardBagTabController Tab;
        public CardBagController Ctrl;
        public CardBag Grid;
        public CardInfoFloatPanel Info;

        /// <summary>
        /// TabPanels lists the same panel for both the Card and Sell tabs. Switching to Sell
        /// therefore keeps the same grid and controller, which the Bag test relies on when it waits
        /// for SaleMode and then counts visible cards.
        /// </summary>
        public static BagScene Open(string param)
        {
            // Set before the root activates so the tab controller finds it when it starts; the
            // Upgrade tests show "0" opening the Upgrade tab and "1" opening Evolution.
            LevelLoading.m_LoadParam = param;
            BagScene b = new BagScene();
            GameObject root = new GameObject("Bag");
            root.SetActive(false);
            b.Tab = root.AddComponent<CardBagTabController>();
            b.Tab.TabButtons = new[] { TabButton("BtnCard", root), TabButton("BtnSell", root) };
            b.Tab.lbCards = Add<UILabel>("Cards", root);
            b.Tab.lbMoney = Add<UILabel>("Money", root);
            GameObject panel = new GameObject("Panel");
            // The panel is wired while inactive and parked under a Panels child, apart from the
            // tab buttons and labels.
            panel.SetActive(false);
            panel.transform.parent = Add<Transform>("Panels", root).transform;
            b.Ctrl = panel.AddComponent<CardBagController>();
            b.Ctrl.confirmSalePanel = Add<Transform>("SalePanel", panel).gameObject;
            b.Ctrl.lbCount = Add<UILabel>("Count", panel);
            b.Ctrl.lbMoney = Add<UILabel>("Money", panel);
            // The details panel hangs off the root, not the panel, yet the bag controller holds it
            // as pnlCardInfo.
            b.Ctrl.pnlCardInfo = b.Info = InfoPanel(root);
            b.Grid = b.Ctrl.itemsGrid = Grid(panel, panel);
            b.Tab.TabPanels = new[] { panel, panel };
            // The panel is set active first, but it only wakes when the root activates on the next
            // line, so the whole scene starts in one step.
            panel.SetActive(true);
            root.SetActive(true);
            return b;
        }
    }

    /// <summary>
    /// Each named clip is an empty AnimationClip 0.5 s long, so code that plays a clip by name
    /// finds it and the clip ends after half a second.
    /// </summary>
    static Animation Anim(GameObject go, params string[] clips)
    {
        Animation a = go.AddComponent<Animation>();
        foreach (string name in clips)
        {
            AnimationClip c = new AnimationClip();
            c.name = name;
            c.length = 0.5f;
            a.AddClip(c, name);
        }
        return a;
    }

    /// <summary>
    /// Creates a root-level dialog component with an inactive child named Dialog, which the wire
    /// callback stores in the component's fields. The component then activates while the Dialog
    /// child stays hidden, so a test can wait on the child's activeSelf to see the dialog shown.
    /// </summary>
    static T Persistent<T>(string name, Action<T, GameObject> wire) where T : Component
    {
        T d = Add<T>(name, null, false);
        wire(d, Add<Transform>("Dialog", d.gameObject, false).gameObject);
        d.gameObject.SetActive(true);
        return d;
    }

    /// <summary>
    /// The door scene: the slot panel (prices, the timed activity, the draw buttons), the camera whose door
    /// animation ends in the one or ten cards result, each card flying out (its own animation) before it shows, and
    /// the pay and bag-full dialogs.
    /// </summary>
    class DoorScene
    {
        public SlotUI Slot;
        public CameraAnimationEvent Camera;
        public SlotResultUI One;
        public SlotResultTenUI Ten;
        public GameObject PayDialog, FullDialog;

        /// <summary>
        /// The pay and bag-full dialogs are made at the root, outside Door, before the door scene
        /// itself. The camera and slot panel point at each other, and both result panels start
        /// inactive under Door with their fly-out objects.
        /// </summary>
        public static DoorScene Open()
        {
            DoorScene d = new DoorScene();
            Persistent<DialogPayMoney>("DialogPayMoney", (p, g) => { p.m_Dialog = d.PayDialog = g; });
            Persistent<DialogCardBagFull>("DialogCardBagFull", (p, g) => { p.m_Dialog = d.FullDialog = g; });
            GameObject root = new GameObject("Door");
            root.SetActive(false);
            d.Slot = Add<SlotUI>("Slots", root);
            d.Camera = Add<CameraAnimationEvent>("Camera", root);
            // The camera gets Door and DoorBack clips, each ending after the 0.5 s that Anim gives
            // it.
            d.Camera.m_CarmeraAni = Anim(d.Camera.gameObject, "Door", "DoorBack");
            d.Camera.m_SlotUI = d.Slot;
            // Reuses a UIPanel already on the slot object if there is one, or adds it, so the
            // camera and slot UI share one panel.
            d.Camera.m_pnlSlots = d.Slot.GetComponent<UIPanel>() ?? d.Slot.gameObject.AddComponent<UIPanel>();
            d.Slot.m_SlotCameraAnimationEvent = d.Camera;
            d.Slot.m_SlotParticle = d.Slot.gameObject.AddComponent<ParticleSystem>();
            // Each label is set by reflection from this list of field names. A name that SlotUI
            // lacks makes GetField return null and the SetValue call throw, so the strings must
            // match the field names exactly, spelling included.
            foreach (string l in new[] { "m_RestTime", "m_ActivityInfo", "m_CoseFriendlyPoint", "m_CoseFriendlyPointTen", "m_CostGold", "m_CostGoldTen",
                "m_ActivityName", "m_labNextTimePercent", "m_CostTime", "m_CostTimeTen" })
                typeof(SlotUI).GetField(l).SetValue(d.Slot, Add<UILabel>(l, d.Slot.gameObject));
            d.Slot.m_btnTimedSlot = Add<UIButton>("BtnTime", d.Slot.gameObject);
            d.Slot.m_btnTimedSlotTen = Add<UIButton>("BtnTimeTen", d.Slot.gameObject);

            // The one-card result starts inactive, and its card starts inactive too; the Draw
            // tests wait for that card's activeSelf to know a drawn card is shown.
            d.One = d.Camera.m_SlotResultUI = Add<SlotResultUI>("Result", root, false);
            d.One.m_CardInfo = Card("Card", d.One.gameObject, false);
            CardFlyOut one = FlyOut<CardFlyOut>(d.One.gameObject);
            one.m_CBI = d.One.m_CardInfo;
            d.One.m_FlyCard = one.gameObject;
            d.Ten = d.Camera.m_SlotResultTenUI = Add<SlotResultTenUI>("ResultTen", root, false);
            // Ten card faces, one per drawn card, all hidden until the result shows them.
            d.Ten.m_Cards = new CardBagItem[10];
            for (int i = 0; i < 10; i++) d.Ten.m_Cards[i] = Card("Card" + i, d.Ten.gameObject, false);
            CardFlyOUtTen ten = FlyOut<CardFlyOUtTen>(d.Ten.gameObject);
            ten.m_CBIs = d.Ten.m_Cards;
            d.Ten.m_FlyCard = ten.gameObject;
            root.SetActive(true);
            return d;
        }

        /// <summary>
        /// Both fly-out types have public fields named m_CarmeraAni and CameraFlyOutAniName, so
        /// reflection lets one helper wire either. The FlyOut clip is also made the Animation's
        /// default clip.
        /// </summary>
        static T FlyOut<T>(GameObject parent) where T : MonoBehaviour
        {
            T f = Add<T>("FlyCard", parent, false);
            Animation a = Anim(f.gameObject, "FlyOut");
            a.clip = a["FlyOut"].clip;
            typeof(T).GetField("m_CarmeraAni").SetValue(f, a);
            typeof(T).GetField("CameraFlyOutAniName").SetValue(f, "FlyOut");
            return f;
        }

        /// <summary>
        /// Collects the names of the result cards that are active and hold an entity; the Draw test
        /// waits until this reaches 10.
        /// </summary>
        public List<string> TenCards()
        {
            List<string> r = new List<string>();
            foreach (CardBagItem c in Ten.m_Cards) if (c.gameObject.activeSelf && c.m_CardEntity != null) r.Add(c.m_CardEntity.getName());
            return r;
        }
    }

    [Fact]
    public void Draw_ShowsThePrices_DrawsOneThenTenForGold_ThenAsksForGoldWhenItRunsOut()
    {
        LoginScene s = LogIn();
        DoorScene d = DoorScene.Open();
        // Waits for both the one-draw gold price and the waiting overlay to clear, so the prices
        // and activity labels below are already filled.
        Until(() => d.Slot.m_CostGold.text == "30" && !s.Waiting.activeSelf);
        Assert.Equal("270", d.Slot.m_CostGoldTen.text);
        Assert.Equal("20", d.Slot.m_CoseFriendlyPoint.text);
        Assert.Equal("Hero Gate", d.Slot.m_ActivityName.text);
        Assert.Equal("20", d.Slot.m_labNextTimePercent.text);
        Assert.Contains("Paladin", d.Slot.m_ActivityInfo.text);
        Assert.True(d.Slot.m_btnTimedSlot.isEnabled);

        // One gold draw: the gold falls from 300 to 270 and the bag from 10 to 11.
        d.Slot.SendMessage("OnClickGoldOne");
        Until(() => d.One.m_CardInfo.gameObject.activeSelf);
        IEntity card = d.One.m_CardInfo.m_CardEntity;
        Assert.NotNull(Me.Cards.Find(card.getName()));
        // The drawn card's define must be listed under Cards in the server's gold slot config.
        Assert.True(Server.SlotConfig(EvdeRo.Native.Slot.Gold).Sub("Cards").Get(card.getDefine().getName()) != null);
        Assert.Equal(11, Me.Cards.Entities.Count);
        Assert.Equal(270, MyInfo.Int("Gold"));

        // A ten draw from the result screen, at the 270 shown as its price: gold goes 270 to 0 and
        // the bag 11 to 21.
        d.Camera.SendMessage("OnClickTenAgain");
        Until(() => d.TenCards().Count == 10);
        Assert.True(d.TenCards().TrueForAll(n => Me.Cards.Find(n) != null));
        Assert.Equal(21, Me.Cards.Entities.Count);
        Assert.Equal(0, MyInfo.Int("Gold"));

        // With 0 gold, one more draw opens the pay dialog instead, and the bag stays at 21.
        d.Camera.SendMessage("OnClickOneAgain");
        Until(() => d.PayDialog.activeSelf);
        Assert.Equal(21, Me.Cards.Entities.Count);
        // The test ends only once the slot panel is back and nothing is pending.
        Until(() => d.Slot.gameObject.activeSelf && !s.Waiting.activeSelf);
    }

    /// <summary>
    /// Turns each card's IEntity into a native Entity through its C pointer, so the predicate can
    /// read Define and the CardRules info such as Level; this picks one copy among cards of the
    /// same define.
    /// </summary>
    static GameObject ItemWhere(CardBag bag, Func<EvdeRo.Native.Entity, bool> match)
    {
        foreach (CardBagItem c in bag.GetComponentsInChildren<CardBagItem>())
            if (c.m_CardEntity != null && match(Ptr.To<EvdeRo.Native.Entity>(IEntity.getCPtr(c.m_CardEntity)))) return c.gameObject;
        return null;
    }

    /// <summary>A card select panel: its first child holds the grid; mask, no-card text and OK button.</summary>
    static CardSelectController Select(GameObject parent)
    {
        // Built inactive and activated once the grid and the Mask, NoCard and OK objects are set;
        // the grid sits under an inactive Panel child with no listener.
        CardSelectController c = Add<CardSelectController>("Select", parent, false);
        GameObject panel = Add<Transform>("Panel", c.gameObject, false).gameObject;
        c.Mask = Add<Transform>("Mask", c.gameObject).gameObject;
        c.NoCardText = Add<Transform>("NoCard", c.gameObject).gameObject;
        c.ButtonOK = Add<Transform>("OK", c.gameObject).gameObject;
        c.ItemGrid = Grid(panel, null);
        c.gameObject.SetActive(true);
        return c;
    }

    static NewCardResult Result(GameObject parent)
    {
        // The result starts inactive, and both upgrade tests wait for it to become active as the
        // sign that the reply arrived.
        NewCardResult r = Add<NewCardResult>("Result", parent, false);
        r.lbValue = Add<UILabel>("Value", r.gameObject);
        r.lbLevel = Add<UILabel>("Level", r.gameObject);
        r.lbNeedExp = Add<UILabel>("NeedExp", r.gameObject);
        r.spriteExp = Add<UISprite>("Exp", r.gameObject);
        r.Card = Card("Card", r.gameObject);
        return r;
    }

    /// <summary>
    /// Slots are full card faces that can show an entity, while Marks are empty objects; the towers
    /// and the team use both in equal numbers.
    /// </summary>
    static GameObject[] Slots(string name, GameObject parent, int n)
    {
        GameObject[] r = new GameObject[n];
        for (int i = 0; i < n; i++) r[i] = Card(name + i, parent).gameObject;
        return r;
    }

    static GameObject[] Marks(string name, GameObject parent, int n)
    {
        GameObject[] r = new GameObject[n];
        for (int i = 0; i < n; i++) r[i] = Add<Transform>(name + i, parent).gameObject;
        return r;
    }

    /// <summary>The Upgrade scene: the upgrade and evolve tabs, each panel with its tower of cards, labels, card select panel and result.</summary>
    class UpgradeScene
    {
        public CardBagTabController Tab;
        public CardUpgradeController Up;
        public CardEvolveController Evolve;
        public NewCardResult Result;

        /// <summary>
        /// Builds the Upgrade scene with one NewCardResult shared by the upgrade and evolve panels.
        /// TabPanels follows the order of TabButtons: upgrade first, evolve second.
        /// </summary>
        public static UpgradeScene Open(string param)
        {
            LevelLoading.m_LoadParam = param;
            UpgradeScene u = new UpgradeScene();
            GameObject root = new GameObject("Upgrade");
            root.SetActive(false);
            u.Tab = root.AddComponent<CardBagTabController>();
            u.Tab.UIMode = 2;
            u.Tab.DefaultTab = CardBagTabName.Upgrade;
            u.Tab.TabButtons = new[] { TabButton("BtnUpgrade", root), TabButton("BtnEvolve", root) };
            u.Tab.UICamera3D = Add<Transform>("Camera3D", root).gameObject;
            u.Tab.Tab3DPanels = new[] { Add<Transform>("Panel3D", root).gameObject };
            GameObject panels = Add<Transform>("Panels", root).gameObject;
            u.Result = CardTests.Result(root);

            u.Up = Add<CardUpgradeController>("UpgradePanel", panels, false);
            GameObject g = u.Up.gameObject;
            u.Up.AnimCtrl = g.AddComponent<CardsAnimationScript>();
            // The animation script is added disabled, so Unity calls none of its Update methods
            // during the tests.
            u.Up.AnimCtrl.enabled = false;
            u.Up.CardSelect = Select(g);
            u.Up.UpgradeResult = u.Result;
            u.Up.mainCardInTower = Card("Main", g).gameObject;
            u.Up.mainCardAddDirective = Add<Transform>("MainAdd", g).gameObject;
            // The upgrade tower has six stuff slots, each with its own add mark; the evolve tower
            // below has four slots and a single add mark.
            u.Up.subCardsInTower = Slots("Sub", g, 6);
            u.Up.addDirectives = Marks("SubAdd", g, 6);
            u.Up.lbLvl = Add<UILabel>("Lvl", g);
            u.Up.lbNeedExp = Add<UILabel>("NeedExp", g);
            u.Up.lbCostMoney = Add<UILabel>("CostMoney", g);
            u.Up.lbCardCound = Add<UILabel>("CardCount", g);
            u.Up.lbGotExp = Add<UILabel>("GotExp", g);
            u.Up.btnUpgrade = Add<UIButton>("BtnUpgrade", g);
            u.Up.spriteExp = Add<UISprite>("Exp", g);

            u.Evolve = Add<CardEvolveController>("EvolvePanel", panels, false);
            g = u.Evolve.gameObject;
            u.Evolve.CardSelect = Select(g);
            u.Evolve.UpgradeResult = u.Result;
            u.Evolve.mainCardInTower = Card("Main", g).gameObject;
            u.Evolve.subCardsInTower = Slots("Sub", g, 4);
            u.Evolve.evolvedCard = Card("Evolved", g).gameObject;
            u.Evolve.addDirective = Add<Transform>("Add", g).gameObject;
            u.Evolve.lbText1 = Add<UILabel>("Text1", g);
            u.Evolve.lbText2 = Add<UILabel>("Text2", g);
            u.Evolve.lbCard = Add<UILabel>("Card", g);
            u.Evolve.lbPreview = Add<UILabel>("Preview", g);
            u.Evolve.btnEvolve = Add<UIButton>("BtnEvolve", g);

            u.Tab.TabPanels = new[] { u.Up.gameObject, u.Evolve.gameObject };
            root.SetActive(true);
            return u;
        }
    }

    [Fact]
    public void Upgrade_MainCardAndAutoSelectedStuff_PreviewThenUpgrade_TheStuffLeavesTheBag()
    {
        LoginScene s = LogIn();
        UpgradeScene u = UpgradeScene.Open("0");
        Until(() => u.Tab.selected == CardBagTabName.Upgrade);
        // A few frames let the tab finish opening before the main card slot is clicked.
        Host.Frames(10);
        u.Up.SendMessage("OnMainCardItemClicked", u.Up.mainCardInTower);
        Until(() => Item(u.Up.CardSelect.ItemGrid, "Mage") != null);
        Item(u.Up.CardSelect.ItemGrid, "Mage").SendMessage("OnClick");
        Assert.Equal("5", u.Up.lbLvl.text);

        // Footman 3 (200 exp), Scout, Apprentice (50 each), Ogre (150) and Dummy (200): 650 exp for 5 x 50 coin.
        u.Up.SendMessage("OnUpgradeAutoSelect", u.Up.gameObject);
        // The auto-selected stuff is five cards at 50 coin each, so 5 x 50 gives the 250 cost
        // below.
        Assert.Equal("5", u.Up.lbCardCound.text);
        Assert.Equal("650", u.Up.lbGotExp.text);
        Assert.Equal("250", u.Up.lbCostMoney.text);
        // The label shows 5250 less 1150, where 1150 is the Mage's 500 exp plus the 650 gained.
        Assert.Equal((5250 - 1150).ToString(), u.Up.lbNeedExp.text);
        Assert.True(u.Up.btnUpgrade.isEnabled);

        u.Up.SendMessage("OnUpgradeConfirmClicked", u.Up.gameObject);
        Until(() => u.Result.gameObject.activeSelf);
        // 500 + 650 exp reaches level 7 (1050) of CardLevelTable.
        Assert.Equal("7", u.Result.lbLevel.text);
        Assert.Equal(7, CardRules.Info(Me.Cards.Entities.Find(e => e.Define.Name == "Mage")).Int("Level"));
        // 10 cards less the 5 used as stuff leaves 5, and the coin goes from 5000 to 4750 after
        // the 250 cost.
        Assert.Equal(5, Me.Cards.Entities.Count);
        Assert.Equal(0, Count("Ogre") + Count("Dummy") + Count("Scout"));
        Assert.Equal(4750, MyInfo.Int("Coin"));
        FightCard mage = FightCard.Of("Mage", 7, 0);
        // The result's value label shows the new attack of a level 7 Mage in green.
        Until(() => u.Result.lbValue.text.Contains("[00ff00]" + mage.Attack + "[-]"));
    }

    [Fact]
    public void Evolve_AFullLevelCardWithItsStuff_BecomesTheEvolvedCardInItsPlace()
    {
        LoginScene s = LogIn();
        // "1" opens the Evolution tab.
        UpgradeScene u = UpgradeScene.Open("1");
        Until(() => u.Tab.selected == CardBagTabName.Evolution);
        u.Evolve.SendMessage("OnEvolveCardItemClicked", u.Evolve.mainCardInTower);
        Until(() => Item(u.Evolve.CardSelect.ItemGrid, "Footman") != null);
        // ItemWhere picks the level 10 Footman; Item could return the level 3 copy instead.
        ItemWhere(u.Evolve.CardSelect.ItemGrid, e => e.Define.Name == "Footman" && CardRules.Info(e).Int("Level") == 10).SendMessage("OnClick");
        // Footman 10 becomes Knight 10; its stuff, the other Footman, fills the first stuff slot.
        FightCard knight = FightCard.Of("Knight", 10, 0);
        // The preview lines are level out of max, HP, attack and the last value 4.
        Assert.Equal("10/15\n" + knight.HP + "\n" + knight.Attack + "\n4", u.Evolve.lbPreview.text);
        // The stuff slot holds the other Footman, at level 3.
        Assert.Equal(3, u.Evolve.subCardsInTower[0].GetComponent<CardBagItem>().m_CardEntity.findCtrler("CardBaseInfo").getProperty().getInt("Level"));
        Assert.Equal("Knight", u.Evolve.evolvedCard.GetComponent<CardBagItem>().CardName);
        Assert.True(u.Evolve.btnEvolve.isEnabled);

        u.Evolve.SendMessage("OnEvolveConfirmClicked", u.Evolve.gameObject);
        Until(() => u.Result.gameObject.activeSelf);
        Assert.Equal("10", u.Result.lbLevel.text);
        Assert.Equal("Knight", u.Result.Card.CardName);
        // Both Footman cards are gone, the main one turned into a Knight and the stuff used up.
        Assert.Equal(0, Count("Footman"));
        // The evolved Knight keeps FightPos 1, the slot its Footman held.
        EvdeRo.Native.Entity evolved = Me.Cards.Entities.Find(e => e.Define.Name == "Knight" && CardRules.Info(e).Int("FightPos") == 1);
        Assert.Equal(10, CardRules.Info(evolved).Int("Level"));
        // The evolve took 500 coin, from 5000 to 4500.
        Assert.Equal(4500, MyInfo.Int("Coin"));
    }

    /// <summary>The Equipment scene on its team tab: the five fight slots, cost and combat labels, card select panel; the equipment tab.</summary>
    class TeamScene
    {
        public CardBagTabController Tab;
        public FightPosController Team;
        public btnPop Pop;

        /// <summary>
        /// Opens the Equipment scene on its team tab: load param "0", UIMode 1 and FightPos as the
        /// default tab. The equipment panel comes second in TabPanels, and the pop button folds the
        /// fight and card panels with their clips.
        /// </summary>
        public static TeamScene Open()
        {
            LevelLoading.m_LoadParam = "0";
            TeamScene t = new TeamScene();
            GameObject root = new GameObject("Equipment");
            root.SetActive(false);
            t.Tab = root.AddComponent<CardBagTabController>();
            t.Tab.UIMode = 1;
            t.Tab.DefaultTab = CardBagTabName.FightPos;
            t.Tab.TabButtons = new[] { TabButton("BtnTeam", root), TabButton("BtnEquip", root) };
            GameObject panels = Add<Transform>("Panels", root).gameObject;
            t.Team = Add<FightPosController>("TeamPanel", panels, false);
            GameObject g = t.Team.gameObject;
            t.Team.FightCards = Slots("Slot", g, 5);
            t.Team.AddInstructs = Marks("Add", g, 5);
            t.Team.lbCost = Add<UILabel>("Cost", g);
            t.Team.lbCombat = Add<UILabel>("Combat", g);
            t.Team.CardSelect = Select(g);
            EquipmentController equip = Add<EquipmentController>("EquipPanel", panels, false);
            equip.SelectorPanel = Add<EquipmentSelector>("Selector", equip.gameObject, false);
            t.Tab.TabPanels = new[] { g, equip.gameObject };

            t.Pop = Add<btnPop>("BtnPop", root);
            Anim(t.Pop.gameObject, "btnPOP");
            t.Pop.m_pnlFight = Add<UIPanel>("FightPanel", root);
            Anim(t.Pop.m_pnlFight.gameObject, "ExpainFightPanel");
            t.Pop.m_pnlCard = Add<UIPanel>("CardPanel", root);
            Anim(t.Pop.m_pnlCard.gameObject, "ExpainCard");
            root.SetActive(true);
            return t;
        }

        /// <summary>
        /// Define name of the card in fight slot i, or "" when the slot is empty.
        /// </summary>
        public string Slot(int i)
        {
            IEntity e = Team.FightCards[i].GetComponent<CardBagItem>().m_CardEntity;
            return e == null ? "" : e.getDefine().getName();
        }
    }

    [Fact]
    public void Team_AddsCardsWithinTheCost_SubmitsTheTeam_ThenGoesToTheEquipment()
    {
        LoginScene s = LogIn();
        TeamScene t = TeamScene.Open();
        Until(() => t.Slot(0) == "Knight" && t.Slot(1) == "Footman");
        // The leader Knight and the Footman use 6 of the 18 cost.
        Assert.Equal("6/18", t.Team.lbCost.text);

        t.Team.SendMessage("OnSubCardItemClicked", t.Team.FightCards[2]);
        // Thirty frames let the select grid fill before its cards are clicked.
        Host.Frames(30);
        CardBag grid = t.Team.CardSelect.ItemGrid;
        Item(grid, "Paladin").SendMessage("OnClick");
        Item(grid, "Ogre").SendMessage("OnClick");
        Assert.Equal("Paladin", t.Slot(2));
        Assert.Equal("Ogre", t.Slot(3));
        // Paladin and Ogre together add 12, taking the cost from 6 to 18.
        Assert.Equal("18/18", t.Team.lbCost.text);
        // With no cost left, Mage (cost 4) cannot be picked.
        Item(grid, "Mage").SendMessage("OnClick");
        Assert.Equal("", t.Slot(4));

        t.Team.CardSelect.SendMessage("OnConfirmClicked", t.Team.CardSelect.ButtonOK);
        Until(() => s.HintText == "队伍信息已保存");
        EvdeRo.Native.Entity record = EvdeRo.Native.Core.Instance.Players.Record;
        // The server's record now puts the Ogre at FightPos 3, and the client's fight bag holds 4
        // cards.
        Assert.Equal(3, CardRules.Info(record.Cards.Entities.Find(e => e.Define.Name == "Ogre")).Int("FightPos"));
        Assert.Equal(4, EvdeRoCore.getMyFightCardBag().getFightCount());

        t.Pop.SendMessage("OnClick");
        // Clicking pop plays the fold clips; the test waits until the card panel is hidden.
        Until(() => !t.Pop.m_pnlCard.gameObject.activeSelf);
        t.Tab.SendMessage("OnGotoEquipment", t.Tab.gameObject);
        Host.Frame();
        // Going to equipment loads EquipmentEditor and keeps "0" as the load parameter.
        Assert.Equal("EquipmentEditor", Application.loadedLevelName);
        Assert.Equal("0", LevelLoading.m_LoadParam);
    }

    /// <summary>The skill refresh panel of the main city, with its card select panel.</summary>
    static AutoSkillRefresh RefreshPanel()
    {
        // Built inactive and activated only after the labels, buttons, colours, percentages and
        // select controller are set; the panel and its select controller hold references to each
        // other.
        GameObject root = Add<Transform>("AutoSkillRefresh", null, false).gameObject;
        AutoSkillRefresh r = root.AddComponent<AutoSkillRefresh>();
        r.m_HintGiveupSkill = "Give up the new skill?";
        r.m_HintSelectCard = Add<Transform>("HintSelect", root).gameObject;
        // Labels set by reflection from field names, so each string must match an AutoSkillRefresh
        // field exactly or GetField returns null and the call throws.
        foreach (string l in new[] { "m_labCurSkillName", "m_labNewSkillName", "m_labPrice", "m_labRestTimes", "m_labCurSkillDescription", "m_labNewSkillDescription" })
            typeof(AutoSkillRefresh).GetField(l).SetValue(r, Add<UILabel>(l, root));
        r.m_btnRefresh = Add<UIButton>("BtnRefresh", root);
        r.m_btnReplace = Add<UIButton>("BtnReplace", root);
        r.m_CBI = Card("Card", root);
        // Three colours and three percentage values, set side by side.
        r.m_SkillColor = new[] { new Color(0, 1, 0, 1), new Color(0, 0, 1, 1), new Color(1, 0, 1, 1) };
        r.m_PrecentValue = new[] { 10, 30, 60 };
        r.m_FlashInterval = 0.5f;
        SkillRefreshSelectCtrler select = Add<SkillRefreshSelectCtrler>("Select", root);
        select.NoCardText = Add<Transform>("NoCard", select.gameObject).gameObject;
        select.ItemGrid = Grid(Add<Transform>("Panel", select.gameObject, false).gameObject, null);
        select.m_RfresherUI = r;
        r.m_CardSelectController = select;
        root.SetActive(true);
        return r;
    }

    [Fact]
    public void SkillRefresh_PicksACard_DrawsANewAutoSkillForGold_ThenReplacesTheOldOne()
    {
        LoginScene s = LogIn();
        AutoSkillRefresh r = RefreshPanel();
        Host.Frame();
        // Clicking the target card opens the select grid, which is given twenty frames to fill.
        r.SendMessage("OnTargetCardClicked", r.m_CBI.gameObject);
        Host.Frames(20);
        Item(r.m_CardSelectController.ItemGrid, "Paladin").SendMessage("OnClick");
        Assert.Equal("Bulwark", r.m_labCurSkillName.text);
        // For the Paladin, each refresh costs 10 gold, with 5 refreshes left.
        Assert.Equal("10", r.m_labPrice.text);
        Assert.Equal("5", r.m_labRestTimes.text);

        r.SendMessage("OnClickRefresh");
        Until(() => s.HintText == "Done.");
        // The newly drawn skill, read straight from the core's refresher, must differ from the
        // card's current one.
        string drawn = EvdeRoCore.getCore().getAutoSkillRefresher().getNewAutoSkill();
        Assert.NotEqual("Bulwark", drawn);
        Assert.Equal(EvdeRoCore.getCore().getSkillConfigManager().getAutoSkillLibrary().getStrContainer(drawn).getString("Name"), r.m_labNewSkillName.text);
        Assert.Equal("4", r.m_labRestTimes.text);
        // One refresh: 5 left drops to 4 and gold from 300 to 290.
        Assert.Equal(290, MyInfo.Int("Gold"));

        r.SendMessage("OnClickReplace");
        Until(() => r.m_labCurSkillName.text != "Bulwark");
        // After the replace the new-skill label is cleared, and the record's Paladin holds the
        // drawn skill.
        Assert.Equal("", r.m_labNewSkillName.text);
        Assert.Equal(drawn, CardRules.Info(EvdeRo.Native.Core.Instance.Players.Record.Cards.Entities.Find(e => e.Define.Name == "Paladin")).Str("AutoSkill"));
    }

    /// <summary>The market tab of the card shop: its grid of items, the quality and name filters, the card details.</summary>
    static CardShopMarketUI MarketPanel(params string[] names)
    {
        // Builds the market tab inactive. The item template and the name item sit under inactive
        // Prefabs children, so only listed items are found in the grid.
        GameObject root = Add<Transform>("Market", null, false).gameObject;
        CardShopMarketUI m = root.AddComponent<CardShopMarketUI>();
        m.m_MarketGrid = Add<UIGrid>("Grid", root);
        m.m_labTax = Add<UILabel>("Tax", root);
        m.m_CardInfo = InfoPanel(root);
        MarketItem item = Add<MarketItem>("MarketItem", Add<Transform>("Prefabs", root, false).gameObject);
        item.m_CBI = Card("Card", item.gameObject);
        item.m_labPrice = Add<UILabel>("Price", item.gameObject);
        item.m_btnBuy = Add<UIButton>("BtnBuy", item.gameObject);
        m.m_PFBItem = item;
        TradeFilterQuality quality = Add<TradeFilterQuality>("FilterQuality", root, false);
        quality.m_MarketUI = m;
        m.m_pnlTradeFilterQuality = quality.gameObject.AddComponent<UIPanel>();
        TradeFilterComponentName name = Add<TradeFilterComponentName>("FilterName", root, false);
        name.m_MarketUI = m;
        name.m_pnlGrid = Add<UIGrid>("Grid", name.gameObject);
        // The name filter's lines come from a TextAsset whose non-public m_bytes field is filled
        // with the names joined by newlines as UTF-8, one filter entry per argument.
        TextAsset text = new TextAsset();
        typeof(TextAsset).GetField("m_bytes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .SetValue(text, System.Text.Encoding.UTF8.GetBytes(string.Join("\n", names)));
        name.m_ComponentNameText = text;
        name.m_PFBItem = Add<TradeFilterComponentNameItem>("NameItem", Add<Transform>("Prefabs", name.gameObject, false).gameObject);
        name.m_PFBItem.m_LabName = Add<UILabel>("Name", name.m_PFBItem.gameObject);
        m.m_pnlTradeFilterComponentName = name.gameObject.AddComponent<UIPanel>();
        root.SetActive(true);
        return m;
    }

    /// <summary>
    /// Lists each market item as define name plus price and sorts them, so assertions do not depend
    /// on grid order.
    /// </summary>
    static List<string> Listed(CardShopMarketUI m)
    {
        List<string> r = new List<string>();
        foreach (MarketItem i in m.m_MarketGrid.GetComponentsInChildren<MarketItem>())
            r.Add(i.m_CBI.m_CardEntity.getDefine().getName() + " " + i.m_labPrice.text);
        r.Sort();
        return r;
    }

    [Fact]
    public void Market_ListsOthersCards_FiltersByQualityAndName_BuysOneForGold()
    {
        LoginScene s = LogIn();
        CardShopMarketUI m = MarketPanel("Knight,Knight", "Mage,Mage");
        // Five cards from other players are listed at first.
        Until(() => Listed(m).Count == 5);
        Assert.Equal(new[] { "Champion 3000", "Knight 600", "Mage 300", "Paladin 900", "Scout 50" }, Listed(m));

        m.SendMessage("OnClickQualityFilter");
        // The purple quality filter keeps only the Paladin.
        m.m_pnlTradeFilterQuality.SendMessage("OnClickPurple");
        Until(() => Listed(m).Count == 1);
        Assert.Equal("Paladin 900", Listed(m)[0]);

        m.SendMessage("OnClickComponentNameFilter");
        Host.Frame();
        // The second name entry is "Mage,Mage", the second argument given to MarketPanel.
        m.m_pnlTradeFilterComponentName.GetComponentsInChildren<TradeFilterComponentNameItem>()[1].SendMessage("OnClick");
        Until(() => Listed(m).Count == 1 && Listed(m)[0] == "Mage 300");

        m.m_MarketGrid.GetComponentInChildren<MarketItem>().SendMessage("OnClickBuy");
        // Buy asks through the shared Dialog first, and the purchase proceeds on confirm.
        Assert.Equal("Buy this card?", s.DialogText.text);
        Dialog.Instance.SendMessage("OnClickConfirm");
        Until(() => Listed(m).Count == 0 && !s.Waiting.activeSelf);
        // The bag goes from 10 to 11 with a second Mage, and gold from 300 to 0 for the 300 price.
        Assert.Equal(11, Me.Cards.Entities.Count);
        Assert.Equal(2, Count("Mage"));
        Assert.Equal(0, MyInfo.Int("Gold"));
    }

    /// <summary>My sale list in the card shop: four sale slots, the card select panel, the trade count and the number dialog.</summary>
    class SaleScene
    {
        public CardShopUI Shop;
        public CardShopMySaleCardUI Sale;
        public DialogInputNumber Number;

        public static SaleScene Open()
        {
            SaleScene t = new SaleScene();
            // The number dialog is made at the root and stays active, with its panel child hidden
            // until a price is asked for.
            t.Number = Persistent<DialogInputNumber>("DialogInputNumber", (d, g) => {
                d.DialogPanel = g;
                d.m_labTitle = Add<UILabel>("Title", g);
                d.m_edtNumber = Add<UIInput>("Number", g);
            });
            GameObject root = Add<Transform>("CardShop", null, false).gameObject;
            t.Shop = root.AddComponent<CardShopUI>();
            t.Shop.m_labTrade = Add<UILabel>("Trade", root);
            t.Sale = Add<CardShopMySaleCardUI>("MySale", root);
            CardShopSelectCtrler select = Add<CardShopSelectCtrler>("Select", root);
            select.ItemGrid = Grid(Add<Transform>("Panel", select.gameObject, false).gameObject, null);
            t.Sale.m_CardShopSelectCtrler = select;
            // Four sale slots, each with sell and unsell buttons, a price label and a card face,
            // and each pointing back to the sale list.
            t.Sale.m_SaleCardItems = new SaleCardItem[4];
            for (int i = 0; i < 4; i++)
            {
                SaleCardItem item = t.Sale.m_SaleCardItems[i] = Add<SaleCardItem>("Sale" + i, t.Sale.gameObject);
                item.m_btnSell = Add<UIButton>("BtnSell", item.gameObject);
                item.m_btnUnsell = Add<UIButton>("BtnUnsell", item.gameObject);
                item.m_labPrice = Add<UILabel>("Price", item.gameObject);
                item.m_CBI = Card("Card", item.gameObject);
                item.m_MySaleCardUI = t.Sale;
            }
            root.SetActive(true);
            return t;
        }
    }

    [Fact]
    public void MySales_PutsACardOnTheMarketAtAPrice_CountsATrade_ThenTakesItBack()
    {
        LoginScene s = LogIn();
        SaleScene t = SaleScene.Open();
        Host.Frame();
        // Five trades are left at the start.
        Assert.Equal("5", t.Shop.m_labTrade.text);

        // On an empty slot OnClickBuy opens the card select grid, which gets twenty frames to
        // fill.
        t.Sale.m_SaleCardItems[0].SendMessage("OnClickBuy");
        Host.Frames(20);
        Item(t.Sale.m_CardShopSelectCtrler.ItemGrid, "Mage").SendMessage("OnClick");
        t.Sale.SendMessage("OnClickConfirm");
        Assert.Equal("Enter a price", t.Number.m_labTitle.text);
        t.Number.m_edtNumber.text = "500";
        t.Number.SendMessage("OnClickConfirm");
        // Once listed at 500, the Mage leaves the bag, the slot's sell button hides, and the trade
        // count drops from 5 to 4.
        Until(() => t.Sale.m_SaleCardItems[0].m_labPrice.text == "500");
        Assert.Equal("Mage", t.Sale.m_SaleCardItems[0].m_CBI.m_CardEntity.getDefine().getName());
        Assert.False(t.Sale.m_SaleCardItems[0].m_btnSell.gameObject.activeSelf);
        Assert.Equal(0, Count("Mage"));
        Assert.Equal("4", t.Shop.m_labTrade.text);
        // A sale made before anyone looked at the market leaves the other players' sales on it.
        CardShopMarketUI m = MarketPanel();
        Until(() => Listed(m).Count == 5);

        t.Sale.m_SaleCardItems[0].SendMessage("OnClickUnsell");
        // Taking the card back shows price 0 and the sell button again and returns the Mage, but
        // the trade count stays at 4.
        Until(() => t.Sale.m_SaleCardItems[0].m_labPrice.text == "0");
        Assert.True(t.Sale.m_SaleCardItems[0].m_btnSell.gameObject.activeSelf);
        Assert.Equal(1, Count("Mage"));
        Assert.Equal("4", t.Shop.m_labTrade.text);

        // A player with sales of its own sees them on the first open.
        LoginScene.Connected().LogIn("archer01", "secret02", "MainCity");
        t = SaleScene.Open();
        Host.Frame();
        // archer01 has three cards on sale and one empty slot.
        Assert.Equal(new[] { "300", "900", "50", "0" }, Array.ConvertAll(t.Sale.m_SaleCardItems, i => i.m_labPrice.text));
    }

    [Fact]
    public void Bag_ListsMyCards_ShowsACardsDetails_SellsTheAutoSelectedMonsterCardsForTheirPrice()
    {
        LoginScene s = LogIn();
        BagScene b = BagScene.Open("0");
        // The grid lists all 10 cards against a capacity of 30.
        Until(() => b.Grid.Count == 10);
        Assert.Equal("10/30", b.Tab.lbCards.text);
        Assert.Equal("5000", b.Tab.lbMoney.text);

        Item(b.Grid, "Knight").SendMessage("OnClick");
        Assert.Equal("Knight", b.Info.Title.text);
        FightCard knight = FightCard.Of("Knight", 10, 0);
        // For the level 10 Knight, Numbers1 and Numbers2 each carry four lines, with HP and attack
        // taken from FightCard.
        Assert.Equal("10/15\n" + knight.HP + "\n5%\n0%", b.Info.Numbers1.text);
        Assert.Equal("4\n" + knight.Attack + "\n10%\n10%", b.Info.Numbers2.text);

        b.Tab.SendMessage("OnTabSwitched", b.Tab.TabButtons[1].gameObject);
        Until(() => b.Ctrl.SaleMode);
        // A fighting card cannot be sold; the monster card is picked by auto select, at its price.
        Assert.Equal(8, b.Grid.VisibleCount);
        b.Ctrl.SendMessage("OnAutoSelect", b.Ctrl.gameObject);
        Assert.Equal("1", b.Ctrl.lbCount.text);
        Assert.Equal("300", b.Ctrl.lbMoney.text);
        b.Ctrl.SendMessage("OnSaleConfirmClicked", b.Ctrl.gameObject);
        // Selling the Ogre for 300 takes the grid to 9 and the coin from 5000 to 5300.
        Until(() => s.HintText == "成功卖出卡牌1张，得到300金币");
        Assert.Equal(0, Count("Ogre"));
        Assert.Equal(9, b.Grid.Count);
        Until(() => b.Tab.lbMoney.text == "5300");
        Assert.Equal(5300, MyInfo.Int("Coin"));
    }

    [Fact]
    public void Draw_TooFewFriendPoints_BagFull_TimedPoolRunsDown_ClosedActivityRefuses()
    {
        LoginScene s = LogIn();
        DoorScene d = DoorScene.Open();
        Until(() => d.Slot.m_CostGold.text == "30" && !s.Waiting.activeSelf);

        d.Slot.SendMessage("OnClickFriendlyTen");
        Until(() => s.HintText == "Not enough friend points.");
        // The refused ten friend draw leaves the 50 friend points untouched.
        Assert.Equal(50, MyInfo.Int("FriendlyBean"));
        Until(() => d.Slot.gameObject.activeSelf);

        // The capacity is set to 10, the number of cards held, so the draw fills the bag and the
        // bag-full dialog opens; it is then set back to 30.
        CardRules.Player(EvdeRo.Native.Core.Instance.Players.Record).Set("CardBagCapacity", 10);
        d.Slot.SendMessage("OnClickGoldOne");
        Until(() => d.FullDialog.activeSelf);
        Assert.Equal(10, Me.Cards.Entities.Count);
        CardRules.Player(EvdeRo.Native.Core.Instance.Players.Record).Set("CardBagCapacity", 30);
        Until(() => d.Slot.gameObject.activeSelf);

        // The timed draw takes from the activity's pool of 20 cards, three of them purple.
        d.Slot.SendMessage("OnClickTimeOne");
        Until(() => d.One.m_CardInfo.gameObject.activeSelf);
        d.Camera.SendMessage("OnClickReturnAgain");
        // After one timed draw the next-time label goes from 20 to 19, and gold stands at 250.
        Until(() => d.Slot.gameObject.activeSelf && d.Slot.m_labNextTimePercent.text == "19");
        Assert.Equal(250, MyInfo.Int("Gold"));
        string drawn = d.One.m_CardInfo.m_CardEntity.getDefine().getName();
        // The drawn name appears in the activity info with the [6dff70] tag exactly when it is
        // Paladin, Assassin or Sorcerer.
        Assert.Equal(Array.IndexOf(new[] { "Paladin", "Assassin", "Sorcerer" }, drawn) >= 0, d.Slot.m_ActivityInfo.text.Contains("[6dff70]" + drawn));

        // The timed draw is set to open an hour from now; zeroing m_TimeRest makes the slot panel
        // recount, after which it disables the button and refuses the draw.
        Server.TimedOpen = DateTime.Now.AddHours(1);
        d.Slot.m_TimeRest = 0;
        Until(() => !d.Slot.m_btnTimedSlot.isEnabled);
        d.Slot.SendMessage("OnClickTimeOne");
        Assert.Equal("The draw is closed now.", s.HintText);
        Assert.Equal(11, Me.Cards.Entities.Count);
    }

    [Fact]
    public void UpgradeAndEvolve_FullLevelTooLittleCoin_NotFullLevel_AreRefusedWithTheirMessages()
    {
        LoginScene s = LogIn();
        UpgradeScene u = UpgradeScene.Open("0");
        Until(() => u.Tab.selected == CardBagTabName.Upgrade);
        Host.Frames(10);
        u.Up.SendMessage("OnMainCardItemClicked", u.Up.mainCardInTower);
        Until(() => Item(u.Up.CardSelect.ItemGrid, "Mage") != null);
        // A card at its max level is not offered as the main card.
        Assert.Null(ItemWhere(u.Up.CardSelect.ItemGrid, e => e.Define.Name == "Footman" && CardRules.Info(e).Int("Level") == 10));
        Item(u.Up.CardSelect.ItemGrid, "Mage").SendMessage("OnClick");
        // The player has 100 coin now (the server's record and the client's copy).
        CardRules.Player(EvdeRo.Native.Core.Instance.Players.Record).Set("Coin", 100);
        MyInfo.Set("Coin", 100);
        u.Up.SendMessage("OnUpgradeAutoSelect", u.Up.gameObject);
        // With 100 coin, the 250 cost shows in red and the button is disabled; confirming anyway
        // only shows the hint and uses no cards.
        Assert.Equal("[ff0000]250[-]", u.Up.lbCostMoney.text);
        Assert.False(u.Up.btnUpgrade.isEnabled);
        u.Up.SendMessage("OnUpgradeConfirmClicked", u.Up.gameObject);
        Assert.Equal("金币不足以完成此次升级", s.HintText);
        Assert.Equal(10, Me.Cards.Entities.Count);

        u.Tab.SendMessage("OnTabSwitched", u.Tab.TabButtons[1].gameObject);
        u.Evolve.SendMessage("OnEvolveCardItemClicked", u.Evolve.mainCardInTower);
        Until(() => Item(u.Evolve.CardSelect.ItemGrid, "Knight") != null);
        // The Knight is level 10 of 15, so it is refused as the evolve main card.
        Item(u.Evolve.CardSelect.ItemGrid, "Knight").SendMessage("OnClick");
        Assert.Equal("卡牌还没有满级，无法完成进化", s.HintText);
        Assert.False(u.Evolve.btnEvolve.isEnabled);
        // Coin is still 100 here, while the successful evolve in the other test takes 500; the
        // button stays off.
        ItemWhere(u.Evolve.CardSelect.ItemGrid, e => e.Define.Name == "Footman" && CardRules.Info(e).Int("Level") == 10).SendMessage("OnClick");
        Assert.False(u.Evolve.btnEvolve.isEnabled);
        Assert.Equal(10, Me.Cards.Entities.Count);
    }

    [Fact]
    public void Team_ANewCaptainTakesTheFirstSlot_ATeamOverTheCostIsRefusedAndTheSlotsGoBack()
    {
        LoginScene s = LogIn();
        TeamScene t = TeamScene.Open();
        Until(() => t.Slot(0) == "Knight");
        // The captain slot opens the select grid, and picking the Paladin puts it in slot 0; the
        // cost goes from 6 to 8 and the Knight loses IsLeader.
        t.Team.SendMessage("OnCaptainClicked", t.Team.FightCards[0]);
        Host.Frames(30);
        Item(t.Team.CardSelect.ItemGrid, "Paladin").SendMessage("OnClick");
        Assert.Equal("Paladin", t.Slot(0));
        Assert.Equal("8/18", t.Team.lbCost.text);
        Assert.False(CardRules.Info(Me.Cards.Entities.Find(e => e.Define.Name == "Knight")).Bool("IsLeader"));
        t.Team.CardSelect.SendMessage("OnConfirmClicked", t.Team.CardSelect.ButtonOK);
        Until(() => s.HintText == "队伍信息已保存");
        Host.Frames(15);

        t.Team.SendMessage("OnSubCardItemClicked", t.Team.FightCards[2]);
        Host.Frames(30);
        Item(t.Team.CardSelect.ItemGrid, "Ogre").SendMessage("OnClick");
        // Adding the Ogre raises the cost from 8 to 14.
        Assert.Equal("Ogre", t.Slot(2));
        // Meanwhile the server holds the player at level 1 (cost 10): the team of cost 14 is refused.
        CardRules.Player(EvdeRo.Native.Core.Instance.Players.Record).Set("Level", 1);
        t.Team.CardSelect.SendMessage("OnConfirmClicked", t.Team.CardSelect.ButtonOK);
        Until(() => s.HintText == "服务器错误，请稍后再试");
        // After the refusal the slot is emptied, the Ogre is back at FightPos -1, and the fight
        // bag holds only 2 cards.
        Assert.Equal("", t.Slot(2));
        Assert.Equal(-1, CardRules.Info(Me.Cards.Entities.Find(e => e.Define.Name == "Ogre")).Int("FightPos"));
        Assert.Equal(2, EvdeRoCore.getMyFightCardBag().getFightCount());
    }

    [Fact]
    public void SkillRefresh_ACardOfLowQualityIsRefused_TheRefreshesRunOut()
    {
        LoginScene s = LogIn();
        AutoSkillRefresh r = RefreshPanel();
        Host.Frame();
        r.SendMessage("OnTargetCardClicked", r.m_CBI.gameObject);
        Host.Frames(20);
        Item(r.m_CardSelectController.ItemGrid, "Scout").SendMessage("OnClick");
        r.SendMessage("OnClickRefresh");
        // The Scout is refused before any gold is spent.
        Assert.Equal("The card's quality is too low.", s.HintText);

        Item(r.m_CardSelectController.ItemGrid, "Mage").SendMessage("OnClick");
        // Five refreshes count 4 down to 0. A dialog, when shown, is confirmed so the refresh goes
        // on. Until runs inside each pass, so its lambda reads i before the loop changes it.
        for (int i = 4; i >= 0; i--)
        {
            r.SendMessage("OnClickRefresh");
            if (Dialog.Instance.DialogPanel.activeSelf) Dialog.Instance.SendMessage("OnClickConfirm");
            Until(() => r.m_labRestTimes.text == i.ToString());
        }
        r.SendMessage("OnClickRefresh");
        if (Dialog.Instance.DialogPanel.activeSelf) Dialog.Instance.SendMessage("OnClickConfirm");
        // The sixth refresh is refused; the five that passed cost 5 x 10, taking gold from 300 to
        // 250.
        Assert.Equal("No refreshes left today.", s.HintText);
        Assert.Equal(250, MyInfo.Int("Gold"));
    }

    [Fact]
    public void Market_GoldTooLittle_WrongPrice_FightingCard_FullSaleList_NoTradesLeft()
    {
        LoginScene s = LogIn();
        CardShopMarketUI m = MarketPanel("Champion,Champion");
        Until(() => Listed(m).Count == 5);
        m.SendMessage("OnClickComponentNameFilter");
        Host.Frame();
        // The only name entry is the Champion, listed at 3000, more than the 300 gold held.
        m.m_pnlTradeFilterComponentName.GetComponentInChildren<TradeFilterComponentNameItem>().SendMessage("OnClick");
        Until(() => Listed(m).Count == 1);
        m.m_MarketGrid.GetComponentInChildren<MarketItem>().SendMessage("OnClickBuy");
        Dialog.Instance.SendMessage("OnClickConfirm");
        Assert.Equal("Not enough gold.", s.HintText);

        SaleScene t = SaleScene.Open();
        // The Knight is the leader in a fight slot and cannot be put on sale.
        Sell(t, "Knight", "500");
        Assert.Equal("The card could not be put on sale.", s.HintText);
        Sell(t, "Mage", "0");
        Assert.Equal("Wrong price.", s.HintText);
        // These four sales fill the four sale slots, and each loop waits for its card to appear in
        // the sale list.
        foreach (string card in new[] { "Mage", "Scout", "Apprentice", "Paladin" })
        {
            Sell(t, card, "100");
            Until(() => Me.SaleCards.Entities.Exists(e => e.Define.Name == card));
        }
        Sell(t, "Ranger", "100");
        Assert.Equal("Your sale list is full.", s.HintText);
        t.Sale.m_SaleCardItems[0].SendMessage("OnClickUnsell");
        Until(() => Me.SaleCards.Entities.Count == 3);
        Sell(t, "Ranger", "100");
        Until(() => Me.SaleCards.Entities.Count == 4);
        // Five sales were made (Mage, Scout, Apprentice, Paladin, Ranger), taking the trades from
        // 5 to 0, so after the next unsell the Ogre is refused.
        Assert.Equal("0", t.Shop.m_labTrade.text);
        t.Sale.m_SaleCardItems[0].SendMessage("OnClickUnsell");
        Until(() => Me.SaleCards.Entities.Count == 3);
        Sell(t, "Ogre", "100");
        Assert.Equal("No sales left today.", s.HintText);
    }

    /// <summary>Sells a card from my sale list: pick it in the select panel, confirm, enter the price.</summary>
    static void Sell(SaleScene t, string card, string price)
    {
        t.Sale.OnClickBuy();
        Host.Frames(20);
        Item(t.Sale.m_CardShopSelectCtrler.ItemGrid, card).SendMessage("OnClick");
        t.Sale.SendMessage("OnClickConfirm");
        t.Number.m_edtNumber.text = price;
        t.Number.SendMessage("OnClickConfirm");
        Host.Frames(15);
    }
}
