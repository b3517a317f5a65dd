/*
 * Shows a paged gallery of card images chosen by three category check boxes. Each change rebuilds
 * the card-name list: for each checked box, CardImageVisitor walks guide image config group "0",
 * "1" or "2" and appends names through Add. It then recomputes the pages and draws page 1. Page
 * changes from the Swiping child redraw the current page from the same list.
 */
using UnityEngine;
using System.Collections;
using EvdeRo;

public class CardImageVisitor : IStrKeyValueContainerVisitor
{
    public GuideImageUI m_UI = null;
    public override bool OnAccept(string Key, string Value)
    {
        m_UI.Add(Value);
        return true;
    }
    
}

public class GuideImageUI : MonoBehaviour 
{
    public UILabel m_LabPage;

    //规则：
    //按规则显示卡牌
    //当选项选中时，显示符合条件的卡牌，当选项都没选中才哪个都不显示，不能哪个都显示
    //这个单独一组
    Swiping m_Swiping;
    ArrayList m_CardItems;
    public CheckBox m_chkStrong;
    public CheckBox m_chkQuick;
    public CheckBox m_chkbIntelligence;

    public GuideImageItem[] m_GuideImageItem;

    /// <summary>
    /// Cards per page. RefreshPage fills at most this many items, so m_GuideImageItem needs at
    /// least this many entries.
    /// </summary>
    private int m_PrePageCount = 14;

    /// <summary>
    /// The list is created before the first Refresh, which clears it.
    /// </summary>
    void Start()
    {
        m_Swiping = GetComponentInChildren<Swiping>();
        m_Swiping.m_OnPageChange += OnPageChange;

        m_CardItems = new ArrayList();

        m_chkQuick.m_OnCheckChange = OnCheckChange;
        m_chkStrong.m_OnCheckChange = OnCheckChange;
        m_chkbIntelligence.m_OnCheckChange = OnCheckChange;

        Refresh(m_chkStrong.Checked, m_chkQuick.Checked, m_chkbIntelligence.Checked);
    }
    
    public void OnCheckChange(CheckBox CB,bool bChecked)
    {
        Refresh(m_chkStrong.Checked, m_chkQuick.Checked, m_chkbIntelligence.Checked);
    }

	// Update is called once per frame
	void Update () 
    {

	}

    public void Add(string CardName)
    {
        m_CardItems.Add(CardName);
    }

    public void OnPageChange(int SrcPage, int CurPage)
    {
        RefreshPage();
    }

    void Refresh(bool bStrong,bool bQuick,bool bIntelligence)
    {
        IPlayerManager PM = EvdeRoCore.getCore().getPlayerManager();
        if (PM != null)
        {
            // Groups are appended in strong, quick, intelligence order with no de-duplication.
            // With no box checked the list stays empty and nothing is shown.
            m_CardItems.Clear();

            IStrKeyValueContainer CardPars = EvdeRoCore.getCore().getGuideImageConfig();
            if(bStrong)
            {
                IStrKeyValueContainer CardPar = CardPars.getStrContainer("0");
                CardImageVisitor visitor = new CardImageVisitor();
                visitor.m_UI = this;
                CardPar.iterator(visitor);
            }

            if(bQuick)
            {
                IStrKeyValueContainer CardPar = CardPars.getStrContainer("1");
                CardImageVisitor visitor = new CardImageVisitor();
                visitor.m_UI = this;
                CardPar.iterator(visitor);
            }

            if(bIntelligence)
            {
                IStrKeyValueContainer CardPar = CardPars.getStrContainer("2");
                CardImageVisitor visitor = new CardImageVisitor();
                visitor.m_UI = this;
                CardPar.iterator(visitor);
            }

            for(int i = 0; i < m_GuideImageItem.Length; i++)
            {
                NGUITools.SetActive(m_GuideImageItem[i].gameObject, false);
            }

            // Ceiling division: 30 cards give 30/14 = 2 with remainder 2, so 3 pages.
            int PageCount = m_CardItems.Count / m_PrePageCount;
            if (m_CardItems.Count % m_PrePageCount > 0)
            {
                PageCount++;
            }

            m_Swiping.PageCount = PageCount;
            // Pages are counted from 1.
            m_Swiping.CurPage = 1;

            RefreshPage();
        }
    }

    void RefreshPage()
    {
        // For an empty list the items were already hidden by Refresh, so only the label is set.
        if (m_CardItems.Count == 0)
        {
            m_LabPage.text = "0/0";
            return;
        }

        //显示当前页面的卡牌
        int CardCount = 0;
        if (m_Swiping.IsNotLastPage())
        {
            CardCount = m_PrePageCount;
        }
        else
        {
            // The last page holds the remainder, or a full page when the count divides evenly. 30
            // cards leave 2; 28 cards leave 0 and show 14.
            CardCount = m_CardItems.Count % m_PrePageCount;

            if (CardCount == 0)
            {
                CardCount = m_PrePageCount;
            }
        }

        // Page 3 of 30 cards spans indexes 28 to 29.
        int StartIndex = (m_Swiping.CurPage-1) * m_PrePageCount;
        int EndIndex = StartIndex + CardCount;

        m_LabPage.text = m_Swiping.CurPage + "/" + m_Swiping.PageCount;

        for(int i = 0; i < m_GuideImageItem.Length; i++)
        {
            NGUITools.SetActive(m_GuideImageItem[i].gameObject, false);
        }

        int Index = 0;
        for(int i = StartIndex; i < EndIndex; i++)
        {
            string Name = m_CardItems[i] as string;
            m_GuideImageItem[Index].m_CBI.CardName = Name;
            NGUITools.SetActive(m_GuideImageItem[Index].gameObject, true);

            Index++;
        }

    }
}
