/*
 * Drives the gank activity summary screen and the event listener for the in-round screen. Every
 * frame GankUI1 shows a countdown, either to closing or to the next opening, and enables the enter
 * button only while the activity is open. Refresh fills the schedule, place, score and top-list
 * rows from the gank system. OnEnable registers a listener, draws the current data, then sends
 * base-info, top-list and target queries. GankSystemListenerForUI2 routes replies for GankUI2,
 * returning to this screen when the activity has closed and turning error codes into localized
 * hints.
 */
using UnityEngine;
using System.Collections;
using EvdeRo;
using System;

public class GankUI1 : MonoBehaviour
{
    public UILabel m_labGankOpen;
    public UISprite m_spGankBG;
    public UILabel m_labOpenTime;
    public UILabel m_labRestTime;
    public UILabel m_labMyIndex;
    public UILabel m_labMyScore;
    public UILabel m_labMyBestIndex;
    public UILabel m_labMyHolyShitTims;
    public UIButton m_btnEnter;

    public UIGrid m_Grid;
    public UILabel m_labClose;
    public GankListItem ItemPrefab;

    public GankUI2 m_GankUI2;

    /// <summary>
    /// Rows built from ItemPrefab for the current top list; Refresh destroys and rebuilds them on
    /// each call.
    /// </summary>
    private ArrayList m_Items = new ArrayList();

    /// <summary>
    /// Title text shown while the activity is closed, in place of "Gank".
    /// </summary>
    public string m_Waiting;

    /// <summary>
    /// Localization keys looked up by error code, so a key's position is its numeric code: index 0
    /// is success and index 7 is activity not open. Entries must stay in the codes' order.
    /// </summary>
    public static string[] GankErrorCode = new string[] 
    {
        "GankSystem_ErrorCode_Success",
        "GankSystem_ErrorCode_SendMsgFail",
        "GankSystem_ErrorCode_NoTarget",
        "GankSystem_ErrorCode_GankStateError ",
        "GankSystem_ErrorCode_TargetStateError",
        "GankSystem_ErrorCode_BribeTimesNotEnough",
        "GankSystem_ErrorCode_GoldNotEnough",
        "GankSystem_ErrorCode_ActivityNotOpen"
    };

    GankSystemListenerForUI1 m_Listener;

    /// <summary>
    /// Called every frame from Update. A positive close time means the activity is open: the button
    /// is enabled, the title is opaque and the countdown runs to closing. Otherwise the title and
    /// background drop to 30% alpha and the countdown runs to the next opening.
    /// </summary>
    private void RefreshTime()
    {
        IGankSystem GankSystem = EvdeRoCore.getCore().getGankSystem();
        if (GankSystem != null)
        {
            int CloseTime = GankSystem.getBaseInfo().getCloseTime();
            m_btnEnter.isEnabled = (CloseTime > 0) ? true : false;
            if (CloseTime > 0)
            {
                m_labClose.text = Core.getCore().getLanguage().getText("GANK_WILL_CLOSE");
                CloseTime = GankSystem.getBaseInfo().getCloseTime();
                m_btnEnter.isEnabled = true;

                m_labGankOpen.text = "Gank";
                m_labGankOpen.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                m_spGankBG.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            }
            else
            {
                m_labClose.text = Core.getCore().getLanguage().getText("GANK_WILL_OPEN");
                CloseTime = GankSystem.getBaseInfo().getNextOpenTime();
                m_btnEnter.isEnabled = false;

                m_labGankOpen.text = m_Waiting;
                m_labGankOpen.color = new Color(1.0f, 1.0f, 1.0f, 0.3f);
                m_spGankBG.color = new Color(1.0f, 1.0f, 1.0f, 0.3f);
            }

            // Converts the stored time to the span from now, then splits it into parts. D2 pads
            // each part, so 1 h 5 min 9 s shows as 01:05:09.
            SWIGTYPE_p_time_t time = EvdeRoCore.getCore().CalcNowToAfterTime(EvdeRoCore.IntToTime(CloseTime));
            TimeHMS hms = EvdeRoCore.TimeDiffToHMS(time);
            m_labRestTime.text = String.Format("{0:D2}:{1:D2}:{2:D2}", hms.Hour, hms.Min, hms.Sec);
        }
    }

    /// <summary>
    /// Redraws from the gank system's current data and does nothing if no gank system exists.
    /// </summary>
    public void Refresh()
    {
        IGankSystem GankSystem = EvdeRoCore.getCore().getGankSystem();
        if (GankSystem != null)
        {
            TimeHMS OpenTime = GankSystem.getBaseInfo().getDailyOpenTime();
            string TimeOpenTimeStr = String.Format("{0:D2}:{1:D2}:{2:D2}", OpenTime.Hour, OpenTime.Min, OpenTime.Sec);
            TimeHMS CloseTime = GankSystem.getBaseInfo().getDailyCloseTime();
            string TimeCloseTimeStr = String.Format("{0:D2}:{1:D2}:{2:D2}", CloseTime.Hour, CloseTime.Min, CloseTime.Sec);

            // The daily window is shown as open-close, for example 20:00:00-21:00:00.
            m_labOpenTime.text = String.Format("{0}-{1}", TimeOpenTimeStr, TimeCloseTimeStr);

            int place = GankSystem.getPlace();
            // Places of 0 or above 200 show the GANK_PLACE text instead of a number. Place 150
            // shows "150"; place 0 or 201 shows the text.
            if (place > 200 || place == 0)
            {
                m_labMyIndex.text = Core.getCore().getLanguage().getText("GANK_PLACE");
            }else
            {
                m_labMyIndex.text = GankSystem.getPlace().ToString();
            }
            m_labMyScore.text = GankSystem.getScore().ToString();

            int bestPlace = GankSystem.getBestPlace();
            if (bestPlace > 200 || bestPlace == 0)
            {
                m_labMyBestIndex.text = Core.getCore().getLanguage().getText("GANK_PLACE");
            }
            else
            {
                m_labMyBestIndex.text = bestPlace.ToString();
            }
            // Shown as accumulated(current), for example 12(3).
            m_labMyHolyShitTims.text = String.Format("{0}({1})", GankSystem.getAccumulatedHolyShitTimes().ToString(), GankSystem.getHolyShitTimes().ToString());

            // Walks backwards so RemoveAt never shifts an entry not yet visited. DestroyImmediate
            // removes old rows at once, so the grid reposition below no longer sees them as
            // children.
            for (int i = m_Items.Count - 1; i > -1; i--)
            {
                GankListItem Item = m_Items[i] as GankListItem;
                DestroyImmediate(Item.gameObject);
                m_Items.RemoveAt(i);
            }

            // Builds one row per top-list entry, named by its index and parented under the grid at
            // unit scale. The grid lays the rows out once repositionNow is set.
            for (int i = 0; i < GankSystem.getTopList().getCount(); i++)
            {
                GankTopListItem TLI = GankSystem.getTopList().getItem(i);
                GameObject GO = Instantiate(ItemPrefab.gameObject) as GameObject;
                if (GO != null)
                {
                    GO.name = i.ToString();
                    GO.transform.parent = m_Grid .transform;
                    GO.transform.localPosition = new Vector3(0.0f, 0.0f, -1f);
                    GO.transform.localScale = new Vector3(1f, 1f, 1f);

                    GankListItem GLI = GO.GetComponent<GankListItem>();
                    GLI.init(TLI);

                    m_Items.Add(GLI);
                }
            }

            m_Grid.repositionNow = true;
        }
    }

    /// <summary>
    /// Hides this screen and shows GankUI2, whose OnEnable then queries base info and targets.
    /// </summary>
    public void OpenGank2()
    {
        NGUITools.SetActive(gameObject, false);
        m_GankUI2.Open();
    }

    /// <summary>
    /// Opens the round screen only when a gank system exists.
    /// </summary>
    private void OnClickEnter()
    {
        IGankSystem pGankSystem = EvdeRoCore.getCore().getGankSystem();
        if (pGankSystem != null)
        {
            OpenGank2();
        }
    }

    public void Open()
    {
        NGUIHelper.SwipingShow(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        RefreshTime();
    }

    private void OnClickReturn()
    {
        NGUIHelper.SwipingClose(gameObject);
    }

    #region 监听注册
    /// <summary>
    /// Registers before querying so the listener is in place for the replies. It also draws the
    /// current data right away, so the screen is filled before anything comes back.
    /// </summary>
    void OnEnable()
    {
        RegisterListener();

        Refresh();

        IGankSystem GankSystem = EvdeRoCore.getCore().getGankSystem();
        if (GankSystem != null)
        {
            GankSystem.queryBaseInfo();
            GankSystem.queryTopList();
            GankSystem.refreshTargets();
        }
    }
    void OnDisable()
    {
        UnregisterListener();
    }
    void OnApplicationQuit()
    {
        UnregisterListener();
    }
    void OnDestroy()
    {
        UnregisterListener();
    }
    /// <summary>
    /// The null check keeps one listener per screen even if OnEnable runs again.
    /// </summary>
    private void RegisterListener()
    {
        IGankSystem pGankSystem = EvdeRoCore.getCore().getGankSystem();
        if (pGankSystem != null)
        {
            if (m_Listener == null)
            {
                m_Listener = new GankSystemListenerForUI1();
                m_Listener.m_UI = this;

                pGankSystem.registerListener(m_Listener);
            }
        }

    }
    /// <summary>
    /// Called from OnDisable, OnDestroy and OnApplicationQuit; clearing the field makes any later
    /// call a no-op.
    /// </summary>
    private void UnregisterListener()
    {
        IGankSystem pGankSystem = EvdeRoCore.getCore().getGankSystem();
        if (pGankSystem != null)
        {
            if (m_Listener != null)
            {
                pGankSystem.unregisterListener(m_Listener);
                m_Listener = null;
            }
        }
    }
    #endregion
}

/// <summary>
/// Routes gank system callbacks to a GankUI2, so m_UI must be set before registration.
/// </summary>
public class GankSystemListenerForUI2 : IGankSystemListener
{
    public GankUI2 m_UI = null;
    public override void onQueryBaseInfo(IGankSystem pGankSystem, int ErrorCode)
    {
        // A close time of 0 means the activity has ended, so the round screen returns to the
        // summary instead of redrawing.
        if (pGankSystem.getBaseInfo().getCloseTime() == 0)
        {
            m_UI.OnClickReturn();
            return;
        }
        m_UI.Refresh();
    }
    public override void onQueryTopList(IGankSystem pGankSystem, int ErrorCode)
    {
    }
    public override void onRefreshTargets(IGankSystem pGankSystem, int ErrorCode)
    {
        m_UI.Refresh();
    }
    public override void onStart(IGankSystem pGankSystem, int ErrorCode)
    {
        // Hides the waiting indicator for every outcome. Success marks the next fight as a gank
        // and loads the formation scene; gold shortage opens the payment dialog; any other code
        // shows its localized hint.
        Waiting.Hide();
        if (ErrorCode == EvdeRoCore.GankSystem_ErrorCode_Success)
        {
            PVPFight.m_PVPType = PVPFight.EPVPType.pptGank;
            LevelLoading.LoadLevel("FightPosConfigGank", string.Empty);
            return;
        }
        else
        {
            if (ErrorCode == EvdeRoCore.GankSystem_ErrorCode_GoldNotEnough)
            {
                DialogPayMoney.ShowDialog();
                return;
            }
        }

        string ErrorCodeStr = Core.getLanguageText(GankUI1.GankErrorCode[ErrorCode]);
        Hint.ShowHint(ErrorCodeStr, false);

        // Activity not open also sends the player back to the summary after the hint.
        if (ErrorCode == EvdeRoCore.GankSystem_ErrorCode_ActivityNotOpen)
        {
            m_UI.OnClickReturn();
        }
    }
    public override void onGo(IGankSystem pGankSystem, int ErrorCode)
    {
    }
    public override void onQuit(IGankSystem pGankSystem, int ErrorCode)
    {
    }
    /// <summary>
    /// Handles outcomes the same way as onStart, except that success just redraws the round screen.
    /// </summary>
    public override void onBribe(IGankSystem pGankSystem, int ErrorCode)
    {
        Waiting.Hide();
        if (ErrorCode == EvdeRoCore.GankSystem_ErrorCode_Success)
        {
            m_UI.Refresh();
            return;
        }
        else
        {
            if (ErrorCode == EvdeRoCore.GankSystem_ErrorCode_GoldNotEnough)
            {
                DialogPayMoney.ShowDialog();
                return;
            }
        }

        string ErrorCodeStr = Core.getLanguageText(GankUI1.GankErrorCode[ErrorCode]);
        Hint.ShowHint(ErrorCodeStr, false);
    }
    public override void onNotifyUpdateTopList(IGankSystem pGankSystem)
    {
    }
}
