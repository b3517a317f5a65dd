using System;
using System.Collections.Generic;
using EvdeRo;
using EvdeRo.Native;
using UnityEngine;
using Xunit;

// The fight jobs (PVE and event maps, a fight and its replay, its result, ladder, gank, rob), each from its entry
// through the game's classes, the core and the server stand-in, back through the listener on a later run() into the
// widgets. knight01 (Config "Players"): level 5, 1200 exp, team Knight 10 (leader, pos 0) and Footman 10 (pos 1);
// archer01 (level 3) and wizard01 (level 8) are the other players.
public class BattleTests
{
    static EvdeRo.Native.Server Server { get { return EvdeRo.Native.Core.Instance.Server; } }
    static Entity Record { get { return EvdeRo.Native.Core.Instance.Players.Record; } }
    static Values Base { get { return CardRules.Player(Record); } }
    static Values Activity { get { return CardRules.Record(Record); } }
    static Entity Player(string account) { return Server.Player(Server.Find(account)); }

    static T Add<T>(string name, GameObject parent, bool active = true) where T : Component
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        if (parent != null) go.transform.parent = parent.transform;
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    static UILabel Label(string name, GameObject parent) { return Add<UILabel>(name, parent); }

    static LoginScene LogIn(string account = "knight01", string password = "secret01")
    {
        LoginScene s = LoginScene.Connected();
        s.LogIn(account, password, "MainCity");
        return s;
    }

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
        LevelLoading.LoadLevel(level, LevelLoading.m_LoadParam);
        GameObject root = new GameObject(level);
        root.SetActive(false);
        return root;
    }

    // ---- J26: the map list, a map entered, and the map list's errors

    class MapScene
    {
        public MapCategory Categories;
        public MapView View;
        public UILabel Description, EliteCount;
        public MapItem Map(string key) { return View.transform.Find(key).GetComponent<MapItem>(); }
        public MapCategoryItem Category(string key) { return Categories.transform.Find(key).GetComponent<MapCategoryItem>(); }
    }

    static MapScene SelectPVEMap(string param)
    {
        LevelLoading.m_LoadParam = param;
        GameObject root = Root("SelectPVEMap"), prefabs = Add<Transform>("Prefabs", root, false).gameObject;
        MapScene s = new MapScene();
        s.Categories = Add<UIGrid>("Categories", root).gameObject.AddComponent<UIPanel>().gameObject.AddComponent<MapCategory>();
        s.View = Add<MapView>("MapView", root);
        s.Categories.m_MapView = s.View;
        s.Categories.m_lbDescription = s.Description = Label("Description", root);
        MapCategoryItem category = s.Categories.ItemPrefab = Add<MapCategoryItem>("Category", prefabs);
        category.labName = Label("Name", category.gameObject);
        category.m_labStar = Label("Stars", category.gameObject);
        category.m_labOpenLevel = Label("OpenLevel", category.gameObject);
        category.m_OpenLeveText = "Lv.{0}";
        category.m_spStar = Add<UISprite>("Star", category.gameObject);
        category.m_BG = Add<UISprite>("BG", category.gameObject);
        s.View.m_MapCategory = s.Categories;
        s.View.ReturnButton = Add<btnReturn>("Return", root).gameObject;
        s.View.m_LineRenderer = Add<LineRenderer>("Line", prefabs);
        MapItem map = s.View.m_ItemPrefab = Add<MapItem>("Map", prefabs);
        map.m_labName = Label("Name", map.gameObject);
        map.m_Btn = Add<UIButton>("Button", map.gameObject);
        map.m_BG = Add<UISprite>("BG", map.gameObject);
        map.m_spStars = new[] { Add<UISprite>("Star1", map.gameObject), Add<UISprite>("Star2", map.gameObject), Add<UISprite>("Star3", map.gameObject) };
        map.m_OpenLevel = Label("OpenLevel", map.gameObject);
        map.m_OpenLevelText = "Lv.{0}";
        map.m_PS = Add<ParticleSystem>("Glow", map.gameObject);
        btnElite elite = Add<btnElite>("Elite", root);
        elite.m_MapCategory = s.Categories;
        elite.m_BG = Add<UISprite>("BG", elite.gameObject);
        EliteActivityCount count = Add<EliteActivityCount>("EliteCount", root);
        count.m_lbActivityCount = s.EliteCount = Label("Count", count.gameObject);
        root.SetActive(true);
        Host.Frames(2);
        return s;
    }

    static string HintText()
    {
        UILabel[] l = Hint.Instance.Root.GetComponentsInChildren<UILabel>(true);
        return l.Length > 0 ? l[l.Length - 1].text : "";
    }

    // J26: the categories and maps the player has reached, with its stars; a map entered leads to the team scene.
    [Fact]
    public void MapList_ShowsReachedMapsWithStars_EnteringAMapOpensTheTeamScene()
    {
        LogIn();
        (Record.Stars = new Values()).Add("1").Set("NormalStar", 2);
        Base.Set("PVE", 2);
        Activity.Set("EliteActivity", 2);
        EvdeRoCore.getCore().getPVE().queryEvaluation();
        Host.Frames(12);
        MapScene s = SelectPVEMap("0");

        Assert.True(s.Category("Forest").gameObject.activeSelf);
        Assert.False(s.Category("Hills").gameObject.activeSelf);
        Assert.Equal("2/6", s.Category("Forest").m_labStar.text);
        Assert.Equal("Wolves and bandits hide among the trees.", s.Description.text);
        Assert.Equal("3", s.EliteCount.text);
        Assert.True(s.Map("Forest2").gameObject.activeSelf);
        Assert.Equal(new[] { true, true, false }, Array.ConvertAll(s.Map("Forest1").m_spStars, x => x.gameObject.activeSelf));

        s.Map("Forest2").SendMessage("OnClick");
        Assert.Equal("SelectPVEMap", Application.loadedLevelName);
        Until(() => Application.loadedLevelName == "FightPosConfig");
        Assert.Equal("Forest2", EvdeRoCore.getCore().getPVE().getCurMap());
        Assert.Equal(EPVEType.ptNormal, EvdeRoCore.getCore().getPVE().getCurPVEType());
    }

    // ---- J29: the fight scenes

    class FightScene
    {
        public Fight Fight;
        public FightUI UI;
        public GameObject Mask;
        public UILabel Round;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>The fight scene as the team scenes' fight button opens it: its grid, unit, score and enter prefabs, the FightUI and T (PVEFight or PVPFight).</summary>
    static FightScene OpenFight<T>() where T : MonoBehaviour
    {
        GameObject root = Root("Fight"), prefabs = Add<Transform>("Prefabs", root, false).gameObject;
        new GameObject("Camera").AddComponent<Camera>();
        new GameObject("Spawner").AddComponent<Spawner>();
        GameObject slots = Child(prefabs, "Slots");
        for (int r = 0; r < 2; r++)
            for (int c = 0; c < 3; c++)
            {
                Child(slots, "LeftAnchor" + r + c).transform.position = new Vector3(-10 - 5 * r, 5 * c, 0);
                Child(slots, "RightAnchor" + r + c).transform.position = new Vector3(10 + 5 * r, 5 * c, 0);
            }
        GameObject unit = Child(prefabs, "Unit");
        unit.AddComponent<FightUnit>();
        unit.AddComponent<CardFightFSM>();
        GameObject face = Child(unit, "Face");
        face.AddComponent<MeshRenderer>();
        face.AddComponent<Animation>();
        face.AddComponent<FightCardRender>();
        GameObject score = Child(prefabs, "Score");
        FightScoreObject popup = score.AddComponent<FightScoreObject>();
        popup.Sign = Child(score, "Sign").AddComponent<NGUIQuadObject>();
        popup.Numbers = new NGUIQuadObject[5];
        for (int i = 0; i < 5; i++) popup.Numbers[i] = Child(score, "Digit" + i).AddComponent<NGUIQuadObject>();

        FightScene s = new FightScene();
        GameObject ui = new GameObject("FightUI");
        ui.SetActive(false);
        s.UI = ui.AddComponent<FightUI>();
        s.UI.SkipButton = Add<UIButton>("Skip", ui);
        s.UI.Mask = s.Mask = Child(ui, "Mask");
        s.UI.LblRound = s.Round = Label("Round", ui);
        s.UI.UIRoot = Add<UIPanel>("Root", ui);
        ui.SetActive(true);

        s.Fight = root.AddComponent<Fight>();
        s.Fight.SlotPrefab = slots;
        s.Fight.EnterPrefab = Child(prefabs, "Enter");
        s.Fight.UnitPrefab = unit;
        s.Fight.PrefabScore = score;
        root.AddComponent<T>().GetType().GetField("m_Fight").SetValue(root.GetComponent<T>(), s.Fight);
        root.SetActive(true);
        return s;
    }

    /// <summary>Plays the replay to its end, then closes the fight as the mask's click does.</summary>
    static void PlayToTheEnd(FightScene s)
    {
        int n = 0;
        Until(() => { n++; return s.Mask.activeSelf; }, 20000);
        Console.WriteLine("frames " + n);
        s.UI.SendMessage("OnClickClose", s.Mask);
        Until(() => Application.loadedLevelName == "FightResult");
    }

    // J29: the PVE fight: the replay of the team against the map's waves plays to its end, then the result scene opens.
    [Fact]
    public void PveFight_PlaysTheReplayOfTheTeamAgainstTheMap_ThenOpensTheResult()
    {
        LogIn();
        EvdeRoCore.getCore().getPVE().start("Forest1", EPVEType.ptNormal);
        Until(() => EvdeRoCore.getCore().getPVE().getCurMap() == "Forest1");
        FightScene s = OpenFight<PVEFight>();
        Host.Frames(2);
        Assert.Equal(FightResultUI.EFightResultUseCase.frucPVE, FightResultUI.UseCase);
        Assert.Equal((ushort)5, FightUpgrade.LvBeforeFight);
        PlayToTheEnd(s);
        Assert.Equal(1, EvdeRoCore.getCore().getPVE().getCurResult());
    }
}
