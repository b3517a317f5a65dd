/*
 * Shows the in-round gank screen: a countdown to closing, round name and progress, kill and score
 * stats, and up to six target slots. OnEnable registers a listener, queries base info and targets,
 * and sets a flag so the next Update redraws once and plays a kill sound. Listener replies call
 * Refresh directly. Refresh walks the player's gank target bag with EntityVisitorForGank, which
 * hands each entity to AddTarget, so that targets from the current round fill the slots in order.
 */
using UnityEngine;
using EvdeRo;
using System;

/// <summary>
/// Hands every entity in the target bag to AddTarget and returns true for each.
/// </summary>
public class EntityVisitorForGank : IEntityVisitor
{
    public GankUI2 m_UI = null;
    public override bool onAccept(IEntity pEntity)
    {
        m_UI.AddTarget(pEntity);
        return true;
    }
}

public class GankUI2 : MonoBehaviour
{
    public AudioClip[] m_KillSounds;

    public string[] m_KillSpriteNames;
    public UILabel m_labCloseTime;
    public UISprite m_spKill;
    public UILabel m_labRoundName;

    public GankItem[] m_GankItems;

    public UILabel m_labKillCount;
    public UILabel m_labHolyShitTimes;
    public UILabel m_labScore;
    public UILabel m_labDiscription;
    public UISprite[] m_ProcessBlocks;
    public UISprite m_spAni;
    public float[] m_AniPoses;
    public GankUI1 m_GankUI1;
    /// <summary>
    /// Number of target slots filled during the current Refresh; reset to 0 at its start.
    /// </summary>
    private int m_TargetEntityCount;

    GankSystemListenerForUI2 m_Listener;
    /// <summary>
    /// Starts true and is set again by OnEnable, so the next Update performs one Refresh and one
    /// kill sound.
    /// </summary>
    private bool m_bRefresh = true;
    // Use this for initialization
    void Start()
    {       
    }

    public void Open()
    {
        NGUIHelper.SwipingShow(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        IGankSystem GankSystem = EvdeRoCore.getCore().getGankSystem();
        if (GankSystem != null)
        {
            int CloseTime = GankSystem.getBaseInfo().getCloseTime();
            if (CloseTime > 0)
            {
                CloseTime = GankSystem.getBaseInfo().getCloseTime();
                SWIGTYPE_p_time_t time = EvdeRoCore.getCore().CalcNowToAfterTime(EvdeRoCore.IntToTime(CloseTime));
                TimeHMS hms = EvdeRoCore.TimeDiffToHMS(time);
                m_labCloseTime.text = String.Format("{0:D2}:{1:D2}:{2:D2}", hms.Hour, hms.Min, hms.Sec);
            }
        }

        // The sound index follows the kill count, clamped to the last clip. With 3 clips, 2 kills
        // plays clip 1 and 5 kills plays clip 2. Zero kills plays nothing.
        if (m_bRefresh)
        {
            Refresh();
            m_bRefresh = false;

            if (GankSystem != null)
            {
                int KillTimes = GankSystem.getKillTimes();
                if (KillTimes > 0)
                {
                    if (KillTimes > m_KillSounds.Length)
                    {
                        NGUITools.PlaySound(m_KillSounds[m_KillSounds.Length - 1]);
                    }
                    else
                    {
                        NGUITools.PlaySound(m_KillSounds[KillTimes - 1]);
                    }
                }
                
            }
        }
    }

    /// <summary>
    /// Hides this screen and reopens GankUI1. The listener also calls this when the activity has
    /// closed or is not open.
    /// </summary>
    public void OnClickReturn()
    {
        NGUITools.SetActive(gameObject, false);
        m_GankUI1.Open();
    }

    /// <summary>
    /// Only targets from the current round are shown. Each match takes the next slot, so slot order
    /// follows the bag's iteration order.
    /// </summary>
    public void AddTarget(IEntity TargetEntity)
    {
        //同样的轮数的才会被显示
        ICtrler BaseInfo = TargetEntity.findCtrler("GankTargetBaseInfo");
        int RoundIndex = BaseInfo.getProperty().getInt("RoundIndex");

        IGankSystem GankSystem = EvdeRoCore.getCore().getGankSystem();
        if (RoundIndex == GankSystem.getRoundIndex())
        {
            m_GankItems[m_TargetEntityCount].Refresh(TargetEntity);
            m_TargetEntityCount++;
        }
    }

    public void Refresh()
    {
        IGankSystem GankSystem = EvdeRoCore.getCore().getGankSystem();
        if (GankSystem != null)
        {
            m_TargetEntityCount = 0;

            m_labRoundName.text = GankSystem.getRoundName();

            // The kill sprite is clamped the same way as the sound: hidden at 0 kills, and the
            // last sprite once kills exceed the list.
            int KillCount = GankSystem.getKillTimes();
            if (KillCount == 0)
            {
                NGUITools.SetActive(m_spKill.gameObject, false);
            }
            else if (KillCount > m_KillSpriteNames.Length)
            {
                NGUITools.SetActive(m_spKill.gameObject, true);
                m_spKill.spriteName = m_KillSpriteNames[m_KillSpriteNames.Length - 1];
            }
            else
            {
                NGUITools.SetActive(m_spKill.gameObject, true);
                m_spKill.spriteName = m_KillSpriteNames[KillCount - 1];
            }
            m_labKillCount.text = GankSystem.getKillTimes().ToString();
            m_labHolyShitTimes.text = GankSystem.getHolyShitTimes().ToString();
            m_labScore.text = GankSystem.getScore().ToString();
            m_labDiscription.text = GankSystem.getRoundDescription();

            // Rounds up to and including the current index are highlighted. Round index 1 with 4
            // rounds highlights blocks 0 and 1 and grays blocks 2 and 3.
            for (int i = 0; i < GankSystem.getRoundCount(); i++)
            {
                if (i <= GankSystem.getRoundIndex())
                {
                    m_ProcessBlocks[i].spriteName = "SmallBtnHilight";
                }
                else
                {
                    m_ProcessBlocks[i].spriteName = "BigBttnGray";
                }
            }

            // m_AniPoses holds one x position per round index; the marker keeps its y and z.
            Vector3 pos = new Vector3(m_AniPoses[GankSystem.getRoundIndex()], m_spAni.transform.localPosition.y, m_spAni.transform.localPosition.z);
            m_spAni.transform.localPosition = pos;

            // Fills the slots through AddTarget, counting from the m_TargetEntityCount reset
            // above.
            CCtrlerGankTargetBag GankTargetBagCtrl = EvdeRoCore.getMyGankTargetBagCtrler();
            EntityVisitorForGank visitor = new EntityVisitorForGank();
            visitor.m_UI = this;
            GankTargetBagCtrl.getContainer().iterator(visitor);

            // Hides the slots not filled in this pass, from the fill count up to slot 5.
            for (int i = m_TargetEntityCount; i < 6; i++)
            {
                NGUITools.SetActive(m_GankItems[i].gameObject, false);
            }
        }

    }



    #region 监听注册
    /// <summary>
    /// Unlike GankUI1, drawing is deferred to Update through m_bRefresh instead of being done here.
    /// </summary>
    void OnEnable()
    {
        RegisterListener();

        m_bRefresh = true;

        IGankSystem GankSystem = EvdeRoCore.getCore().getGankSystem();
        if (GankSystem != null)
        {
            GankSystem.queryBaseInfo();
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
    private void RegisterListener()
    {
        IGankSystem pGankSystem = EvdeRoCore.getCore().getGankSystem();
        if (pGankSystem != null)
        {
            if (m_Listener == null)
            {
                m_Listener = new GankSystemListenerForUI2();
                m_Listener.m_UI = this;

                pGankSystem.registerListener(m_Listener);
            }
        }

    }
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
