/*
 * Row in the search or recommended-players list that sends a friend request for its player's
 * UserId. A positive code shows a hint at once; otherwise the waiting indicator stays until
 * onSendApply, which removes this row from FriendSearchUI on success.
 */
using UnityEngine;
using EvdeRo;
public class FriendSearchItem : MonoBehaviour
{
    #region member vars
    public FriendInfo m_FriendInfo;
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

    void OnClickSendApply()
    {
        Debug.Log("CLICK");
        IFriendSystem FS = EvdeRoCore.getCore().getFriendSystem();
        if (FS != null)
        {
            // Positive codes index FriendErrorCode.StrErrorCode. Anything else counts as sent.
            int ErrorCode = FS.sendApply(m_FriendInfo.m_PlayerInfo.UserId);
            if (ErrorCode > 0)
            {
                string Msg = Core.getLanguageText(FriendErrorCode.StrErrorCode[ErrorCode]);
                Hint.ShowHint(Msg,false);
            }
            else
            {  
                Waiting.Show();
            }
        }
    }
    #endregion
}
