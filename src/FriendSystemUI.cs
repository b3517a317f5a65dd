/*
 * Root of the friend screen. It owns the list, request and search panels and the single listener
 * that routes friend-system replies to them. Each time the object is enabled it queries friends,
 * pending requests and recommended players, then registers the listener; disabling, destroying or
 * quitting unregisters it. Open and the return click show and hide the screen with NGUIHelper's
 * swipe transition.
 */
using UnityEngine;
using EvdeRo;
public class FriendSystemUI : MonoBehaviour
{
    #region member vars
    public FriendListUI m_FriendListUI;
    public FriendApplyUI m_FriendApplyUI;
    public FriendSearchUI m_FriendSearchUI;
    /// <summary>
    /// Non-null exactly while registered with m_FS. The two helper methods keep this pairing, so
    /// repeated calls neither register twice nor unregister twice.
    /// </summary>
    FriendSystemListenerForUI m_Listener;
    IFriendSystem m_FS;
    #endregion

    #region member function
    // Use this for initialization
    void Start()
    {
        // Unity runs OnEnable before Start, so on first activation this call is usually a no-op.
        // It registers here only if OnEnable found no friend system and one exists now.
        m_FS = EvdeRoCore.getCore().getFriendSystem();
        RegisterListener();
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Open
    /// </summary>
    public void Open()
    {
        NGUIHelper.SwipingShow(gameObject);
    }
    #endregion

    #region Message processing function

    void OnClickFriendReturn()
    {
        NGUIHelper.SwipingClose(gameObject);
    }
    void OnEnable()
    {
        m_FS = EvdeRoCore.getCore().getFriendSystem();
        if (m_FS != null)
        {
            // Each query's failure is reported separately and does not stop the later queries.
            // Successful queries reply through the listener callbacks.
            int iErrorCode = m_FS.queryMyFriends();
            if (iErrorCode > 0)
            {
                string Msg;
                Msg = Core.getLanguageText(FriendErrorCode.StrErrorCode[iErrorCode]);
                Hint.ShowHint(Msg, false);
            }
            iErrorCode = m_FS.queryMyApplyFriends();
            if (iErrorCode > 0)
            {
                string Msg;
                Msg = Core.getLanguageText(FriendErrorCode.StrErrorCode[iErrorCode]);
                Hint.ShowHint(Msg, false);
            }
            iErrorCode = m_FS.queryRecommendedPlayers();
            if (iErrorCode > 0)
            {
                string Msg;
                Msg = Core.getLanguageText(FriendErrorCode.StrErrorCode[iErrorCode]);
                Hint.ShowHint(Msg, false);
            }
        }
        // Registration comes after the three queries are sent. With a null friend system nothing
        // is queried and RegisterListener does nothing.
        RegisterListener();
    }
    void OnDisable()
    {
        UnregisterListener();
    }
    void OnDestroy()
    {
        UnregisterListener();
    }

    void OnApplicationQuit()
    {
        UnregisterListener();
    }
    /// <summary>
    /// RegisterListener
    /// </summary>
    private void RegisterListener()
    {
        // This guard stops a second call from creating and registering another listener.
        if (m_Listener == null && m_FS != null)
        {
            m_Listener = new FriendSystemListenerForUI();
            m_Listener.m_UI = this;
            m_FS.registerListener(m_Listener);
        }
    }
    /// <summary>
    /// UnregisterListener
    /// </summary>
    private void UnregisterListener()
    {
        if (m_Listener != null && m_FS != null)
        {
            m_FS.unregisterListener(m_Listener);
            // Clearing the field lets the next OnEnable register a fresh listener.
            m_Listener = null;
        }
    }

    #endregion
}
