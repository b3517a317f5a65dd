/*
 * Builds the prize list panel and handles taking prizes and redeeming gift codes. Refresh destroys
 * all rows, recreates one PrizeItem per entity in the player's prize bag through
 * PrizeContainerVisitor, then hides duplicate not-ready prizes. Two listeners are registered
 * together while the panel is enabled. The prize manager listener refreshes the list after a
 * successful take, and the gift listener reports the result of a code entered through the text
 * dialog. Both hide the Waiting indicator that was shown when the request was sent.
 */
using UnityEngine;
using System.Collections;
using EvdeRo;

public class GiftListenerForUI : IGiftSystemListener
{
    /// <summary>
    /// Indexed by the gift error code, so the order must match the codes.
    /// </summary>
    private string[] strErrorCodes = {
		"Gift_ErrorCode_Success",
        "Gift_ErrorCode_SendMsgFail",
        "Gift_ErrorCode_NoGiftOrStateError",
        "Gift_ErrorCode_Busy"
	};
    public override void onQueryCompleted(IGiftSystem pGiftSystem, int ErrorCode)
    {
    }

    public override void onTakeCompleted(IGiftSystem pGiftSystem, int ErrorCode)
    {
        Waiting.Hide();
        // Every result, success included, is shown as a hint text.
        string hint = Core.getCore().getLanguage().getText(strErrorCodes[ErrorCode]);
        Hint.ShowHint(hint);
    }
}

public class PrizeManagerListenerForUI : IPrizeManagerListener
{
    public PrizeUI m_UI;

    public override void onTakePrize(IPrizeManager pPrizeManager, int ErrorCode, IUniqueId pPrizeId)
    {
        Waiting.Hide();
        if (ErrorCode == EvdeRoCore.Prize_ErrorCode_SpaceOfCardBagNotEnough)
        {
            DialogCardBagFull.ShowDialog();
        }
        else if (ErrorCode == EvdeRoCore.Prize_ErrorCode_Success)
        {
            // Success rebuilds the whole list, so the taken row is redrawn from the prize bag's
            // current state.
            m_UI.Refresh();
            UISound.getUISound().PlayReceiveCoin();
        }
        else
        {
            string HintText = Core.getLanguageText(PrizeErrorCodes.StrErrorCode[ErrorCode]);
            Hint.ShowHint(HintText);
        }
    }

    /// <summary>
    /// Handled like a single take, except that success is tested against literal zero and no sound
    /// is played.
    /// </summary>
    public override void onTakeAllPrizes(IPrizeManager pPrizeManager, int ErrorCode)
    {
        Waiting.Hide();
        if (ErrorCode == EvdeRoCore.Prize_ErrorCode_SpaceOfCardBagNotEnough)
        {
            DialogCardBagFull.ShowDialog();
        }
        else if (ErrorCode == 0)
        {
            m_UI.Refresh();
        }
        else
        {
            string HintText = Core.getLanguageText(PrizeErrorCodes.StrErrorCode[ErrorCode]);
            Hint.ShowHint(HintText);
        }
    }
}

public class PrizeContainerVisitor : IEntityVisitor
{
    public PrizeUI m_UI;

    public override bool onAccept(IEntity pEntity)
    {
        m_UI.AddPrizeItem(pEntity);

        return true;
    }
}

public class PrizeUI : MonoBehaviour {
    public UIPanel m_pnlPrizeList;
	
	public PrizeItem ItemPrefab;
    public UIButton m_btnClose;
	
	private PrizeManagerListenerForUI m_Listener;
    private GiftListenerForUI m_GiftListener;
    /// <summary>
    /// Holds every row created by AddPrizeItem, including rows that their own Init hid.
    /// </summary>
    private ArrayList m_PrizeItems;
	
	public PrizeUI(){
        m_PrizeItems = new ArrayList();
    }
    public void Open()
    {
        NGUIHelper.SwipingShow(gameObject);
    }
    public void AddPrizeItem(IEntity pEntity)
    {
        GameObject NewObj = Instantiate(ItemPrefab.gameObject) as GameObject;
        if (NewObj != null)
        {
            NewObj.transform.parent = m_pnlPrizeList.transform;
            NewObj.transform.localPosition = new Vector3(0f, 0f, -1f);
            NewObj.transform.localScale = new Vector3(1f, 1f, 1f);

            PrizeItem PI = NewObj.GetComponent<PrizeItem>();
            PI.Init(pEntity);
            // The name gives each row an ordering key. Claimable rows are all named "10000";
            // others get their progress percent padded by "000#.000", e.g. 42.5 gives "0042.500".
            // The padding makes name order follow numeric order, so even "0100.000" sorts below
            // "10000".
            if (PI.CanTake())
            {
                int Temp = 10000;
                PI.name = Temp.ToString("D5");
            }
            else
            {
                PI.name = PI.m_PBI.getPrizeProgressPercent().ToString("000#.000");
            }
            m_PrizeItems.Add(PI);
        }
    }
    public void Remove(IUniqueId PrizeId)
    {
        string strPrizeId = PrizeId.toString();
        for (int i = m_PrizeItems.Count - 1; i > -1; --i)
        {
            PrizeItem PI = m_PrizeItems[i] as PrizeItem;
            // Rows are matched by comparing the entity's name with the id's string form, and only
            // the first match is removed.
            if (PI.getEntity().getName() == strPrizeId)
            {
                UnityEngine.Object.DestroyImmediate(PI.gameObject);
                m_PrizeItems.RemoveAt(i);

                UIGrid GD = m_pnlPrizeList.GetComponent<UIGrid>();
                GD.repositionNow = true;
                return;
            }
        }
    }
    public void Refresh()
    {
        IPrizeManager PM = EvdeRoCore.getCore().getPrizeManager();
        // Without a prize manager the old rows are left untouched.
        if (PM == null)
        {
            return;
        }

        CCtrlerPrizeBag PBCtrler = EvdeRoCore.getCore().getPlayerManager().getMyPrizeBag();
        if (PBCtrler != null)
        {
            //清空旧的奖励
            for (int i = m_PrizeItems.Count - 1; i >= 0; --i)
            {
                PrizeItem PI = m_PrizeItems[i] as PrizeItem;
                UnityEngine.Object.DestroyImmediate(PI.gameObject);
                m_PrizeItems.RemoveAt(i);
            }

            PrizeContainerVisitor V = new PrizeContainerVisitor();
            V.m_UI = this;
            PBCtrler.getContainer().iterator(V);

            UIGrid GD = m_pnlPrizeList.GetComponent<UIGrid>();
            GD.repositionNow = true;

            //去除重复的奖励
            for (int i = 0; i < m_PrizeItems.Count; ++i)
            {
                PrizeItem PIParent = m_PrizeItems[i] as PrizeItem;
                if (PIParent.CanTake() || !NGUITools.GetActive(PIParent.gameObject))
                {
                    continue;
                }

                for (int j = 0; j < m_PrizeItems.Count; ++j)
                {
                    PrizeItem PIChild = m_PrizeItems[j] as PrizeItem;
                    if (i == j || PIChild.CanTake() || PIParent.m_PBI.getPrizeType() != PIChild.m_PBI.getPrizeType())
                    {
                        continue;
                    }

                    if (PIParent.m_PBI.getPrizeTag() < PIChild.m_PBI.getPrizeTag())
                    {
                        NGUITools.SetActive(PIChild.gameObject, false);
                    }
                }
            }
        }
    }
	void Start () {
        RegisterListener();
        Refresh();
        // OnEnable runs before Start, so on first activation both call RegisterListener and
        // Refresh, and the m_Listener check prevents a second registration.
        Invoke("FreshGuide", 1f);
    }
	void OnEnable()
    {
        RegisterListener();
        Refresh();
    }
    void OnTextDialogResult(bool bConfirm, string Text)
    {
        if (bConfirm)
        {
            // The entered text goes to the gift system unchanged, and
            // GiftListenerForUI.onTakeCompleted later hides Waiting and shows the result.
            EvdeRoCore.getCore().getGiftSystem().take(Text);
            Waiting.Show();
        }
    }
    void OnClickTakePrize()
    {
        string TipText = Core.getCore().getLanguage().getText("TAKE_GIFT_TITLE");
        DialogInputText.ShowDialog(TipText, OnTextDialogResult);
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
    void RegisterListener()
    {
        IPrizeManager PM = EvdeRoCore.getCore().getPrizeManager();
        // If the prize manager is missing, neither listener is registered, and the gift listener
        // is registered and released together with m_Listener.
        if (PM != null && null == m_Listener)
        {
            m_Listener = new PrizeManagerListenerForUI();
            m_Listener.m_UI = this;
            PM.registerListener(m_Listener);

            m_GiftListener = new GiftListenerForUI();
            EvdeRoCore.getCore().getGiftSystem().registerListener(m_GiftListener);
        }
    }
    void UnregisterListener()
    {
        IPrizeManager PM = EvdeRoCore.getCore().getPrizeManager();
        if (PM != null && null != m_Listener)
        {
            PM.unregisterListener(m_Listener);
            m_Listener = null;

            EvdeRoCore.getCore().getGiftSystem().unregisterListener(m_GiftListener);
            m_GiftListener = null;
        }
    }
    void OnClickReturn()
    {
        NGUIHelper.SwipingClose(gameObject);

        // 新手引导
        FresherGuide guide = FresherGuide.Instance;
        // Leaving the panel also closes a guide that has not finished.
        if (guide != null && !guide.Finished)
            guide.Close();
    }

    void FreshGuide()
    {
        FresherGuide guide = FresherGuide.Instance;
        if (guide == null || guide.Finished)
            return;

        // Each active row adds the first direct child carrying a UIButton as a step 0 trigger of
        // the second guide, while inactive rows such as hidden duplicates are skipped. The close
        // button becomes step 1.
        for (int i = m_pnlPrizeList.transform.childCount - 1; i >= 0; --i)
        {
            Transform tr = m_pnlPrizeList.transform.GetChild(i);
            if (tr == null || !tr.gameObject.activeInHierarchy)
                continue;
            UIButton ui = null;
            for (int j = 0; j < tr.childCount; j++)
            {
                Transform ctr = tr.GetChild(j);
                ui = ctr.GetComponent<UIButton>();
                if (ui != null)
                {
                    guide.RegisterTrigger((int)GuideType.Second, 0, ui.gameObject);
                    break;
                }
            }
        }

        guide.RegisterTrigger((int)GuideType.Second, 1, m_btnClose.gameObject);
        guide.StartGuide((int)GuideType.Second);
    }
}
