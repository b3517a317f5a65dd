/*
 * Row in the pending friend-request list that holds a FriendInfo for the requesting player and
 * sends an accept or reject request for that player's UserId to the friend system. A positive
 * return code is shown at once as a localized hint. Otherwise the waiting indicator stays up until
 * a FriendSystemListenerForUI callback hides it and updates the panels.
 */
using UnityEngine;
using EvdeRo;
public class FriendApplyItem : MonoBehaviour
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

    void OnClickAccept()
    {
        IFriendSystem FS = EvdeRoCore.getCore().getFriendSystem();
        if (FS != null)
        {
            // A positive code indexes FriendErrorCode.StrErrorCode directly, so code 3 picks the
            // fourth key. Zero or below is treated as the request having been sent.
            int ErrorCode = FS.acceptApply(m_FriendInfo.m_PlayerInfo.UserId);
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
    void OnClickReject()
    {
        IFriendSystem FS = EvdeRoCore.getCore().getFriendSystem();
        if (FS != null)
        {
            // Uses the same return-code convention as accept. On success, onRejectApply removes
            // this row through FriendApplyUI.Remove.
            int ErrorCode = FS.rejectApply(m_FriendInfo.m_PlayerInfo.UserId);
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
