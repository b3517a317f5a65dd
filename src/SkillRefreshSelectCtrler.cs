/*
 * Slides the card list in and out for choosing the card whose skill AutoSkillRefresh will change,
 * and forwards each pick to that panel. Show(true) plays the clip forward and activates the
 * children; InitializeDataLate then fills the grid at the end of the frame. Show(false) plays the
 * clip backward and deactivates the children after 0.3 s.
 */
using System.Collections;
using Initialize;
using Initialize.Login;
using Initialize.LogicArgs;
using EvdeRo;
using UnityEngine;

public class SkillRefreshSelectCtrler : MonoBehaviour
{
    public CardBag ItemGrid;//武将格子
    public AutoSkillRefresh m_RfresherUI;//军师改技能界面
    public GameObject NoCardText;//没有武将
    private bool _moving;//选择武将栏在滑动
    public CardBagItem m_SelectCardItem;//选择武将格子
    void Start()
    {
    }
    /// <summary>
    /// Fills the grid only after the end of the frame. With no visible cards it shows NoCardText
    /// and stops; otherwise it waits 0.3 s and clears every card's check mark.
    /// </summary>
    IEnumerator InitializeDataLate()//初始化数据
    {
        _moving = true;
        yield return new WaitForEndOfFrame();
        ItemGrid.InitializeData(null);//武将格子初始化数据
        if (ItemGrid.VisibleCount == 0)//可见数目为0，则
        {
            NGUITools.SetActive(NoCardText, true);//显示没有武将的文字
            yield break;
        }
        yield return new WaitForSeconds(0.3f);
        _moving = false;
        // Visits every grid index; empty slots return null and are skipped.
        int num = ItemGrid.Count;
        for (int i = 0; i < num; i++)
        {
            GameObject go = ItemGrid.FindCard(i);
            if (go == null)
            {
                continue;
            }
            CardBagItem cbi = go.GetComponent<CardBagItem>();
            cbi.ShowChecker = false;//取消勾选
        }
    }
    /**
     * 选定武将
     * @param go 游戏对象
     */
    private void OnCardItemClicked(GameObject go)
    {
        // The previous check mark is cleared before the new one is set, so at most one card shows
        // as checked. The clicked object must carry a CardBagItem.
        CardBagItem item = go.GetComponent<CardBagItem>();//获得选定的武将格子
        if (m_SelectCardItem != null)//如果选定的武将不为null，则
        {
            m_SelectCardItem.ShowChecker = false;//取消勾选
        }

        m_SelectCardItem = item;//更改选定的武将
        m_SelectCardItem.ShowChecker = true;//显示勾选
        if (m_SelectCardItem != null && m_RfresherUI != null)//如果选定了武将且军师改技能界面不为null，则
            m_RfresherUI.OnCardItemClicked(m_SelectCardItem);
    }
    /**
     * 显示隐藏
     * @param flag 是否显示
     */
    public void Show(bool flag)
    {
        m_SelectCardItem = null;//选定的武将设为null
        ItemGrid.Resort = true;//武将格子需重新排序
        ItemGrid.TipMode = 3;//武将格子模式为3
        ItemGrid.CardSelectedListener = gameObject;//武将格子监听者为当前对象
        Animation anim = GetComponent<Animation>();//获得动画
        if (flag)//如果需要显示，则
        {
            if (anim != null)//如果动画不为null，则
            {
                anim[anim.clip.name].speed = 1f;
                anim[anim.clip.name].time = 0;
                anim.Play(anim.clip.name);
            }

            for (int i = 0; i < transform.childCount; ++i)//逐个显示子对象
            {
                NGUITools.SetActive(transform.GetChild(i).gameObject, true);
            }

            _moving = true;
            StartCoroutine(InitializeDataLate());//初始化数据
            // The coroutine has only reached its first yield at this point, so this hides
            // NoCardText, and the grid check at the end of the frame may show it again.
            NGUITools.SetActive(NoCardText, false);//设置不显示没有武将的文字
        }
        else//如果为不需要显示，则
        {
            if (anim != null)//如果动画不为null，则
            {
                anim[anim.clip.name].speed = -1f;
                anim[anim.clip.name].time = anim.clip.length;
                anim.Play(anim.clip.name);
            }
            _moving = true;
            StartCoroutine(HideAllLate());//隐藏所有的子对象
        }
    }
    /**
     * 点击确定按钮
     * @param go 游戏对象
     */
    private void OnConfirmClicked(GameObject go)
    {
        Show(false);
    }
    /**
     * 隐藏所有的子对象
     */
    IEnumerator HideAllLate()
    {
        // The reversed clip gets 0.3 s to play before every child is deactivated.
        yield return new WaitForSeconds(0.3f);
        int num = transform.childCount;
        for (int i = 0; i < num; ++i)
        {
            NGUITools.SetActive(transform.GetChild(i).gameObject, false);
        }
    }
    void Update()
    {
    }
}
