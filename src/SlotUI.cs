/*
 * Runs the card-draw screen for three slot kinds: friendly, gold and timed, each with a single
 * draw and a ten draw. Each draw method stores its kind in the static m_ST, which
 * CameraAnimationEvent and both result screens read, and then asks the core slot to extract. Error
 * codes reset m_ST to satNone and call MoveOut, so the camera returns to the slot panel. Other
 * codes swipe this screen closed and show Waiting. RefreshUI runs every frame to redraw costs,
 * affordability colors and the timed activity, and it requeries the timed slot about every 10
 * seconds.
 */
using UnityEngine;

public class SlotUI : MonoBehaviour {
    /// <summary>
    /// satNone means no draw is pending. CameraAnimationEvent.OnCameraMoveOutEnd shows the slot
    /// panel for it instead of drawing.
    /// </summary>
    public enum ESlotActionType
    {
        satNone = 0,
        satFriendOne,
        satFriendTen,
        satGoldOne,
        satGoldTen,
        satTimeOne,
        satTimeTen,

    }
    public CameraAnimationEvent m_SlotCameraAnimationEvent;
    /// <summary>
    /// Static, so every component reads the same current draw. It is set by the draw methods and
    /// the again buttons, and cleared to satNone on errors and on return.
    /// </summary>
    public static ESlotActionType m_ST;
    public ParticleSystem m_SlotParticle;


    public UILabel m_RestTime;
    public UILabel m_ActivityInfo;
    public Color m_AcitveColor;
    public Color m_DeacitveColor;
    public GameObject m_TitleBar;    

    public Color m_NormalColor;
    public Color m_AlarmColor;
    public UILabel m_CoseFriendlyPoint; /* 友情点一次, 缺少友情点的时候显示红色 */
    public UILabel m_CoseFriendlyPointTen; /* 友情点十连, 缺少友情点的时候显示红色 */
    public UILabel m_CostGold; /* 耗费魂币一次,魂币不足时显示红色 */
    public UILabel m_CostGoldTen; /* 耗费魂币十连, 魂币不足时显示红色*/

    public UILabel m_ActivityName; /* 当前活动名称 */
    public UIButton m_btnTimedSlot; /* 时空抽卡 */
    public UIButton m_btnTimedSlotTen; /* 时空抽卡十连 */
    public UILabel m_labNextTimePercent; /* 时空抽卡 下次必出紫卡的次数 */

    public UILabel m_CostTime; /* 时空抽卡单抽所耗费的金币数*/
    public UILabel m_CostTimeTen; /* 时空抽卡十连抽所耗费的金币数*/

    public UIPanel pnlSlotResult;
    public UIPanel pnlSlotResultTen;

    public UIButton m_btnGemSlot;

    /// <summary>
    /// Seconds left until the next timed-slot query in RefreshUI. After it runs out it is reset to
    /// the literal 10, not to its inspector value.
    /// </summary>
    public float m_TimeRest = 10f;

    public void SlotFriendlyOne()
    {
        // m_ST is set before extracting, since the camera events and result screens later read it
        // to choose which slot to show and how many cards.
        m_ST = ESlotActionType.satFriendOne;

        /* 友情点一次 */
        int err_code = EvdeRo.EvdeRoCore.getCore().getFriendlySlot().extractCard(false);
        if (err_code == EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess)
        {
            DialogPayMoney.ShowDialog();
        }
        if(err_code == EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough)
        {
            DialogCardBagFull.ShowDialog();
        }
        // The two dialog codes have already shown their dialog above and fall to the last branch.
        // Any other positive code shows the localized text at StrErrorCode[err_code]. Zero,
        // StrErrorCode's success entry, is neither dialog code, so it and negative codes take the
        // middle branch.
        if (err_code > 0
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough
            )
        {
            string str = (Core.getLanguageText(SlotErrorCode.StrErrorCode[err_code]));
            Hint.ShowHint(str, false);
            // Resetting to satNone makes OnCameraMoveOutEnd show m_pnlSlots after the MoveOut
            // below. Left at the draw value, it would call this draw method again once the out
            // clip ends.
            m_ST = ESlotActionType.satNone;

            m_SlotCameraAnimationEvent.MoveOut();
        }
        else if (err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough)
        {
            // The screen swipes closed and Waiting is shown.
            NGUIHelper.SwipingClose(this.gameObject);
            Waiting.Show();
        }
        else
        {
            m_ST = ESlotActionType.satNone;
            // After the dialog, the camera returns to the slot panel in the same way as for other
            // errors.
            m_SlotCameraAnimationEvent.MoveOut();
        }
    }

    public void SlotFriendlyTen()
    {
        // The same three outcomes as SlotFriendlyOne, for a ten draw with extractCard(true).
        m_ST = ESlotActionType.satFriendTen;

        /* 友情点十连抽 */
        int err_code = EvdeRo.EvdeRoCore.getCore().getFriendlySlot().extractCard(true);
        if (err_code == EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess)
        {
            DialogPayMoney.ShowDialog();
        }
        if (err_code == EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough)
        {
            DialogCardBagFull.ShowDialog();
        }
        if (err_code > 0
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough
            )
        {
            string str = (Core.getLanguageText(SlotErrorCode.StrErrorCode[err_code]));
            Hint.ShowHint(str, false);
            m_ST = ESlotActionType.satNone;

            m_SlotCameraAnimationEvent.MoveOut();
        }
        else if (err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough)
        {
            NGUIHelper.SwipingClose(this.gameObject);
            Waiting.Show();
        }
        else
        {
            m_ST = ESlotActionType.satNone;
            m_SlotCameraAnimationEvent.MoveOut();
        }
    }

    public void SlotGoldOne()
    {
        m_ST = ESlotActionType.satGoldOne;

        /* 魂币一次 */
        int err_code = EvdeRo.EvdeRoCore.getCore().getGoldSlot().extractCard(false);
        if (err_code == EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess)
        {
            DialogPayMoney.ShowDialog();
        }
        if (err_code == EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough)
        {
            DialogCardBagFull.ShowDialog();
        }
        if (err_code > 0
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough
            )
        {
            string str = (Core.getLanguageText(SlotErrorCode.StrErrorCode[err_code]));
            Hint.ShowHint(str, false);
            m_ST = ESlotActionType.satNone;

            m_SlotCameraAnimationEvent.MoveOut();
        }
        else if (err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough)
        {
            NGUIHelper.SwipingClose(this.gameObject);
            m_ST = ESlotActionType.satGoldOne;
            Waiting.Show();
        }
        else
        {
            m_ST = ESlotActionType.satNone;
            m_SlotCameraAnimationEvent.MoveOut();
        }
    }

    public void SlotGoldTen()
    {
        m_ST = ESlotActionType.satGoldTen;

        /* 魂币十连抽 */
        int err_code = EvdeRo.EvdeRoCore.getCore().getGoldSlot().extractCard(true);
        if (err_code == EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess)
        {
            DialogPayMoney.ShowDialog();
        }
        if (err_code == EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough)
        {
            DialogCardBagFull.ShowDialog();
        }
        if (err_code > 0
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough
            )
        {
            string str = (Core.getLanguageText(SlotErrorCode.StrErrorCode[err_code]));
            Hint.ShowHint(str, false);
            m_ST = ESlotActionType.satNone;

            m_SlotCameraAnimationEvent.MoveOut();
        }
        else if (err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough)
        {
            NGUIHelper.SwipingClose(this.gameObject);
            m_ST = ESlotActionType.satGoldTen;
            Waiting.Show();
        }
        else
        {
            m_ST = ESlotActionType.satNone;
            m_SlotCameraAnimationEvent.MoveOut();
        }
    }

    /// <summary>
    /// RefreshUI enables the timed buttons only while getActivityId is above -1.
    /// OnCameraMoveOutEnd, however, can call this method regardless of that state.
    /// </summary>
    public void SlotTimeOne()
    {
        m_ST = ESlotActionType.satTimeOne;

        /* 时空抽卡一次 */
        int err_code = EvdeRo.EvdeRoCore.getCore().getTimedSlot().extractCard(false);
        if (err_code == EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess)
        {
            DialogPayMoney.ShowDialog();
        }
        if (err_code == EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough)
        {
            DialogCardBagFull.ShowDialog();
        }
        if (err_code > 0
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough
            )
        {
            string str = (Core.getLanguageText(SlotErrorCode.StrErrorCode[err_code]));
            Hint.ShowHint(str, false);
            m_ST = ESlotActionType.satNone;

            m_SlotCameraAnimationEvent.MoveOut();
        }
        else if (err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough)
        {
            NGUIHelper.SwipingClose(this.gameObject);
            m_ST = ESlotActionType.satTimeOne;
            Waiting.Show();
        }
        else
        {
            m_ST = ESlotActionType.satNone;
            m_SlotCameraAnimationEvent.MoveOut();
        }
    }

    public void SlotTimeTen()
    {
        m_ST = ESlotActionType.satTimeTen;

        /* 时空抽卡十连抽 */
        int err_code = EvdeRo.EvdeRoCore.getCore().getTimedSlot().extractCard(true);
        if (err_code == EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess)
        {
            DialogPayMoney.ShowDialog();
        }
        if(err_code == EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough)
        {
            DialogCardBagFull.ShowDialog();
        }
        if (err_code > 0
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough
            )
        {
            string str = (Core.getLanguageText(SlotErrorCode.StrErrorCode[err_code]));
            Hint.ShowHint(str, false);
            m_ST = ESlotActionType.satNone;

            m_SlotCameraAnimationEvent.MoveOut();
        }
        else if (err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess
            && err_code != EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough)
        {
            NGUIHelper.SwipingClose(this.gameObject);
            m_ST = ESlotActionType.satTimeTen;

            Waiting.Show();
        }
        else
        {
            m_ST = ESlotActionType.satNone;
            m_SlotCameraAnimationEvent.MoveOut();
        }
    }

    /// <summary>
    /// Closes an unfinished beginner guide before loading the MainCity level.
    /// </summary>
    private void OnClickReturn()
    {
        FresherGuide fs = FresherGuide.Instance;
        if (fs != null && !fs.Finished)
        {
            fs.Close();
        }

        LevelLoading.LoadLevel("MainCity", "MainCity");
    }

    private void OnClickFriendlyOne()
    {
        SlotFriendlyOne();        
    }
    private void OnClickFriendlyTen()
    {
        SlotFriendlyTen();
        
    }

    private void OnClickGoldTen()
    {
        SlotGoldTen();        
    }

    /// <summary>
    /// The guide is closed after the draw call. CameraAnimationEvent.OnCameraMoveInEnd starts guide
    /// 10 again, with triggers 1 and 2, after a single gold result.
    /// </summary>
    private void OnClickGoldOne()
    {
        SlotGoldOne();

        FresherGuide fs = FresherGuide.Instance;
        if (fs != null && !fs.Finished)
        {
            fs.Close();
        }
    }

    private void OnClickTimeOne()
    {
        SlotTimeOne();        
    }
    private void OnClickTimeTen()
    {
        SlotTimeTen();        
    }

	// Use this for initialization
	void Start () {

        // Base info for all three slots is requested when the friendly slot exists. RefreshUI
        // reads costs and activity data from the same slot objects.
        EvdeRo.IFriendlySlot fl = EvdeRo.EvdeRoCore.getCore().getFriendlySlot();
        if (fl != null)
        {
            EvdeRo.EvdeRoCore.getCore().getFriendlySlot().queryBaseInfo();
            EvdeRo.EvdeRoCore.getCore().getGoldSlot().queryBaseInfo();
            EvdeRo.EvdeRoCore.getCore().getTimedSlot().queryBaseInfo();

            EvdeRo.IStrKeyValueContainer player_info = PlayerInfoHelpler.getMyPlayerBaseInfoProperty();
        }

        FresherGuide fs = FresherGuide.Instance;
        // Binds trigger 0 of guide 10 to m_btnGemSlot and starts the guide, but only while it is
        // unfinished and the button is set.
        if(fs != null && !fs.Finished && m_btnGemSlot != null )
        {
            fs.RegisterTrigger(10, 0, m_btnGemSlot.gameObject);
            fs.StartGuide(10);
        }
	}
	
	// Update is called once per frame
	void Update () {


        // RefreshUI runs every frame, so the labels, colors and the 10-second query countdown all
        // advance per frame.
        RefreshUI();
	}

    public void RefreshUI()
    {
        // Nothing updates unless the timed slot exists and the player is valid, and the query
        // countdown also pauses in that case.
        EvdeRo.ITimedSlot tmSlot = EvdeRo.EvdeRoCore.getCore().getTimedSlot();
        if (tmSlot != null && PlayerInfoHelpler.isValidMyPlayer())
        {

            /* 刷新友情点耗费情况 */
            m_CoseFriendlyPoint.text = EvdeRo.EvdeRoCore.getCore().getFriendlySlot().getOnceBean().ToString();
            // Each cost label shows its price and turns m_AlarmColor when the balance is below it.
            // For example, 150 friendly points against a single cost of 100 and a ten cost of 1000
            // leaves the single label normal and puts the ten label in alarm.
            if (PlayerInfoHelpler.getMyFriendlyBean() >= EvdeRo.EvdeRoCore.getCore().getFriendlySlot().getOnceBean())
            {
                m_CoseFriendlyPoint.color = m_NormalColor;
            }
            else
            {
                m_CoseFriendlyPoint.color = m_AlarmColor;
            }
            m_CoseFriendlyPointTen.text = EvdeRo.EvdeRoCore.getCore().getFriendlySlot().getSeriesBean().ToString();
            if (PlayerInfoHelpler.getMyFriendlyBean() >= EvdeRo.EvdeRoCore.getCore().getFriendlySlot().getSeriesBean())
            {
                m_CoseFriendlyPointTen.color = m_NormalColor;
            }
            else
            {
                m_CoseFriendlyPointTen.color = m_AlarmColor;
            }


            /* 刷新魂币耗费情况 */
            m_CostGold.text = EvdeRo.EvdeRoCore.getCore().getGoldSlot().getOnceBean().ToString();
            if (PlayerInfoHelpler.getMyGold() >= EvdeRo.EvdeRoCore.getCore().getGoldSlot().getOnceBean())
            {
                m_CostGold.color = m_NormalColor;
            }
            else
            {
                m_CostGold.color = m_AlarmColor;
            }
            m_CostGoldTen.text = EvdeRo.EvdeRoCore.getCore().getGoldSlot().getSeriesBean().ToString();
            if (PlayerInfoHelpler.getMyGold() >= EvdeRo.EvdeRoCore.getCore().getGoldSlot().getSeriesBean())
            {
                m_CostGoldTen.color = m_NormalColor;
            }
            else
            {
                m_CostGoldTen.color = m_AlarmColor;
            }


            /* 刷新时空抽卡耗费情况 */
            m_CostTime.text = tmSlot.getOnceBean().ToString();
            // Timed draws are checked against the same gold balance as gold draws.
            if (PlayerInfoHelpler.getMyGold() >= tmSlot.getOnceBean())
            {
                m_CostTime.color = m_NormalColor;
            }
            else
            {
                m_CostTime.color = m_AlarmColor;
            }
            m_CostTimeTen.text = tmSlot.getSeriesBean().ToString();
            if (PlayerInfoHelpler.getMyGold() >= tmSlot.getSeriesBean())
            {
                m_CostTimeTen.color = m_NormalColor;
            }
            else
            {
                m_CostTimeTen.color = m_AlarmColor;
            }

            /* 刷新活动和活动开始倒计时 */
            if (tmSlot.getActivityId() > -1)
            {
                // An activity id above -1 takes this branch: the timed buttons are enabled, the
                // purple-card list is built, and the countdown targets getCloseTime.
                m_RestTime.color = m_AcitveColor;
                m_ActivityName.text = tmSlot.getActivityName();
                m_btnTimedSlot.isEnabled = true;
                m_btnTimedSlotTen.isEnabled = true;

                int purple_card_count = tmSlot.getPurpleCardInfoCount();
                string str = string.Empty;
                // Builds one NGUI color-tagged entry per purple card, separated by two spaces.
                // Extracted cards get a different color tag from the others.
                for (int i = 0; i < tmSlot.getPurpleCardInfoCount(); ++i)
                {
                    if (i < purple_card_count)
                    {
                        EvdeRo.PurpleCardInfo pci = tmSlot.getPurpleCardInfo(i);
                        string cardDisplayName = CardInfoHelper.getCardDisplayName(pci.Card);
                        if (pci.Extracted)
                        {
                            str += "[6dff70]" + cardDisplayName + "[-]  ";
                        }
                        else
                        {
                            str += "[d89f17]" + cardDisplayName + "[-]  ";
                        }
                    }                     
                }
                m_ActivityInfo.text = str;

                EvdeRo.SWIGTYPE_p_time_t diff_time = EvdeRo.EvdeRoCore.getCore().CalcNowToAfterTime(tmSlot.getCloseTime());
                EvdeRo.TimeHMS hms = EvdeRo.EvdeRoCore.TimeDiffToHMS(diff_time);
                // The fields are joined without padding, e.g. 1 hour, 5 minutes and 9 seconds
                // shows as 1:5:9.
                m_RestTime.text = hms.Hour.ToString() + ":" + hms.Min.ToString() + ":" + hms.Sec.ToString();

                // Shows the remaining card count. The other branch shows 0 instead.
                m_labNextTimePercent.text = tmSlot.getRemainderCardCount().ToString();
            }
            else
            {
                m_RestTime.color = m_DeacitveColor;
                // Uses the same H:M:S format, but counts down to getNextOpenTime and shows the
                // next activity's name and description.
                EvdeRo.SWIGTYPE_p_time_t diff_time = EvdeRo.EvdeRoCore.getCore().CalcNowToAfterTime(tmSlot.getNextOpenTime());
                EvdeRo.TimeHMS hms = EvdeRo.EvdeRoCore.TimeDiffToHMS(diff_time);
                m_RestTime.text = hms.Hour.ToString() + ":" + hms.Min.ToString() + ":" + hms.Sec.ToString();
                m_ActivityName.text = tmSlot.getNextActivityName();
                m_ActivityInfo.text = tmSlot.getNextActivityDescription();
                m_btnTimedSlot.isEnabled = false;
                m_btnTimedSlotTen.isEnabled = false;

                m_labNextTimePercent.text = "0";
            }

            // Example: at 60 frames per second the countdown passes zero after about 600 frames,
            // and then the timed slot is queried again.
            m_TimeRest -= Time.deltaTime;
            if (m_TimeRest < 0f)
            {
                m_TimeRest = 10f;
                tmSlot.queryBaseInfo();
            }            
        }
    }
    void OnEnable()
    {
        // The single timed button starts disabled on every enable until RefreshUI sees an activity
        // id above -1. The ten button is left as it was.
        if(m_btnTimedSlot != null)
            m_btnTimedSlot.isEnabled = false;

        EvdeRo.ITimedSlot tmSlot = EvdeRo.EvdeRoCore.getCore().getTimedSlot();
        if (tmSlot != null)
        {
            // Requests base info for all three slots and shows Waiting. On the first activation
            // OnEnable runs before Start, so Start requests the same info a second time.
            EvdeRo.EvdeRoCore.getCore().getFriendlySlot().queryBaseInfo();
            EvdeRo.EvdeRoCore.getCore().getGoldSlot().queryBaseInfo();
            EvdeRo.EvdeRoCore.getCore().getTimedSlot().queryBaseInfo();
            Waiting.Show();
        }

        // The title bar follows this screen's enabled state: it is shown here and hidden in
        // OnDisable.
        if(m_TitleBar != null)
            NGUITools.SetActive(m_TitleBar, true);
    }


    void OnDisable()
    {
        if(m_TitleBar != null)
            NGUITools.SetActive(m_TitleBar, false);
    }
}
