/*
 * Fills a player card's labels and main-card sprite from a PlayerInfo. It keeps that PlayerInfo so
 * the row components can read its UserId when their buttons are clicked, so Init must run before
 * any row button uses m_PlayerInfo.
 */
using UnityEngine;
using EvdeRo;
public class FriendInfo : MonoBehaviour
{
    #region member variable
    public UILabel m_labLevel;
    public UILabel m_labNickName;
    public UILabel m_labLastLogin;
    public UILabel m_labFriendCount;
    public UILabel m_labActivity;
    /// <summary>
    /// These three inspector texts drive the last-login label: the online text, the suffix after a
    /// day count, and the text used for longer absences.
    /// </summary>
    public string m_OnlineText;
    public string m_LastLoginDayText;
    public string m_LastLoginWeekText;
    public UISprite m_spMainCard;
    public EvdeRo.PlayerInfo m_PlayerInfo;
    /// <summary>
    /// Indexed by the numeric value of PlayerInfo.Activity, so it needs one entry per activity
    /// value.
    /// </summary>
    public string[] PlayerActivityText;
    #endregion

    #region member function
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Init,
    /// </summary>
    public void Init(EvdeRo.PlayerInfo PlayerInfo)
    {
        m_PlayerInfo = PlayerInfo;
        m_labLevel.text = "Lv "+m_PlayerInfo.Level.ToString();
        m_labNickName.text = m_PlayerInfo.NickName;
        CardInfoHelper.setupCardSprite(m_PlayerInfo.MainCardName, m_spMainCard);
        if (m_PlayerInfo.IsOnline)
        {
            m_labLastLogin.text = m_OnlineText;
        }
        else
        {
            // LastSigninTime is divided by the seconds in a day and truncated. For example, 200000
            // gives 2, so the label reads "2" followed by m_LastLoginDayText.
            int Days = (int)(m_PlayerInfo.LastSigninTime/(24*60*60));
            // Exactly 7 days still shows the count. 8 or more (for example 700000, which gives 8)
            // switches to m_LastLoginWeekText.
            if (Days > 7)
            {
                m_labLastLogin.text = m_LastLoginWeekText;
            }
            else
            {
                m_labLastLogin.text = Days.ToString()+m_LastLoginDayText;
            }
        }
        m_labActivity.text = PlayerActivityText[(int)m_PlayerInfo.Activity];
        // Shown as count/limit, for example 12/30.
        m_labFriendCount.text = m_PlayerInfo.FriendCount.ToString()+"/"+m_PlayerInfo.FriendUpperLimit.ToString();
    }
    #endregion
}
