/*
 * Shows the cooling state of the player's build queues and offers to clear the queue closest to
 * expiry for gold. BuildingQueue rewrites one timer label and button per queue every frame from
 * the player base-info controller. It also keeps m_CoolingQueueCount, which the quick-clear click
 * reads. The click shows a confirmation with the gold cost, and the confirmed request either fails
 * at once or shows Waiting. BuildingListenerForQueue then receives the reply, hides Waiting and
 * refreshes the labels.
 */
using System;
using UnityEngine;

public class BuildingListenerForQueue : EvdeRo.IBuildingManagerListener
{
    public BuildingQueue m_UI = null;

    public override void onCleanBuildQueueCooling(EvdeRo.IBuildingManager pBuildingManager, int ErrorCode, int Index)
    {
        Waiting.Hide();

        // Not enough gold opens the pay-money dialog instead of an error hint and skips the
        // refresh.
        if (ErrorCode == EvdeRo.EvdeRoCore.Building_ErrorCode_GoldNotEnough)
        {
            DialogPayMoney.ShowDialog();
            return;
        }

        if (ErrorCode == EvdeRo.EvdeRoCore.Building_ErrorCode_Success)
        {
            m_UI.RefreshBuildTimeQueue();
            string strError = Core.getLanguageText(BuildingErrorCode.StrCleanBuildQueueCoolingOK);
            Hint.ShowHint(strError, false);
        }
        else
        {
            string strError = Core.getLanguageText(BuildingErrorCode.StrErrorCode[ErrorCode]);
            Hint.ShowHint(strError, false);
        }
    }

    public override void onUpgrade(EvdeRo.IBuildingManager pBuildingManager, int ErrorCode, EvdeRo.BuildingType Type, int Index)
    {
    }

    public override void onLevy(EvdeRo.IBuildingManager pBuildingManager, int ErrorCode)
    {
    }

    public override void onCleanLevyCooling(EvdeRo.IBuildingManager pBuildingManager, int ErrorCode)
    {

        // The levy-cooling reply follows the same hide, refresh and hint pattern, with its own
        // success text.
        Waiting.Hide();

        if (ErrorCode == EvdeRo.EvdeRoCore.Building_ErrorCode_Success)
        {
            m_UI.RefreshBuildTimeQueue();
            string strError = Core.getLanguageText(BuildingErrorCode.StrCleanLevyCoolingOK);
            Hint.ShowHint(strError, false);
        }
        else
        {
            string strError = Core.getLanguageText(BuildingErrorCode.StrErrorCode[ErrorCode]);
            Hint.ShowHint(strError, false);
        }
    }
}

public class BuildingQueue : MonoBehaviour
{
    public UILabel m_labCount;
    public string m_CoolDownText;
    /// <summary>
    /// m_BuildTimeQueues and m_BtnQueues share an index, so m_BtnQueues needs at least as many
    /// entries as m_BuildTimeQueues.
    /// </summary>
    public UILabel[] m_BuildTimeQueues;
    public UIButton[] m_BtnQueues;

    /// <summary>
    /// Number of queues with time left, recomputed on each refresh. When it is zero, the
    /// quick-clear click shows an error instead of a dialog.
    /// </summary>
    private int m_CoolingQueueCount;
    private BuildingListenerForQueue m_Listener = null;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshing every frame keeps the countdown text current without a separate timer.
        RefreshBuildTimeQueue();
    }

    private void registerListener()
    {
        EvdeRo.IBuildingManager BuildingManager = EvdeRo.EvdeRoCore.getCore().getBuildingManager();
        if (BuildingManager != null && m_Listener == null)
        {
            m_Listener = new BuildingListenerForQueue();
            m_Listener.m_UI = this;
            BuildingManager.registerListener(m_Listener);
        }
    }

    private void unregisterListener()
    {
        EvdeRo.IBuildingManager BuildingManager = EvdeRo.EvdeRoCore.getCore().getBuildingManager();
        if (BuildingManager != null && m_Listener != null)
        {
            BuildingManager.unregisterListener(m_Listener);
            m_Listener = null;
        }
    }

    void OnEnable()
    {
        registerListener();
        RefreshBuildTimeQueue();
    }

    void OnDisable()
    {
        unregisterListener();
    }

    void OnDestroy()
    {
        unregisterListener();
    }

    void OnApplicationQuit()
    {
        unregisterListener();
    }

    void OnClickQuick()
    {
        EvdeRo.IBuildingManager BuildingManager = EvdeRo.EvdeRoCore.getCore().getBuildingManager();
        if (BuildingManager != null)
        {
            // Uses the count from the latest refresh. The queue to clear is the one
            // getWillExpireBuildQueue reports, and the gold cost shown comes from that queue's
            // remaining time.
            if (m_CoolingQueueCount > 0)
            {
                EvdeRo.CCtrlerPlayerBaseInfo playInfo = EvdeRo.EvdeRoCore.getMyPlayerBaseInfoCtrler();
                int willExpireIndex=playInfo.getWillExpireBuildQueue();
                int remainderTime=playInfo.getBuildQueueRemainderCoolingTime(willExpireIndex);


                string Hint=Core.getCore().getLanguage().getClearCooldownHint(playInfo.getGoldForCleaningBuildQueueCooling(remainderTime));
                Dialog.ShowDialog(Hint, OnDialogResultForQuick);
            }
            else
            {
                string strError = Core.getLanguageText(BuildingErrorCode.StrErrorCode[EvdeRo.EvdeRoCore.Building_ErrorCode_NoWillExpireBuildQueue]);
                Hint.ShowHint(strError, false);
            }
        }
    }

    public void RefreshBuildTimeQueue()
    {
        EvdeRo.IBuildingManager BuildingManager = EvdeRo.EvdeRoCore.getCore().getBuildingManager();
        if (BuildingManager != null)
        {
            if (PlayerInfoHelpler.isValidMyPlayer())
            {
                // Reset before the loop, because the loop counts cooling queues up from zero.
                m_CoolingQueueCount = 0;
                EvdeRo.CCtrlerPlayerBaseInfo playInfo = EvdeRo.EvdeRoCore.getMyPlayerBaseInfoCtrler();
                int queueCount=playInfo.getBuildQueueCount();

                for (int i = 0; i < m_BuildTimeQueues.Length; i++)
                {
                    // Slots beyond the player's queue count hide their button. For example, with 3
                    // slots and queueCount 2, slot 2 is hidden.
                    if (i > queueCount - 1)
                    {
                        NGUITools.SetActive(m_BtnQueues[i].gameObject, false);
                        continue;
                    }
                    int remainderTime=playInfo.getBuildQueueRemainderCoolingTime(i);
                    // A queue with zero remaining time is free, so its button is hidden and it is
                    // not counted.
                    if (remainderTime == 0)
                    {

                        NGUITools.SetActive(m_BtnQueues[i].gameObject, false);
                        continue;
                    }
                    else
                    {
                        NGUITools.SetActive(m_BtnQueues[i].gameObject, true);
                    }

                    m_CoolingQueueCount++;
                    EvdeRo.TimeHMS hms=EvdeRo.EvdeRoCore.SecToHMS(remainderTime);

                    // Hours, minutes and seconds are padded to two digits, so 1, 2 and 5 read
                    // 01:02:05. The result fills the {0} placeholder of m_CoolDownText.
                    string strTime = string.Format("{0:D2}:{1:D2}:{2:D2}", hms.Hour, hms.Min, hms.Sec);
                    m_BuildTimeQueues[i].text = string.Format(m_CoolDownText, strTime);
                }

                // Shows free queues over total: 3 queues with 2 cooling gives 1/3.
                m_labCount.text = (queueCount-m_CoolingQueueCount).ToString() + "/" + queueCount.ToString();
            }
        }
    }

    public void OnDialogResultForQuick(bool bConfirm)
    {
        EvdeRo.IBuildingManager pBuildingManager=EvdeRo.EvdeRoCore.getCore().getBuildingManager();
        if (bConfirm)
        {
           // A code other than success means the request was refused at once. On success, Waiting
           // stays up until onCleanBuildQueueCooling hides it.
           int ErrorCode= pBuildingManager.cleanBuildQueueCooling();
           if (ErrorCode != EvdeRo.EvdeRoCore.Building_ErrorCode_Success)
           {
               if (ErrorCode == EvdeRo.EvdeRoCore.Building_ErrorCode_GoldNotEnough)
               {
                   DialogPayMoney.ShowDialog();
                   return;
               }
               string strError = Core.getLanguageText(BuildingErrorCode.StrErrorCode[ErrorCode]);
               Hint.ShowHint(strError, false);
           }
           else
           {
               Waiting.Show();
           }            
        }
    }
}
