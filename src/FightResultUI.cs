using UnityEngine;
using EvdeRo;

/// <summary>
/// Finds the category whose "Map" list holds a map: categories are visited as containers, their maps as strings.
/// </summary>
public class MapOwnerVisitor : IStrKeyValueContainerVisitor
{
    public string m_Map;
    public string m_Category = string.Empty;
    private bool m_Found;

    public override bool OnAccept(string Key, IStrKeyValueContainer Value)
    {
        m_Found = false;
        Value.getStrContainer("Map").iterator(this);
        if (m_Found)
        {
            m_Category = Key;
        }
        return !m_Found;
    }

    public override bool OnAccept(string Key, string Value)
    {
        m_Found |= Value == m_Map;
        return true;
    }
}

/// <summary>
/// Fight result scene. The fight scenes set these statics before loading it. Start shows the win panel with the
/// award the core holds for the fight, or the lose panel, then the level-up; return goes back to where the fight
/// was started.
/// </summary>
public class FightResultUI : MonoBehaviour
{
    public enum EFightResultUseCase
    {
        frucPVE,
        frucLadder,
        frucGank,
        frucRob,
    }

    public static EFightResultUseCase UseCase;
    public static string CurrentMap;
    public static EPVEType PVEType;

    public WinPanel m_WinPanel;
    public GameObject m_LosePanel;
    public UILabel m_labLossCoin;
    public FightUpgrade m_FightUpgrade;
    public AudioClip m_WinMusic;
    public AudioClip m_LoseMusic;

    void Start()
    {
        // A result of 1 is a win; the award getters hold what the fight gave.
        bool win = false;
        switch (UseCase)
        {
            case EFightResultUseCase.frucPVE:
                {
                    IPVE PVE = EvdeRoCore.getCore().getPVE();
                    win = PVE.getCurResult() == 1;
                    if (win)
                    {
                        m_WinPanel.ShowPVE(PVE);
                    }
                }
                break;
            case EFightResultUseCase.frucLadder:
                {
                    IPVPTopList TopList = EvdeRoCore.getCore().getPVPTopList();
                    win = TopList.getCurResult() == 1;
                    m_WinPanel.Show(TopList.getCurCoin(), TopList.getCurExp(), 0, TopList.getCurPrestige());
                }
                break;
            case EFightResultUseCase.frucGank:
                {
                    IGankSystem GankSystem = EvdeRoCore.getCore().getGankSystem();
                    win = GankSystem.getFightResult() == 1;
                    m_WinPanel.Show(GankSystem.getAwardCoin(), GankSystem.getAwardExp(), GankSystem.getAwardGold(), 0);
                }
                break;
            case EFightResultUseCase.frucRob:
                {
                    IRobSystem RobSystem = EvdeRoCore.getCore().getRobSystem();
                    win = RobSystem.getFightResult() == 1;
                    m_WinPanel.Show(RobSystem.getAwardCoin(), RobSystem.getAwardExp(), 0, RobSystem.getAwardPrestige());
                    m_labLossCoin.text = RobSystem.getLossCoin().ToString();
                }
                break;
        }

        NGUITools.SetActive(m_WinPanel.gameObject, win);
        NGUITools.SetActive(m_LosePanel, !win);
        NGUITools.PlaySound(win ? m_WinMusic : m_LoseMusic);

        m_FightUpgrade.Show();
    }

    /// <summary>
    /// Back to the map list on the fought map's category and mode, the event list on its event, the ladder, or the
    /// main city's gank rounds or rob panel.
    /// </summary>
    void OnClickReturn()
    {
        switch (UseCase)
        {
            case EFightResultUseCase.frucPVE:
                {
                    IPVE PVE = EvdeRoCore.getCore().getPVE();
                    MapOwnerVisitor Visitor = new MapOwnerVisitor();
                    Visitor.m_Map = CurrentMap;
                    if (PVEType == EPVEType.ptActivity)
                    {
                        PVE.getActivityPVECategory().iterator(Visitor);
                        ActivityPVECategory.m_PreCategoryName = Visitor.m_Category;
                        LevelLoading.LoadLevel("SelectActivityPVEMap", "SelectActivityPVEMap");
                    }
                    else
                    {
                        PVE.getMapCategory().iterator(Visitor);
                        MapCategory.m_PreCategoryName = Visitor.m_Category;
                        MapCategory.m_bPreNormalPVE = PVEType == EPVEType.ptNormal;
                        LevelLoading.LoadLevel("SelectPVEMap", PVEType == EPVEType.ptElite ? "1" : "0");
                    }
                }
                break;
            case EFightResultUseCase.frucLadder:
                LevelLoading.LoadLevel("PVPTopList", "PVPTopList");
                break;
            case EFightResultUseCase.frucGank:
                LevelLoading.LoadLevel("MainCity", "Gank2");
                break;
            case EFightResultUseCase.frucRob:
                LevelLoading.LoadLevel("MainCity", MainCityUICenter.mRobFunctionName);
                break;
        }
    }
}
