/*
 * Shows the detail popup for the building in m_BuildingType: its level, description, output now
 * and at the next level, upgrade cost and requirement, and, for the home building, the levy button
 * with remaining uses and cooldown. Refresh rebuilds all of this from the player base-info
 * controller and the building level table. It runs on enable, and BuildingListener calls it when a
 * request result comes back. Button handlers send levy or upgrade requests and show a waiting
 * screen. On a levy cooldown or a busy build queue, they offer a gold clear through Dialog, and
 * the confirm callbacks send the clear request. Update redraws the levy cooldown every frame.
 */
using Initialize;
using Initialize.Login;
using Initialize.LogicArgs;
using EvdeRo;
using UnityEngine;
/**
* 
* 建筑窗口
*/
public class BuildingDialog : MonoBehaviour
{
    public UILabel m_labDescription;//状态信息
    public UILabel m_labName;//名字
    public UILabel m_labOut;//产出
    public UILabel m_labLevel;//等级
    public UILabel m_labCastCoin;//消耗的金钱
    public UILabel m_labNeedLevel;//升级需要的等级
    public BuildingType m_BuildingType;//建筑类型
    /// <summary>
    /// Overwritten from the player's base-info controller on every Refresh.
    /// </summary>
    public BuildingItem m_BI;
    public string m_LvlupHint;//升级提示
    public string m_FullLevelHint;//满级提示
    public string m_HomeRelatedLevel;//资源所属的总部的等级
    /// <summary>
    /// Inserted between the "-" and the next-level value in the output line. For example, current
    /// Coin 100 and next 120 give the second format argument "-" + m_GreenColor + "120".
    /// </summary>
    public string m_GreenColor;//绿色
    public string m_PlayerText;//玩家文字
    /// <summary>
    /// Indexed by (int)m_BuildingType. Each entry receives the current value as argument 0 and the
    /// next-level suffix as argument 1; the btSkillCollege entry is shown unformatted.
    /// </summary>
    public string[] m_OutHints;//产出提示
    public UILabel m_labTakeRestTimes;//征收按钮的剩余可用次数
    public UILabel m_labTakeCoolDown;// 征收按钮的时间信息
    public string m_TakeBtnText;//提示用钻石快速拿钱
    public AudioClip m_LvlupSound;//升级声
    /// <summary>
    /// Holds at most one effect instance; PlayFireWorks replaces it and OnDisable destroys it.
    /// </summary>
    GameObject _fireworks;//烟花
    public Color m_NormalColor;//普通色
    public Color m_AlarmColor;//用于元宝数不够时加红
    public UIButton m_btnTake;//征收按钮
    public UIButton m_btnUpgrade;//升级按钮
    public UIButton m_btnClose;//关闭按钮
    
    /// <summary>
    /// Called by BuildingListener after a successful upgrade. Any running effect is destroyed
    /// first, so repeated upgrades never stack effects. The prefab is loaded from Resources on each
    /// call and added as a child at z = -100 on the dialog's layer.
    /// </summary>
    public void PlayFireWorks()
    {
        if (_fireworks != null)//如果烟花不为null，则
        {
            Destroy(_fireworks);//释放
            _fireworks = null;//设置为null
        }
        GameObject prefab = (GameObject)Resources.Load("Effects/UI/UI_F", typeof(GameObject));//加载烟花特效
        if (prefab == null)//如果烟花特效为null，则
        {
            return;
        }
        _fireworks = NGUITools.AddChild(gameObject, prefab);//添加烟花效果
        if (_fireworks != null)
        {
            _fireworks.transform.localPosition = new Vector3(0, 0, -100);//设置烟花位置
            NGUITools.SetLayer(_fireworks, gameObject.layer);//设置图层
        }
    }
    private BuildingListener m_Listener;//监听者
    /**
     *播放升级声效
     */
    public void PlayLvlupSound()
    {
        if (m_LvlupSound != null)//如果升级声效不为null，则
        {
            NGUITools.PlaySound(m_LvlupSound);//播放升级声效
        }
    }
    /**
     *注册监听者
     */
    private void registerListener()
    {
        IBuildingManager l_BM = EvdeRoCore.getCore().getBuildingManager();//获得建筑管理器
        if (l_BM != null && m_Listener == null)// 如果建筑管理器不为null且监听者为null
        {
            m_Listener = new BuildingListener();//实例化监听者
            m_Listener.m_UI = this;
            l_BM.registerListener(m_Listener);//注册监听者
        }
    }
    /**
     *注销监听者
     */
    private void unregisterListener()
    {
        IBuildingManager l_BM = EvdeRoCore.getCore().getBuildingManager();
        if (l_BM != null && m_Listener != null)// 如果建筑管理器不为null且监听者不为null
        {
            l_BM.unregisterListener(m_Listener);//注销监听者
            m_Listener = null;//赋予null值
        }
    }
    /**
     * 加载或激活时触发
     */
    void OnEnable()
    {
        // Redraws with current data first, then starts listening for results that will trigger
        // later redraws.
        Refresh();//刷新
        registerListener();//注册监听者
    }
    /**
     *关闭或隐藏时触发
     */
    void OnDisable()
    {
        unregisterListener();//注销监听者
        if (_fireworks != null)//如果烟花不为null，则
        {
            Destroy(_fireworks);//释放烟花
            _fireworks = null;//设置烟花为null
        }
    }
    /**
     * 销毁时触发
     */
    void OnDestroy()
    {
        unregisterListener();//注销监听者
    }
    /**
     * 游戏退出时触发
     */
    void OnApplicationQuit()
    {
        unregisterListener();//注销监听者
    }
    /**
     * 刷新征收的时间描述
     */
    private void RefreshTakeCoolDown()
    {
        IBuildingManager l_BM = EvdeRoCore.getCore().getBuildingManager();//获得建筑管理器
        if (l_BM != null)
        {
            CCtrlerPlayerBaseInfo l_CPBI = EvdeRoCore.getMyPlayerBaseInfoCtrler();//获得控制器玩家基本信息
            int l_cooldown = l_CPBI.getLevyRemainderCoolingTime();//获得征收剩余的冷却时间
            TimeHMS l_hms = EvdeRoCore.SecToHMS(l_cooldown);//转换成时分秒
            if (l_hms.Hour > 0 || l_hms.Min > 0 || l_hms.Sec > 0)//如果剩余的冷却时间大于0，则
            {
                m_labTakeCoolDown.text = string.Format("{0:D2}:{1:D2}:{2:D2}", l_hms.Hour, l_hms.Min, l_hms.Sec);//设置征收按钮上时间
            }
            else//否则显示用钻石快速拿钱
            {
                m_labTakeCoolDown.text = m_TakeBtnText;
            }
        }
    }
    /**
     * 刷新
     */
    public void Refresh()
    {
        IBuildingManager l_BM = EvdeRoCore.getCore().getBuildingManager();//获得建筑管理器
        if (l_BM != null)//如果建筑管理器不为null，则
        {
            CCtrlerPlayerBaseInfo l_CPBI = EvdeRoCore.getMyPlayerBaseInfoCtrler();//获得控制器玩家基本信息
            m_BI = l_CPBI.getBuildingItem(m_BuildingType);//获得建筑条目
            m_labLevel.text = l_CPBI.getBuildingLevel(m_BuildingType).ToString();//获得等级
            m_labDescription.text = m_BI.Description;//设置描述
            m_labName.text = m_BI.Name;//设置名字
            m_labTakeRestTimes.text = l_BM.getRemainderLevyTimes().ToString();//获得剩余征收次数
            // The levy button is disabled when no levy uses remain, and enabled again by a later
            // Refresh once the count is above zero.
            m_btnTake.enabled = l_BM.getRemainderLevyTimes() > 0;//剩余征收次数大于0则按钮可用，否则按钮不可用
            int l_maxLevel = EvdeRoCore.getCore().getBuildingManager().getBuildingLevelTable().getMaxBuildingLevel();//获得最大的建筑等级
            int l_CurLevel = l_CPBI.getBuildingLevel(m_BuildingType);//获得玩家建筑等级
            // At max level there is no next-level row, so l_BLI stays null, and the output switch
            // below reads it only in the non-full branches.
            bool l_bFullLevel = l_CurLevel == l_maxLevel;//当前等级为最大等级则为true
            BuildingLevelItem l_BLI = null;//下一级建筑条目
            if (l_bFullLevel)//目前的建筑已经是最大等级时，则
            {
                m_labNeedLevel.text = m_FullLevelHint;//设置显示满级的信息
            }
            else
            {
                l_BLI = EvdeRoCore.getCore().getBuildingManager().getBuildingLevelTable().getItem(l_CurLevel + 1);//获得下一级建筑条目
                // The home building needs a player level taken from the next-level row. Any other
                // building needs the home building at least at its own next level: a level-4
                // building needs home level 5, so home 5 shows normal and home 4 shows the alarm
                // color.
                if (m_BuildingType == BuildingType.btHome)//如果是市民中心，则
                {
                    int l_PlayerLevel = l_BLI.RelatedLevel; //获得下一级所需的玩家等级
                    m_labNeedLevel.text = m_PlayerText + l_PlayerLevel.ToString();//设置下一级需求的文字和玩家等级
                    if (PlayerInfoHelpler.getMyPlayerLevel() >= l_PlayerLevel)//如果玩家等级大于等于需求的等级，则
                    {
                        m_labNeedLevel.color = m_NormalColor;//设置普通色
                    }
                    else//否则
                    {
                        m_labNeedLevel.color = m_AlarmColor;//改为警示色
                    }
                }
                else//其它建筑则
                {
                    m_labNeedLevel.text = m_HomeRelatedLevel  + (l_CurLevel + 1).ToString();//设置需求文字和市民中心的等级
                    int l_CurHomeLevel = l_CPBI.getBuildingLevel(BuildingType.btHome);//获得市民中心当前等级
                    if (l_CurHomeLevel >= l_CurLevel + 1)//如果市民中心的等级不低于当前建筑下一级需要的等级，则
                    {
                        m_labNeedLevel.color = m_NormalColor;//普通色
                    }
                    else//否则
                    {
                        m_labNeedLevel.color = m_AlarmColor;//改为警示色
                    }
                }
            }
            // The cost comes from the current level's row, meaning the coins needed to move up
            // from the current level.
            BuildingLevelItem l_CurBLI = l_CPBI.getBuildingLevelItem(m_BuildingType);//获得玩家建筑类型所对应的建筑条目
            m_labCastCoin.text = l_CurBLI.UpgradeConsumedCoin.ToString();//设置升级要消耗的金币
            // The check is strictly greater: with 500 coins and a cost of 500, the label shows
            // m_AlarmColor.
            if (PlayerInfoHelpler.getMyCoin() > l_CurBLI.UpgradeConsumedCoin)//如果拥有的金币大于升级要消耗的金币，则
            {
                m_labCastCoin.color = m_NormalColor;//设置普通色
            }
            else//否则
            {
                m_labCastCoin.color = m_AlarmColor;//改为警示色
            }
            // Each type shows a different field of the level row: home Coin, bar
            // IncCardBagCapacity, coffer CoinUpperLimit, obelisk IncFriendUpperLimit. At full
            // level the second argument is empty, so no "-next" part appears.
            switch (m_BuildingType)
            {
                case BuildingType.btHome://0总部-市民中心，则
                    if (l_bFullLevel)//目前的建筑已经是最大等级时，则
                    {
                        m_labOut.text = string.Format(m_OutHints[(int)m_BuildingType], l_CurBLI.Coin.ToString(), string.Empty);
                    }
                    else
                    {
                        m_labOut.text = string.Format(m_OutHints[(int)m_BuildingType], l_CurBLI.Coin.ToString(), "-" + m_GreenColor + l_BLI.Coin.ToString());//当前等级产出，再加"-"和下一级产出
                    }
                    break;
                case BuildingType.btBar://1酒馆-酒馆，则
                    if (l_bFullLevel)//目前的建筑已经是最大等级时，则
                    {
                        m_labOut.text = string.Format(m_OutHints[(int)m_BuildingType], l_CurBLI.IncCardBagCapacity.ToString(), string.Empty);//当前等级产出
                    }
                    else
                    {
                        m_labOut.text = string.Format(m_OutHints[(int)m_BuildingType], l_CurBLI.IncCardBagCapacity.ToString(), "-" + m_GreenColor + l_BLI.IncCardBagCapacity.ToString());//当前等级产出，再加"-"和下一级产出
                    }
                    break;
                case BuildingType.btCoffer://2银行-银行，则
                    if (l_bFullLevel)//目前的建筑已经是最大等级时，则
                    {
                        m_labOut.text = string.Format(m_OutHints[(int)m_BuildingType], l_CurBLI.CoinUpperLimit.ToString(), string.Empty);//当前等级产出
                    }
                    else
                    {
                        m_labOut.text = string.Format(m_OutHints[(int)m_BuildingType], l_CurBLI.CoinUpperLimit.ToString(), "-" + m_GreenColor + l_BLI.CoinUpperLimit.ToString());//当前等级产出，再加"-"和下一级产出
                    }
                    break;
                case BuildingType.btObelisk://3矩阵-方尖碑
                    if (l_bFullLevel)//目前的建筑已经是最大等级时，则
                    {
                        m_labOut.text = string.Format(m_OutHints[(int)m_BuildingType], l_CurBLI.IncFriendUpperLimit.ToString(), string.Empty);//当前等级产出
                    }
                    else
                    {
                        m_labOut.text = string.Format(m_OutHints[(int)m_BuildingType], l_CurBLI.IncFriendUpperLimit.ToString(), "-" + m_GreenColor + l_BLI.IncFriendUpperLimit.ToString());//当前等级产出，再加"-"和下一级产出
                    }
                    break;
                case BuildingType.btSkillCollege://4学院-技能学院
                    // The skill college shows its hint text with no level values.
                    m_labOut.text = m_OutHints[(int)m_BuildingType];//直接使用产出提示
                    break;
            }
        }
    }
    /**
     * 更新
     */
    void Update()
    {
        RefreshTakeCoolDown();//每帧刷新征收的时间描述
        if (m_BuildingType == BuildingType.btHome)//只有市民中心才显示征收按钮
        {
            NGUITools.SetActive(m_btnTake.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(m_btnTake.gameObject, false);
        }
    }
    /**
     * 点击关闭按钮
     */
    private void OnClickReturn()
    {
        NGUIHelper.PopClose(this.gameObject);//弹出式关闭界面
    }
    /**
    * 征收尝试用元宝清除冷却时间对话框返回结果
    */
    public void OnDialogResultForTake(bool bConfirm)
    {
        IBuildingManager l_BM = EvdeRoCore.getCore().getBuildingManager();//获得建筑管理器
        if (bConfirm)//如果点击了确认按钮，则
        {
            int l_rc = l_BM.cleanLevyCooling();//清除征收冷却时间
            if (l_rc == EvdeRoCore.Building_ErrorCode_Success)//如果清除征收冷却时间成功，则
            {
                Waiting.Show();//显示等待界面
            }
            else//如果清除征收冷却时间失败，则
            {
                string l_str = Core.getLanguageText(BuildingErrorCode.StrErrorCode[l_rc]);//获得错误代码
                Hint.ShowHint(l_str, false);//弹出提示
            }
        }
    }
    /// <summary>
    /// Confirm callback for the busy-queue dialog opened by OnClickLvlup. Gold shortage opens the
    /// pay dialog and returns before the generic error hint.
    /// </summary>
    public void OnDialogResultForQuick(bool bConfirm)
    {
        IBuildingManager l_BM = EvdeRoCore.getCore().getBuildingManager();
        if (bConfirm)
        {
            int l_rc = l_BM.cleanBuildQueueCooling();
            if (l_rc == EvdeRoCore.Building_ErrorCode_Success)//如果清除建筑队列冷却时间成功，则
            {
                Waiting.Show();//显示等待界面
            }
            else//如果清除建筑队列冷却时间失败，则
            {
                if (l_rc == EvdeRoCore.Building_ErrorCode_GoldNotEnough)//如果是因为元宝不足，则
                {
                    DialogPayMoney.ShowDialog();//显示元宝不足对话框
                    return;
                }
                string l_str = Core.getLanguageText(BuildingErrorCode.StrErrorCode[l_rc]);//获得错误代码
                Hint.ShowHint(l_str, false);//弹出提示
            }
        }
    }
    /**
     * 点击征收按钮
     */
    private void OnClickTake()
    {
        IBuildingManager l_BM = EvdeRoCore.getCore().getBuildingManager();//获得建筑管理器
        if (l_BM != null)//如果建筑管理器不为null，则
        {
            CCtrlerPlayerBaseInfo l_CPBI = EvdeRoCore.getMyPlayerBaseInfoCtrler();//获得控制器玩家基本信息
            int l_rc = l_BM.levy();//征收
            if (l_rc == EvdeRoCore.Building_ErrorCode_Success)//如果成功，则
            {
                Waiting.Show();//弹出等待界面
            }
            else if (l_rc == EvdeRoCore.Building_ErrorCode_LevyCooling)//如果征收处于冷却中，则
            {
                string l_str = Core.getCore().getLanguage().getClearCooldownHint(l_CPBI.getGoldForCleaningLevyCooling());//获得利用元宝清除征收冷却时间的提示
                Dialog.ShowDialog(l_str, OnDialogResultForTake);//根据参数文本和用元宝清除冷却时间构造对话框
            }
            else//征收失败
            {
                string l_str = Core.getLanguageText(BuildingErrorCode.StrErrorCode[l_rc]);//获得错误代码描述
                Hint.ShowHint(l_str, false);//弹出提示
            }
        }
    }
    /**
     * 点击升级按钮
     */
    private void OnClickLvlup()//点击升级
    {
        IBuildingManager l_BM = EvdeRoCore.getCore().getBuildingManager();//获得建筑管理器
        if (l_BM != null)//如果建筑管理器不为null，则
        {
            int l_rc = l_BM.upgrade(m_BuildingType);//升级
            if (l_rc == EvdeRoCore.Building_ErrorCode_Success)//如果升级请求发送成功，则
            {
                Waiting.Show();//显示等待界面
            }
            else if (l_rc == EvdeRoCore.Building_ErrorCode_NoIdelBuildQueue)//如果是因为没有空闲的建筑队列，则
            {
                CCtrlerPlayerBaseInfo l_CPBI = EvdeRoCore.getMyPlayerBaseInfoCtrler();//获得控制器玩家基本信息
                int l_Index = l_CPBI.getWillExpireBuildQueue();//获得队列中即将要到期的建筑队列，用于获得索引值
                int l_Cooldown = l_CPBI.getBuildQueueRemainderCoolingTime(l_Index);//通过索引值获得建筑队列剩余的冷却
                string l_str = Core.getCore().getLanguage().getClearCooldownHint(l_CPBI.getGoldForCleaningBuildQueueCooling(l_Cooldown));//生成快速建造的语句
                Dialog.ShowDialog(l_str, OnDialogResultForQuick);//调用方法，形成对话框
            }
            else//其它原因都弹出提示
            {
                string l_str = Core.getLanguageText(BuildingErrorCode.StrErrorCode[l_rc]);//获得错误代码描述
                Hint.ShowHint(l_str, false);//弹出提示
            }
        }
    }
}
