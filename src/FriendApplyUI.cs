/*
 * Keeps the pending friend-request rows shown in a grid panel. Refresh destroys every existing
 * row, then clones the item prefab under the grid once per entry of the friend system's apply
 * list. Remove drops a single row by UserId. Both methods set the grid to reposition so the
 * remaining rows close up, and m_FriendItems tracks exactly the rows created here.
 */
using System;

using UnityEngine;
using System.Collections;
using EvdeRo;
public class FriendApplyUI : MonoBehaviour
{
    #region member vars
    public UIPanel m_pnlFriendGrid;
    public FriendApplyItem ItemPrefab;
    public UILabel m_labNoFriendHint;

    /// <summary>
    /// Holds the rows built by Refresh, in creation order. Each entry is a FriendApplyItem and is
    /// cast back out with 'as'.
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
        // Walks backwards so RemoveAt does not shift entries still to be visited. It stops at the
        // first match from the end, so earlier rows with the same UserId stay.
        for (int i = m_FriendItems.Count - 1; i > -1; i--)
        {
            FriendApplyItem Item = m_FriendItems[i] as FriendApplyItem;
            if (Item.m_FriendInfo.m_PlayerInfo.UserId == UserId)
            {
                // DestroyImmediate removes the row this frame, so the reposition only sees the
                // remaining children.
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
    public void Refresh()
    {
        m_FS = EvdeRoCore.getCore().getFriendSystem();
        if (m_FS != null)
        {
            // Clearing first stops rows from earlier refreshes from piling up. With a null friend
            // system, nothing is cleared or rebuilt.
            for (int i = m_FriendItems.Count - 1; i > -1; i--)
            {
                FriendApplyItem Item = m_FriendItems[i] as FriendApplyItem;
                UnityEngine.Object.DestroyImmediate(Item.gameObject);
                m_FriendItems.RemoveAt(i);
            }

            IPlayerInfoList NewItems = m_FS.getMyApplyFriends();
            for (int i = 0; i < NewItems.getCount(); i++)
            {
                EvdeRo.PlayerInfo Info = NewItems.getItem(i);
                GameObject obj = UnityEngine.Object.Instantiate(ItemPrefab.gameObject) as GameObject;
                if (obj != null)
                {
                    obj.transform.parent = m_pnlFriendGrid.transform;
                    obj.transform.localPosition = new Vector3(0, 0, -1);
                    // Setting transform.parent keeps the clone's world scale, so local scale is
                    // reset to 1 to match the grid.
                    obj.transform.localScale = new Vector3(1, 1, 1);
                    FriendApplyItem FI = obj.GetComponent<FriendApplyItem>();
                    FI.m_FriendInfo.Init(Info);

                    m_FriendItems.Add(FI);
                }
            }


            // The empty-list hint is active only when the apply list has zero entries.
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
}
