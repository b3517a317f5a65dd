/*
 * Panel listing either search results or recommended players. The click handlers send
 * searchPlayers or queryRecommendedPlayers and show a waiting indicator. When the reply arrives,
 * FriendSystemListenerForUI calls Refresh with true for search or false for recommendations, which
 * clears the rows, picks the matching list and hint text, and builds one FriendSearchItem per
 * player. Remove drops a row once a request has been sent to that player.
 */
using System;

using UnityEngine;
using System.Collections;
using EvdeRo;
public class FriendSearchUI : MonoBehaviour
{
    #region member vars
    public UIPanel m_pnlFriendGrid;
    public UILabel m_labHint;
    public string m_SearchHintText;
    public string m_RecommendHintText;
    public FriendSearchItem ItemPrefab;
    public UILabel m_labNoFriendHint;
    public UIInput m_edtSearch;

    /// <summary>
    /// Holds the rows built by Refresh, in creation order.
    /// </summary>
    ArrayList m_FriendItems = new ArrayList();
    IFriendSystem m_FS;
    #endregion

    #region member function
    /// <summary>
    /// Remove
    /// </summary>
    public void Remove(int UserId)
    {
        // Walks backwards so RemoveAt does not shift unvisited entries, and returns after the
        // first matching row.
        for (int i = m_FriendItems.Count - 1; i > -1; i--)
        {
            FriendSearchItem Item = m_FriendItems[i] as FriendSearchItem;
            if (Item.m_FriendInfo.m_PlayerInfo.UserId == UserId)
            {
                UnityEngine.Object.DestroyImmediate(Item.gameObject);
                m_FriendItems.RemoveAt(i);
                UIGrid Grid = m_pnlFriendGrid.GetComponent<UIGrid>();
                Grid.repositionNow = true;
                return;
            }
        }
    }
    /// <summary>
    /// Refresh
    /// </summary>
    public void Refresh(bool bSearch)
    {
        m_FS = EvdeRoCore.getCore().getFriendSystem();
        if (m_FS != null)
        {
            // Every old row is destroyed first, so switching between search and recommendations
            // never mixes the two lists.
            for (int i = m_FriendItems.Count - 1; i > -1; i--)
            {
                FriendSearchItem Item = m_FriendItems[i] as FriendSearchItem;
                UnityEngine.Object.DestroyImmediate(Item.gameObject);
                m_FriendItems.RemoveAt(i);
            }
            IPlayerInfoList NewItems;
            // bSearch picks the data source and the header text together, so the hint matches the
            // list being shown.
            if (bSearch)
            {
                NewItems = m_FS.getSearchPlayers();
                m_labHint.text = m_SearchHintText;
            }
            else
            {
                NewItems = m_FS.getRecommendedPlayers();
                m_labHint.text = m_RecommendHintText;
            }
            for (int i = 0; i < NewItems.getCount(); i++)
            {
                EvdeRo.PlayerInfo Info = NewItems.getItem(i);
                GameObject obj = UnityEngine.Object.Instantiate(ItemPrefab.gameObject) as GameObject;
                if (obj != null)
                {
                    obj.transform.parent = m_pnlFriendGrid.transform;
                    obj.transform.localPosition = new Vector3(0, 0, -1);
                    // Setting transform.parent keeps the clone's world scale, so local scale is
                    // reset to 1.
                    obj.transform.localScale = new Vector3(1, 1, 1);
                    FriendSearchItem FI = obj.GetComponent<FriendSearchItem>();
                    FI.m_FriendInfo.Init(Info);

                    m_FriendItems.Add(FI);
                }
            }


            // The empty-list hint is active only when the chosen list has zero entries.
            NGUITools.SetActive(m_labNoFriendHint.gameObject, NewItems.getCount()==0);
            UIGrid Grid = m_pnlFriendGrid.GetComponent<UIGrid>();
            Grid.repositionNow = true;
        }
    }
    #endregion
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    #region Message processing function

    void OnClickRecommend()
    {
        // The friend system is fetched again here, so the click works even before any Refresh has
        // run.
        m_FS = EvdeRoCore.getCore().getFriendSystem();
        if (m_FS != null)
        {
            int ErrorCode = m_FS.queryRecommendedPlayers();
            if (ErrorCode > 0)
            {
                string Msg = Core.getLanguageText(FriendErrorCode.StrErrorCode[ErrorCode]);
                Hint.ShowHint(Msg, false);
            }
            else
            {
                Waiting.Show();
            }
        }
    }

    void OnClickSearch()
    {
        m_FS = EvdeRoCore.getCore().getFriendSystem();
        if (m_FS != null)
        {
            // NGUI symbol markup is removed from the input text before it is sent as the search
            // key.
            string Key = NGUITools.StripSymbols(m_edtSearch.text);
            int ErrorCode = m_FS.searchPlayers(Key);
            if (ErrorCode > 0)
            {
                string Msg = Core.getLanguageText(FriendErrorCode.StrErrorCode[ErrorCode]);
                Hint.ShowHint(Msg, false);
            }
            else
            {
                Waiting.Show();
            }
        }
    }
    #endregion
}
