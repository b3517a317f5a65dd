/*
 * Friend-list panel. Refresh writes the friend count against the player's limit, destroys every
 * existing row and builds one FriendListItem per friend under the list panel. Remove drops one row
 * by UserId. The take-friendly-bean click uses the IFriendSystem saved by the last Refresh, and
 * FriendSystemListenerForUI calls these methods after friend-system replies.
 */
using System;

using UnityEngine;
using System.Collections;
using EvdeRo;
public class FriendListUI : MonoBehaviour
{
    #region member vars
    public UILabel m_labFriendCount;
    public FriendListItem ItemPrefab;
    public UIPanel m_pnlFriendList;
    public UILabel m_labNoFriendHint;

    /// <summary>
    /// Holds the rows built by Refresh, in creation order.
    /// </summary>
    ArrayList m_FriendItems = new ArrayList();
    /// <summary>
    /// Set only by Refresh, so the take-bean click does nothing until a Refresh has found a friend
    /// system.
    /// </summary>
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
        for (int i = m_FriendItems.Count - 1; i > -1;i-- )
        {
            FriendListItem Item = m_FriendItems[i] as FriendListItem;
            if (Item.m_FriendInfo.m_PlayerInfo.UserId == UserId)
            {
                UnityEngine.Object.DestroyImmediate(Item.gameObject);
                m_FriendItems.RemoveAt(i);
                UIGrid Grid = m_pnlFriendList.GetComponent<UIGrid>();
                Grid.repositionNow = true;
                return;
            }
        }
    }
    /// <summary>
    /// Refresh
    /// </summary>
    public void Refresh()
    {
        m_FS = EvdeRoCore.getCore().getFriendSystem();
        if (m_FS != null)
        {
            IStrKeyValueContainer Str = PlayerInfoHelpler.getMyPlayerBaseInfoProperty();
            // The count comes from the friend system and the limit from the player's
            // FriendUpperLimit base-info property, giving for example 12/30.
            m_labFriendCount.text = m_FS.getMyFriends().getCount().ToString() + "/" + Str.getInt("FriendUpperLimit").ToString();

            // Every old row is destroyed before rebuilding, so the panel only shows the current
            // friend list.
            for (int i = m_FriendItems.Count - 1; i > -1; i--)
            {
                FriendListItem Item = m_FriendItems[i] as FriendListItem;
                UnityEngine.Object.DestroyImmediate(Item.gameObject);
                m_FriendItems.RemoveAt(i);
            }

            IPlayerInfoList NewItems = m_FS.getMyFriends();
            for (int i = 0; i < NewItems.getCount(); i++)
            {
                EvdeRo.PlayerInfo Info = NewItems.getItem(i);
                GameObject obj = UnityEngine.Object.Instantiate(ItemPrefab.gameObject) as GameObject;
                if (obj != null)
                {
                    obj.transform.parent = m_pnlFriendList.transform;
                    obj.transform.localPosition = new Vector3(0, 0, -1);
                    // Setting transform.parent keeps the clone's world scale, so local scale is
                    // reset to 1.
                    obj.transform.localScale = new Vector3(1, 1, 1);
                    FriendListItem FI = obj.GetComponent<FriendListItem>();
                    FI.m_FriendInfo.Init(Info);

                    m_FriendItems.Add(FI);
                }
            }

            // The no-friends hint is active only when the friend list has zero entries.
            NGUITools.SetActive(m_labNoFriendHint.gameObject, NewItems.getCount() == 0);
            UIGrid Grid = m_pnlFriendList.GetComponent<UIGrid>();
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

    void OnClickTakeFriendlyBean()
    {
        if (m_FS != null)
        {
            // Only a positive code gets feedback here and no waiting indicator is shown.
            // onTakeFriendlyBean later refreshes the list and shows the result.
            int ErrorCode = m_FS.takeFriendlyBean();
            if (ErrorCode > 0)
            {
                string Msg = Core.getLanguageText(FriendErrorCode.StrErrorCode[ErrorCode]);
                Hint.ShowHint(Msg, false);
            }
        }
    }
    #endregion
}
