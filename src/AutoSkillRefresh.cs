/*
 * Drives the panel that rerolls a chosen card's automatic skill and can swap the rolled skill in.
 * It reads all of its state from the core's auto-skill refresher. Picking a card goes through the
 * TargetCard setter, usually via OnCardItemClicked from SkillRefreshSelectCtrler; the setter
 * stores the card's id on the refresher, enables the Refresh and Replace buttons and redraws the
 * panel. Any action that would throw away a pending new skill of quality above 2 first asks for
 * confirmation. It records the follow-up step in m_GST and resumes in
 * OnDialogResultForGiveupSkill. A listener registered in OnEnable, and removed on disable, destroy
 * or quit, ties refresher events back to this panel, while Update blinks the new skill name.
 */
using Initialize;
using Initialize.Login;
using Initialize.LogicArgs;
using EvdeRo;
using UnityEngine;

/**
* 军师改技能界面
*/



public class AutoSkillRefresh : MonoBehaviour
{
    /// <summary>
    /// Confirmation text shown by Dialog.ShowDialog whenever rerolling, closing or changing card
    /// would discard a new skill whose quality is above 2.
    /// </summary>
    public string m_HintGiveupSkill;//放弃技能的提示
    public GameObject m_HintSelectCard;//提示选择武将
    public UILabel m_labCurSkillName;//当前技能名
    public UILabel m_labNewSkillName;//新技能名
    public UILabel m_labPrice;//价格
    public UILabel m_labRestTimes;//剩余次数
    public UIButton m_btnRefresh;//刷新
    public UIButton m_btnReplace;//替换
    public SkillRefreshSelectCtrler m_CardSelectController;//军师改技能武将选择控制器
    public CardBagItem m_CBI;//技能武将格子控件
    /// <summary>
    /// Indexed by skill quality minus one, so quality 3 picks element 2; every quality found in the
    /// skill library must lie between 1 and the array length.
    /// </summary>
    public Color[] m_SkillColor;//技能色
    public UILabel m_labCurSkillDescription;//当前技能描述
    public UILabel m_labNewSkillDescription;//新技能描述
    /// <summary>
    /// Refresh reads element 0 as the lower bound and element 2 as the upper bound of the
    /// high-quality probability, so the array needs at least three entries.
    /// </summary>
    public int[] m_PrecentValue;//小中大概率的界限值
    public Color m_NormalColor;//普通色
    public Color m_AlarmColor;//用于元宝数不够时加红
    /// <summary>
    /// Length in seconds of one fade of the new skill name, in or out; Update divides by it, so it
    /// must be above zero.
    /// </summary>
    public float m_FlashInterval;//闪烁间隔
    private float m_RestTime;//用于统计的剩余时间
    /// <summary>
    /// Flips each time m_RestTime runs out; true means the name is fading in, false means it is
    /// fading out.
    /// </summary>
    private bool m_bShow;//是否显示

    /// <summary>
    /// Backing field for TargetCard. Start and OnDisable clear it directly, bypassing the setter,
    /// so the buttons and the refresher's stored id are not touched there.
    /// </summary>
    private IEntity m_TargetCard;//目标武将
    /**
    * 用于判断是否放弃技能时切换到哪个状态
    */
    private enum EGiveupSkillType
    {
        gstCloseWindow = 0,     //关闭窗口
        gstRefreshSkill = 1,    //刷新技能
        getChangeTargetCard = 2     //换武将
    };
    /// <summary>
    /// Must be assigned right before each give-up Dialog.ShowDialog call, because
    /// OnDialogResultForGiveupSkill reads it to decide what the confirmation continues with.
    /// </summary>
    EGiveupSkillType m_GST;//尝试放弃一个技能要切换的状态，0-关闭窗口，1-刷新技能，2-换武将
    private bool m_bSelected;
    /// <summary>
    /// Non-null exactly while registered with the refresher; registerLister and unregisterLister
    /// check it so a listener is never added twice or removed twice.
    /// </summary>
    private AutoSkillRefresherListerForUI m_Listener; 

    /// <summary>
    /// Buttons start disabled and the slot starts empty; only the TargetCard setter turns the
    /// buttons on once a card is chosen.
    /// </summary>
    void Start()
    {
        m_RestTime = m_FlashInterval;
        m_bShow = false;
        m_CBI.ResetDefaultCard();//重置武将格子控件
        m_btnRefresh.enabled = false;//设置刷新按钮不可用
        m_btnReplace.enabled = false;//设置替换按钮不可用
        m_TargetCard = null;  
    }
    public void Open()
    {
        NGUIHelper.SwipingShow(gameObject);
    }
    /// <summary>
    /// A full blink takes two intervals. For example, with m_FlashInterval 0.5 the alpha falls from
    /// 1 to 0 over 0.5 s while m_bShow is false, then rises back over the next 0.5 s.
    /// </summary>
    void Update()
    {
        m_RestTime -= Time.deltaTime;
        if (m_RestTime < 0)
        {
            m_RestTime = m_FlashInterval;
            m_bShow = !m_bShow;
        }
        Color l_c = m_labNewSkillName.color;
        if (m_bShow)
        {
            // Fading in: with interval 0.5 and 0.2 s left, alpha = (0.5 - 0.2) / 0.5 = 0.6.
            l_c.a = 1.0f*(m_FlashInterval - m_RestTime) / m_FlashInterval;
        }
        else
        {
            l_c.a = 1.0f*m_RestTime / m_FlashInterval;
        }
        m_labNewSkillName.color = l_c;
        // Re-applied every frame from the getter, so the select-card hint follows m_TargetCard
        // even when the field is cleared without the setter.
        if (TargetCard == null)
        {
            NGUITools.SetActive(m_HintSelectCard, true);
        }
        else
        {
            NGUITools.SetActive(m_HintSelectCard, false);
        }
    }
    /// <summary>
    /// A success code shows the waiting screen. Gold shortage opens the pay dialog. Any other code
    /// is used directly as an index into AutoSkillRefreshErrorCode.StrErrorCode to get the
    /// localized message key.
    /// </summary>
    private void OnClickReplace()
    {
        IAutoSkillRefresher l_Refresher = EvdeRoCore.getCore().getAutoSkillRefresher();
        if (l_Refresher != null)
        {
            int l_rc = l_Refresher.replace();//替换技能
            if (l_rc != EvdeRoCore.AutoSkillRefresher_ErrorCode_Success)//如果替换失败，则
            {
                if (l_rc == EvdeRoCore.AutoSkillRefresher_ErrorCode_GoldNotEnough)//如果是元宝不足，则弹出充值对话框
                {
                    DialogPayMoney.ShowDialog();
                }
                else
                {
                    string l_str = Core.getLanguageText(AutoSkillRefreshErrorCode.StrErrorCode[l_rc]);//获得错误描述
                    Hint.ShowHint(l_str, false);//提示错误
                }
            }
            else //替换技能成功，则
            {
                Waiting.Show();//显示等待界面
            }
        }
    }
    /// <summary>
    /// Rerolling overwrites the pending new skill, so a quality above 2 (for example 3) asks first.
    /// A quality of 2 or less, or -1 when the name has no library entry, refreshes at once.
    /// </summary>
    private void OnClickRefresh()
    {
        IAutoSkillRefresher l_Refresher = EvdeRoCore.getCore().getAutoSkillRefresher();
        if (l_Refresher != null)
        {
            int l_Quality = getSkillQuality(l_Refresher.getNewAutoSkill());//获得新技能的品质
            if (l_Quality > 2)//如果新技能品质大于2，则
            {
                m_GST = EGiveupSkillType.gstRefreshSkill;//更改尝试放弃一个技能要切换的状态为gstRefreshSkill 刷新技能
                Dialog.ShowDialog(m_HintGiveupSkill, OnDialogResultForGiveupSkill);//提示放弃技能
            }
            else//如果新技能品质小于等于2，则
            {
                doRefreshSkill();//刷新技能
            }
        }
    }
    /// <summary>
    /// Without a valuable pending skill, it clears the refresher's target id and redraws the panel
    /// before swiping it closed. A high-quality pending skill routes through the confirmation
    /// dialog with gstCloseWindow instead.
    /// </summary>
    private void OnClickReturn()
    {
        IAutoSkillRefresher l_Refresher = EvdeRoCore.getCore().getAutoSkillRefresher();
        if (l_Refresher != null)
        {
            int l_Quality = getSkillQuality(l_Refresher.getNewAutoSkill());//获得新技能的品质
            if (l_Quality > 2)//如果新技能品质大于2，则
            {
                m_GST = EGiveupSkillType.gstCloseWindow;//更改尝试放弃一个技能要切换的状态为gstCloseWindow 关闭窗口
                Dialog.ShowDialog(m_HintGiveupSkill, OnDialogResultForGiveupSkill);//提示放弃技能
            }
            else//如果新技能品质小于等于2，则
            {
                l_Refresher.setTargetCardId(null);//设置目标卡的id为null
                Refresh();//刷新
                NGUIHelper.SwipingClose(gameObject);//关闭(上下滑动方式)
            }
        }
    }
    /// <summary>
    /// Keeps the buttons, the select hint and the refresher's target id in step with the chosen
    /// card. If the refresher is missing, only the UI changes, and Refresh is not called on select.
    /// </summary>
    private IEntity TargetCard
    {
        set
        {
            m_TargetCard = value;//获得目标卡
            IAutoSkillRefresher l_Refresher = EvdeRoCore.getCore().getAutoSkillRefresher();//获得技能刷新器
            if (m_TargetCard == null)//如果目标卡为null，则
            {
                NGUITools.SetActive(m_HintSelectCard, true);//激活提示选择武将
                m_btnRefresh.enabled = false;//刷新按钮设置为不可用
                m_btnReplace.enabled = false;//替换按钮设置为不可用
                if (l_Refresher != null)//如果技能刷新器不为null，则
                {
                    l_Refresher.setTargetCardId(null);//设置目标卡的id为null
                }
            }
            else//如果目标卡不为null，则
            {
                NGUITools.SetActive(m_HintSelectCard, false);//隐藏提示选择武将
                m_btnRefresh.enabled = true;//刷新按钮设置为可用
                m_btnReplace.enabled = true;//替换按钮设置为可用
                if (l_Refresher != null)//如果技能刷新器不为null，则
                {
                    // The refresher stores the card's unique id, not the entity; Refresh later
                    // reads this id back to find the card in the player's card bag.
                    l_Refresher.setTargetCardId(EvdeRoCore.getCardUniqueId(m_TargetCard));//设置目标卡的id为参数目标卡的id
                    Refresh();//刷新
                }
            }
        }
        get
        {
            return m_TargetCard;
        }
    }
    /**
    * 获得技能的品质
    * @param SkillName 技能名
    * @return 品质
    */
    public int getSkillQuality(string SkillName)
    {
        IStrKeyValueContainer l_StrContainer = EvdeRoCore.getCore().getSkillConfigManager().getAutoSkillLibrary().getStrContainer(SkillName);//获得技能描述
        int vResult = -1;
        if (l_StrContainer!=null)//如果技能描述不为null，则
        {
            vResult = l_StrContainer.getInt("Quality");//获得当前技能描述的品质，即键为Quality的值
        }
        return vResult;
    }
    /**
    * 刷新
    */
    public void Refresh()
    {
        IAutoSkillRefresher l_Refresher = EvdeRoCore.getCore().getAutoSkillRefresher();//获得技能刷新器
        if (l_Refresher != null)//如果技能刷新器不为null，则
        {
            m_labRestTimes.text = l_Refresher.getRemainderRefreshTimes().ToString();//设置剩余次数
            string l_Id = string.Empty;//设置空的id
            if (l_Refresher.getTargetCardId() != null)//如果目标卡的id不为null，则
            {
                l_Id = l_Refresher.getTargetCardId().toString();//刷新目标卡的id
            }
            IPlayerManager l_PlayerMgr = EvdeRoCore.getCore().getPlayerManager();//获得玩家管理器
            if (l_PlayerMgr == null)//如果玩家管理器为null，则
            {
                return;
            }
            IEntity l_MyEntity = l_PlayerMgr.getMyPlayerEntity();
            IEntity l_CardEntity = l_PlayerMgr.getCardBagContainer(l_MyEntity).getEntity(l_Id);
            // A found card fills the slot; otherwise the slot falls back to the default card, as
            // in Start.
            if (l_CardEntity != null)//如果卡不为null，则
            {
                m_CBI.InitializeCard(l_CardEntity);//武将格子控件初始化卡
            }
            else//如果卡为null，则
            {
                m_CBI.ResetDefaultCard();//武将格子控件重置为默认卡
            }
            IStrKeyValueContainer l_StrContainer = EvdeRoCore.getCore().getSkillConfigManager().getAutoSkillLibrary().getStrContainer(l_Refresher.getCurrentAutoSkill());//获得当前技能描述
            // Both the current and the new skill labels update only when the current skill has a
            // library entry; otherwise they keep their previous text.
            if (l_StrContainer != null)//如果当前技能描述不为null，则
            {
                int l_Quality = 1;//默认品质为1
                string l_Name;
                l_Name = l_StrContainer.getString("Name");//获得名字，即当前技能描述中名字一项中的值
                m_labCurSkillName.text = l_Name;//设置当前技能名
                l_Quality = l_StrContainer.getInt("Quality");//设置品质为当前技能描述中品质一项中的值
                // The quality must be 1 or higher to index m_SkillColor.
                m_labCurSkillName.color = m_SkillColor[l_Quality - 1];//设置名字的颜色
                m_labCurSkillDescription.text = l_StrContainer.getString("Descript");//设置当前技能描述
                string l_NewSkillName = l_Refresher.getNewAutoSkill();
                l_StrContainer = EvdeRoCore.getCore().getSkillConfigManager().getAutoSkillLibrary().getStrContainer(l_NewSkillName);
                if (l_StrContainer != null)//如果新技能描述不为null，则
                {
                    l_Name = l_StrContainer.getString("Name");//设置名字为新技能描述中名字一项中的值
                    l_Quality = l_StrContainer.getInt("Quality");//设置品质为新技能描述中品质一项的值
                    m_labNewSkillDescription.text = l_StrContainer.getString("Descript");//设置新技能描述

                }
                else//如果新技能描述为null，则
                {
                    // With no library entry for the new skill, the name and description are
                    // cleared, but l_Quality still holds the current skill's quality, so the new
                    // name takes that color.
                    l_Name = string.Empty;
                    m_labNewSkillDescription.text = string.Empty;
                }
                m_labNewSkillName.text = l_Name;//设置新技能名字
                m_labNewSkillName.color = m_SkillColor[l_Quality - 1];//设置名字的颜色
            }
            int l_Price = l_Refresher.getWillConsumeGold();//获得需要的元宝数
            m_labPrice.text = l_Price.ToString();//更改元宝
            // Having exactly the price counts as enough: with 20 gold and a price of 20, the label
            // stays in m_NormalColor.
            if (PlayerInfoHelpler.getMyGold() >= l_Price)//如果有足够的元宝，则
            {
                m_labPrice.color = m_NormalColor;//设置元宝颜色为普通色
            }
            else//如果没有足够的元宝，则
            {
                m_labPrice.color = m_AlarmColor;//设置元宝颜色为警示色
            }
            // Buckets the probability into 0, 1 or 2. With bounds 30 and 70, a value of 20 gives
            // 0, 80 gives 2, and 50 gives 1; values equal to a bound fall into the middle bucket.
            int l_higher = 0;//默认小
            float l_precent = l_Refresher.getHighQualityProbability();//获得高品质概率
            if (l_precent < m_PrecentValue[0])//概率按界限分为小中大
            {
                l_higher = 0;
            }
            else if (l_precent > m_PrecentValue[2]) //大
            {
                l_higher = 2;
            }
            else//中
            {
                l_higher = 1;
            }
        }
    }
    /**
    刷新技能
    */
    private void doRefreshSkill()
    {
        IAutoSkillRefresher l_Refresher = EvdeRoCore.getCore().getAutoSkillRefresher();//获得技能刷新器
        if (l_Refresher != null)//如果技能刷新器不为null，则
        {
            int l_rc = l_Refresher.refresh();//刷新技能
            if (l_rc != EvdeRoCore.AutoSkillRefresher_ErrorCode_Success)//如果失败，则
            {
                if (l_rc == EvdeRoCore.AutoSkillRefresher_ErrorCode_GoldNotEnough)//如果是元宝不足，则弹出充值提示框
                {
                    DialogPayMoney.ShowDialog();
                }
                else
                {
                    string l_str = Core.getLanguageText(AutoSkillRefreshErrorCode.StrErrorCode[l_rc]);//否则弹出错误提示信息
                    Hint.ShowHint(l_str, false);
                }
            }
            else//如果成功刷新技能，则
            {
                Waiting.Show();//显示等待界面
            }
        }
    }
    /**
    * 尝试放弃技能的对话框返回函数
    */
    public void OnDialogResultForGiveupSkill(bool bConfirm)
    {
        IAutoSkillRefresher l_Refresher = EvdeRoCore.getCore().getAutoSkillRefresher();
        if (l_Refresher != null && bConfirm)//如果技能刷新器不为null且点击了确定按钮，则
        {
            switch (m_GST)
            {
                case EGiveupSkillType.gstCloseWindow://如果要切换到关闭窗口的状态，则
                    NGUIHelper.SwipingClose(gameObject);//关闭
                    break;
                case EGiveupSkillType.gstRefreshSkill://如果要切换到刷新技能状态，则
                    doRefreshSkill();//刷新技能
                    break;
                case EGiveupSkillType.getChangeTargetCard://如果要切换到换武将状态
                    // Goes through the setter so the buttons are disabled and the refresher's id
                    // is cleared before reset and redraw.
                    TargetCard = null;
                    l_Refresher.reset();
                    Refresh();//刷新
                    if (m_CardSelectController != null)//如果武将选择控制器不为null，则
                    {
                        m_CardSelectController.Show(true);//显示武将选择界面
                    }
                    break;
            }
        }
    }
    /**
    * 换武将
    */
    void OnTargetCardClicked(GameObject go)
    {
        IAutoSkillRefresher l_Refresher = EvdeRoCore.getCore().getAutoSkillRefresher();//获得技能刷新器
        if (l_Refresher != null)//如果技能刷新器不为null，则
        {
            int l_Quality = getSkillQuality(l_Refresher.getNewAutoSkill());
            if (l_Quality > 2)
            {
                m_GST = EGiveupSkillType.getChangeTargetCard;
                Dialog.ShowDialog(m_HintGiveupSkill, OnDialogResultForGiveupSkill);//显示放弃对话框
            }
            else
            {
                TargetCard = null;//目标卡设为null
                l_Refresher.reset();//技能刷新器重置
                Refresh();//刷新
                if (m_CardSelectController != null)//如果选择武将的控制器不为null，则
                {
                    m_CardSelectController.Show(true);//显示选择武将的界面
                }

            }
        }
    }
    /**
    * 武将格子选定后更新相应的武将
    * @param Item 武将格子控件
    */
    public void OnCardItemClicked(CardBagItem Item)
    {
        IAutoSkillRefresher l_Refresher = EvdeRoCore.getCore().getAutoSkillRefresher();//获得技能刷新器
        if (l_Refresher != null)//如果技能刷新器不为null，则
        {
            TargetCard = Item.m_CardEntity;//更改目标武将
            l_Refresher.setTargetCardId(Item.uid);//更改目标武将的id
        }
    }
    void OnDestroy()
    {
        unregisterLister();//注销监听者
    }
    void OnApplicationQuit()
    {
        unregisterLister();//注销监听者
    }
    /// <summary>
    /// Clears the field without the setter, so the refresher keeps its target id. The next OnEnable
    /// calls Refresh, which reads that id and refills the slot.
    /// </summary>
    void OnDisable()
    {
        m_TargetCard = null;//赋予null给目标武将
        m_CBI.ResetDefaultCard();//复位为默认卡
        unregisterLister();//注销监听者 
    }
    /// <summary>
    /// Registers the listener before Refresh, so the panel is drawn from current refresher state
    /// each time it becomes active.
    /// </summary>
    void OnEnable()
    {
        registerLister();//注册监听者
        Refresh();//刷新
    }
    private void registerLister()//注册监听者
    {
        IAutoSkillRefresher l_Refresher = EvdeRoCore.getCore().getAutoSkillRefresher();
        // If the refresher is missing at enable time, no listener is created, and the panel gets
        // no refresher events until the next enable.
        if (m_Listener == null && l_Refresher != null)//如果监听者为null，则
        {
            m_Listener = new AutoSkillRefresherListerForUI();//初始化监听者
            l_Refresher.registerListener(m_Listener);//注册监听者
            // The listener's back-reference is set right after registration; it points at this
            // panel until the listener is dropped in unregisterLister.
            m_Listener.m_UI = this;
        }
    }
    /// <summary>
    /// Reached from OnDisable, OnDestroy and OnApplicationQuit; after the first call m_Listener is
    /// null, so later calls do nothing.
    /// </summary>
    private void unregisterLister()//注销监听者
    {
        IAutoSkillRefresher l_Refresher = EvdeRoCore.getCore().getAutoSkillRefresher();
        if (m_Listener != null && l_Refresher != null)//如果监听者不为null，则
        {
            EvdeRoCore.getCore().getAutoSkillRefresher().unregisterListener(m_Listener);//注销监听者
            m_Listener = null;//设置监听者为null
        }
    }
}
