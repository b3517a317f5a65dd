/*
 * Lists rob targets and shows the award rate and morale. OnEnable registers the listener, fills
 * the list from the current target bag, then asks the rob system for targets. When onChangeTargets
 * arrives, the list is rebuilt again and Waiting is hidden. Each refresh destroys all rows and
 * recreates one RobItem per target through EntityVisitorForRob. Starting a rob from a row ends in
 * onStart, which on success sets the fight type before loading the rob level.
 */
using UnityEngine;
using System.Collections;
using EvdeRo;

internal class RoblistenerForUI : IRobSystemListener
{
    public RobUI m_UI;

    public override void onChangeTargets(IRobSystem pRobSystem, int ErrorCode)
    {
        // Refresh runs whatever the ErrorCode is, so a failed change still redraws the current
        // bag.
        m_UI.Refresh();
        Waiting.Hide();
    }
    public override void onStart(IRobSystem pRobSystem, int ErrorCode)
    {
        Waiting.Hide();
        if (ErrorCode == 0)
        {
            // On success the static fight type is set to rob before the level load is requested.
            PVPFight.m_PVPType = PVPFight.EPVPType.pptRob;
            LevelLoading.LoadLevel("FightPosConfigRob","Rob");
        }
        else
        {
            string str = Core.getLanguageText(RobUI.strErrorText[ErrorCode]);
            Hint.ShowHint(str);
        }
    }
    public override void onGo(IRobSystem pRobSystem, int ErrorCode)
    {

    }
    public override void onQuit(IRobSystem pRobSystem, int ErrorCode)
    {

    }
}
public class EntityVisitorForRob : IEntityVisitor
{
    public RobUI m_UI;

    public override bool onAccept(IEntity pEntity)
    {
        m_UI.AddTarget(pEntity);
        return true;
    }
}

public class RobUI : MonoBehaviour {
    public UILabel m_labPercent;
    public UIGrid m_gdRob;
    public UILabel m_labMorale;
    public RobItem m_ItemPrefab;

    private ArrayList m_RobItems;
    private RoblistenerForUI m_Listener;

    public RobUI()
    {
        m_RobItems = new ArrayList();
    }

    /// <summary>
    /// Indexed by error code and shared with RobItem and RoblistenerForUI, so the order must match
    /// the codes.
    /// </summary>
    public static string[] strErrorText=
    {
        "RobSystem_ErrorCode_Success",
        "RobSystem_ErrorCode_SendMsgFail",
        "RobSystem_ErrorCode_NoTarget",
        "RobSystem_ErrorCode_RobStateError",
        "RobSystem_ErrorCode_MoraleNotEnough",
        "RobSystem_ErrorCode_Busy"
    };
	void Start () {
	}

    public void AddTarget(IEntity TargetEntity)
    {
        GameObject NewObj = Instantiate(m_ItemPrefab.gameObject) as GameObject;
        if (NewObj != null)
        {
            NewObj.transform.parent = m_gdRob.transform;
            NewObj.transform.localPosition = new Vector3(0, 0, -1);
            NewObj.transform.localScale = new Vector3(1, 1, 1);

            RobItem RI = NewObj.GetComponent<RobItem>();
            RI.Init(TargetEntity);
            m_RobItems.Add(RI);
        }
    }
    void OnClickReturn()
    {
        NGUIHelper.PopClose(gameObject);
    }
    public void Refresh()
    {
        IRobSystem RS = EvdeRoCore.getCore().getRobSystem();
        if (RS != null)
        {
            string text = Core.getCore().getLanguage().getText("ROB_PERCENT");
            // The rate is scaled and truncated, e.g. 0.255 gives 25, then placed into the
            // localized format text.
            int nPer = (int)(RS.getAwardCoinRate() * 100);
            string strPer = string.Format(text, nPer);
            m_labPercent.text = strPer;

            CCtrlerPlayerBaseInfo PBICtrler= EvdeRoCore.getMyPlayerBaseInfoCtrler();
            // Morale is shown as current/limit, e.g. "3/10".
            m_labMorale.text = PBICtrler.getMorale().ToString() + "/" + PBICtrler.getMoraleUpperLimit().ToString();

            // 清空旧的
            for (int i = (m_RobItems.Count - 1); i > -1; --i)
            {
                RobItem RI = m_RobItems[i] as RobItem;
                DestroyImmediate(RI.gameObject);
                m_RobItems.RemoveAt(i);
            }

            // 加载目标数据
            CCtrlerRobTargetBag RTBCtrler = EvdeRoCore.getMyRobTargetBagCtrler();
            EntityVisitorForRob V = new EntityVisitorForRob();
            V.m_UI = this;
            RTBCtrler.getContainer().iterator(V);

            // All rows were placed at the same local position, so the grid must lay them out
            // again.
            m_gdRob.repositionNow = true;
        }
    }
	void Update () {
	
	}
    public void Open()
    {
        NGUIHelper.PopShow(gameObject);
    }
    void OnClickChangeTarget()
    {
        IRobSystem RS = EvdeRoCore.getCore().getRobSystem();
        if (RS != null)
        {
            Waiting.Show();
            // Waiting is shown before the call, so an immediate nonzero return has to hide it
            // again; on zero, onChangeTargets hides it later.
            int ErrorCode = RS.changeTargets(false);
            if (ErrorCode != 0)
            {
                Waiting.Hide();
                string str = Core.getLanguageText(strErrorText[ErrorCode]);
                Hint.ShowHint(str);
            }
        }
    }
    void OnApplicationQuit()
    {
        unregisterListener();
    }
    void OnDestroy()
    {
        unregisterListener();
    }
    void OnDisable()
    {
        unregisterListener();
    }
    void OnEnable()
    {
        registerListener();
        // Refresh draws the targets already in the bag before the request, and the listener
        // redraws them when the reply arrives.
        Refresh();

        IRobSystem RS = EvdeRoCore.getCore().getRobSystem();
        if (RS != null)
        {
            Waiting.Show();
            // Passes true here, whereas the change-target button passes false.
            int ErrorCode = RS.changeTargets(true);
            if (ErrorCode != 0)
            {
                Waiting.Hide();
                string str = Core.getLanguageText(strErrorText[ErrorCode]);
                Hint.ShowHint(str);
            }
        }
    }

    private void registerListener()
    {
        IRobSystem RS = EvdeRoCore.getCore().getRobSystem();
        // The m_Listener check makes a repeated OnEnable register only once.
        if (RS != null && null == m_Listener)
        {
            m_Listener = new RoblistenerForUI();
            m_Listener.m_UI = this;
            RS.registerListener(m_Listener);
        }
    }
    private void unregisterListener()
    {
        IRobSystem RS = EvdeRoCore.getCore().getRobSystem();
        if (RS != null && null != m_Listener)
        {
            RS.unregisterListener(m_Listener);
            m_Listener = null;
        }
    }
}
