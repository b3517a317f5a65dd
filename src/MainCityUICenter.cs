/*
 * Routes clicks on the main-city buttons, and the scene's load parameter, to the matching panels
 * or scene loads, gated by the function-unlock table. Start hooks OnIconClicked onto each button's
 * UIEventListener, and OnDestroy unhooks it. A click passes the button's GameObject name to
 * OpenFunction, which matches it by substring. A locked function shows the unlock hint from the
 * same table instead of opening. Start also reads LevelLoading.m_LoadParam, so a scene that loads
 * the city with a parameter can reopen a specific panel.
 */
using UnityEngine;
using System;

public class MainCityUICenter : MonoBehaviour
{
    /// <summary>
    /// These public static keys are passed to IsOpened and GetHint. For Trade, Skill and Rob they
    /// are also the load-parameter values Start compares against, so changing one affects both
    /// uses.
    /// </summary>
    public static string mFriendFunctionName = "Friend";
    public static string mHelpFunctionName = "Help";
    public static string mPVPFunctionName = "PVPLadder";
    public static string mSkillFunctionName = "Skill";
    public static string mSlotFunctionName = "Slot";
    public static string mEvolveFunctionName = "1Evolve";
    public static string mUpgradeFunctionName = "0Upgrade";
    public static string mActivityPVEFunctionName = "ActivityPVE";
    public static string mGankFunctionName = "Gank";
    public static string mRobFunctionName = "Rob";
    public static string mCardShopFunctionName = "Trade";
    public static string mBuildFunctionName = "Build";
    public static string mEquipFunctionName = "Equip";

    /// <summary>
    /// Each button's GameObject name selects the function in OpenFunction, so renaming a button
    /// changes what it opens.
    /// </summary>
    public UIButton[] mMainUIButtons;
    public FriendSystemUI mFriendSystemUI;
    public PrizeUI mPrizeUI;
    public ShopUI mShopUI;
    public HelpUI mHelpUI;
    public MailUI mMailUI;
    public GankUI1 m_GankUI1 = null;
    public GankUI2 m_GankUI2 = null;
    public RobUI m_RobUI = null;
    public NotifyUI m_NotifyUI = null;
    public CardShopUI m_CardShopUI = null;
    public AutoSkillRefresh mSkillRrefreshUI = null;
    public BuildingDialog m_BuildingDialog = null;

    void Start()
    {
        UIEventListener onClicked;
        foreach (UIButton item in mMainUIButtons)
        {
            // Null buttons are skipped both here and in OnDestroy, so both loops touch the same
            // set of buttons.
            if (item != null && item.gameObject != null)
            {
                onClicked = UIEventListener.Get(item.gameObject);
                if (onClicked != null)
                {
                    // Using += adds OnIconClicked alongside any click handlers already on the
                    // listener.
                    onClicked.onClick += OnIconClicked;
                }
            }
        }

        if (LevelLoading.m_LoadParam == "Bar" && m_BuildingDialog != null)
        {
            // Sets the bar building type, then deactivates the dialog so that PopShow shows it
            // from an inactive state.
            m_BuildingDialog.m_BuildingType = EvdeRo.BuildingType.btBar;
            NGUITools.SetActive(m_BuildingDialog.gameObject, false);
            NGUIHelper.PopShow(m_BuildingDialog.gameObject);
        }
        if (LevelLoading.m_LoadParam == "Shop")
        {
            mShopUI.Open();
        }

        if (LevelLoading.m_LoadParam == "Gank1")
        {
            m_GankUI1.Open();
        }
        if (LevelLoading.m_LoadParam == "Gank2")
        {
            // A positive close time on the gank system picks the second gank panel; zero or less
            // falls back to the first.
            if (EvdeRo.EvdeRoCore.getCore().getGankSystem().getBaseInfo().getCloseTime() > 0)
            {
                m_GankUI2.Open();
            }
            else
            {
                m_GankUI1.Open();
            }
        }
        // The Trade, Skill and Rob load parameters reuse the function keys, so the panel
        // OpenFunction would open also opens on arrival.
        if (LevelLoading.m_LoadParam == mCardShopFunctionName)
        {
            m_CardShopUI.Open();
        }
        if (LevelLoading.m_LoadParam == mSkillFunctionName)
        {
            mSkillRrefreshUI.Open();
        }
        if (LevelLoading.m_LoadParam == mRobFunctionName)
        {
            m_RobUI.Open();
        }
    }
    void OnDestroy()
    {
        UIEventListener onClicked;
        foreach (UIButton item in mMainUIButtons)
        {
            if (item != null && item.gameObject != null)
            {
                onClicked = UIEventListener.Get(item.gameObject);
                if (onClicked != null)
                {
                    onClicked.onClick -= OnIconClicked;
                }
            }
        }
    }

    /// <summary>
    /// Each Is...Opend helper asks the function-unlock table about one key above; OpenFunction
    /// checks Rob inline instead.
    /// </summary>
    public static bool IsCardShopOpened()
    {
        return Core.getCore().getFunctionOpenLevel().IsOpened(mCardShopFunctionName);
    }
    public static bool IsGankPVEOpend()
    {
        return Core.getCore().getFunctionOpenLevel().IsOpened(mGankFunctionName);
    }
    public static bool IsActivityPVEOpend()
    {
        return Core.getCore().getFunctionOpenLevel().IsOpened(mActivityPVEFunctionName);
    }
    public static bool IsFriendOpend()
    {
        return Core.getCore().getFunctionOpenLevel().IsOpened(mFriendFunctionName);
    }
    public static bool IsSkillRefresherOpend()
    {
        return Core.getCore().getFunctionOpenLevel().IsOpened(mSkillFunctionName);
    }
    public static bool IsPVPOpend()
    {
        return Core.getCore().getFunctionOpenLevel().IsOpened(mPVPFunctionName);
    }
    public static bool IsHelpOpend()
    {
        return Core.getCore().getFunctionOpenLevel().IsOpened(mHelpFunctionName);
    }
    public static bool IsSlotOpend()
    {
        return Core.getCore().getFunctionOpenLevel().IsOpened(mSlotFunctionName);
    }
    public static bool IsEvolveOpend()
    {
        return Core.getCore().getFunctionOpenLevel().IsOpened(mEvolveFunctionName);
    }
    public static bool IsUpgradeOpend()
    {
        return Core.getCore().getFunctionOpenLevel().IsOpened(mUpgradeFunctionName);
    }
    public static bool IsBuildOpend()
    {
        return Core.getCore().getFunctionOpenLevel().IsOpened(mBuildFunctionName);
    }
    public static bool IsEquipOpend()
    {
        return Core.getCore().getFunctionOpenLevel().IsOpened(mEquipFunctionName);
    }

    /// <summary>
    /// Matching uses IndexOf on the whole name, so a name selects a function if it contains the key
    /// anywhere. The Build and Equip checks come first and return, so a name containing either
    /// never reaches the checks below.
    /// </summary>
    public void OpenFunction(string name)
    {
        if (name.IndexOf(mBuildFunctionName) != -1)
        {
            if (IsBuildOpend())
            {
                // Build loads the EquipmentEditor scene and Equip loads Equipment, both with load
                // parameter 1; the Team branch below loads Equipment with 0.
                LevelLoading.LoadLevel("EquipmentEditor", "1");
            }
            else
            {
                Hint.ShowHint(Core.getCore().getFunctionOpenLevel().GetHint(mBuildFunctionName), false);
            }
            return;
        }
        else if (name.IndexOf(mEquipFunctionName) != -1)
        {
            if (IsEquipOpend())
            {
                LevelLoading.LoadLevel("Equipment", "1");
            }
            else
            {
                Hint.ShowHint(Core.getCore().getFunctionOpenLevel().GetHint(mEquipFunctionName), false);
            }
            return;
        }

        // Notify, Activity, Rob and Gank are separate ifs outside the else-if chain. Each one the
        // name contains runs, and the chain below still runs after them.
        if (name.IndexOf("Notify") != -1)
        {
            m_NotifyUI.Open();
        }

        if(name.IndexOf("Activity") != -1)
        {
            if (IsActivityPVEOpend())
            {
                LevelLoading.LoadLevel("SelectActivityPVEMap", "SelectActivityPVEMap");
            }
            else
            {
                Hint.ShowHint(Core.getCore().getFunctionOpenLevel().GetHint(mActivityPVEFunctionName), false);
            }
        }

        if(name.IndexOf("Rob") != -1)
        {
            if (Core.getCore().getFunctionOpenLevel().IsOpened(mRobFunctionName))
            {
                m_RobUI.Open();
            }
            else
            {
                Hint.ShowHint(Core.getCore().getFunctionOpenLevel().GetHint(mRobFunctionName), false);
            }
        }

        if (name.IndexOf("Gank") != -1)
        {
            if (IsGankPVEOpend())
            {
                m_GankUI1.Open();
            }
            else
            {
                Hint.ShowHint(Core.getCore().getFunctionOpenLevel().GetHint(mGankFunctionName), false);
            }
        }

        // When the tutorial guide exists and is unfinished, it is closed on leaving for PVE,
        // Prize, Slot (only if unlocked) or Team.
        FresherGuide guide = FresherGuide.Instance;

        // From here on, only the first matching key in this order acts. For example, a name
        // containing PVP but not PVE loads PVPTopList, and a name containing Gank stops in the
        // empty Gank branch after the Gank if above has handled it.
        if (name.IndexOf("PVE") != -1)
        {
            LevelLoading.LoadLevel("SelectPVEMap", "0");

            if (guide != null && !guide.Finished) { guide.Close(); }
        }
        else if (name.IndexOf("PVP") != -1)
        {
            if (IsPVPOpend())
            {
                LevelLoading.LoadLevel("PVPTopList", "PVPTopList");
            }
            else
            {
                Hint.ShowHint(Core.getCore().getFunctionOpenLevel().GetHint(mPVPFunctionName), false);
            }
        }
        else if (name.IndexOf("Gank") != -1)
        {
        }
        else if (name.IndexOf("Shop") != -1)
        {
            mShopUI.Open();
        }
        else if (name.IndexOf("Prize") != -1)
        {
            mPrizeUI.Open();
            if (guide != null && !guide.Finished) { guide.Close(); }
        }
        else if (name.IndexOf("Slot") != -1)
        {
            if (IsSlotOpend())
            {
                LevelLoading.LoadLevel("door", "door");
                if (guide != null && !guide.Finished) { guide.Close(); }
            }
            else
            {
                Hint.ShowHint(Core.getCore().getFunctionOpenLevel().GetHint(mSlotFunctionName), false);
            }
        }
        else if (name.IndexOf("POP") != -1)
        {
        }
        else if (name.IndexOf("Party") != -1)
        {
        }
        else if (name.IndexOf("Mail") != -1)
        {
            // Mail toggles: an active mail panel is closed through MailUI.Close, and an inactive
            // one is opened.
            if (NGUITools.GetActive(mMailUI.gameObject))
            {
                mMailUI.Close();
            }
            else
            {
                mMailUI.Open();
            }
        }
        else if(name.IndexOf("Friend") != -1)
        {
            if (IsFriendOpend())
            {
                mFriendSystemUI.Open();
            }
            else
            {
                Hint.ShowHint(Core.getCore().getFunctionOpenLevel().GetHint(mFriendFunctionName), false);
            }
        }
        else if (name.IndexOf("CardBag") != -1)
        {
            // CardBag loads the Bag scene without an unlock check.
            LevelLoading.LoadLevel("Bag", "0");
        }
        else if (name.IndexOf("Team") != -1)
        {
            LevelLoading.LoadLevel("Equipment", "0");

            if (guide != null && !guide.Finished) { guide.Close(); }
        }
        else if (name.IndexOf("LevelUp") != -1)
        {
            if (IsUpgradeOpend())
            {
                LevelLoading.LoadLevel("Upgrade", "0");
            }
            else
            {
                Hint.ShowHint(Core.getCore().getFunctionOpenLevel().GetHint(mUpgradeFunctionName), false);
            }
        }
        else if (name.IndexOf("Evolition") != -1)
        {
            // Evolve and Upgrade both load the Upgrade scene, told apart by load parameter 1
            // versus 0.
            if (IsEvolveOpend())
            {
                LevelLoading.LoadLevel("Upgrade", "1");
            }
            else
            {
                Hint.ShowHint(Core.getCore().getFunctionOpenLevel().GetHint(mEvolveFunctionName), false);
            }
        }
        else if (name.IndexOf("Help") != -1)
        {
            if (IsHelpOpend())
            {
                mHelpUI.Open();
            }
            else
            {
                Hint.ShowHint(Core.getCore().getFunctionOpenLevel().GetHint(mHelpFunctionName), false);
            }
        }
        else if (name.IndexOf("Skill") != -1)
        {
            if (IsSkillRefresherOpend())
            {
                mSkillRrefreshUI.Open();
            }
            else
            {
                Hint.ShowHint(Core.getCore().getFunctionOpenLevel().GetHint(mSkillFunctionName), false);
            }
        }
        else if (name.IndexOf(mCardShopFunctionName) != -1)
        {
            // The Trade key is tested last, so a name that also contains an earlier key, such as
            // Shop, opens that panel instead.
            if (IsCardShopOpened())
            {
                m_CardShopUI.Open();
            }
            else
            {
                Hint.ShowHint(Core.getCore().getFunctionOpenLevel().GetHint(mCardShopFunctionName), false);
            }
        }
    }

    void OnIconClicked(GameObject go)
    {
        // A null sender is ignored; otherwise the clicked object's name is the whole request.
        if (go == null)
        { return; }

        OpenFunction(go.name);
    }
}
