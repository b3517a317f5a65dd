/*
 * Row in the friends list that asks for confirmation before removing that friend. OnClickDelete
 * opens a dialog with DeleteHint, and OnDialogResult sends the removal for the shown player's
 * UserId on confirm. A positive code shows a hint; otherwise the waiting indicator stays until
 * onRemoveMyFriend.
 */
using UnityEngine;
using EvdeRo;
public class FriendListItem : MonoBehaviour
{
    #region member vars
    public FriendInfo m_FriendInfo;
    public string DeleteHint;
    #endregion
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnDialogResult(bool bConfirm)
    {
        // Cancelling the dialog sends nothing.
        if (bConfirm)
        {
            IFriendSystem FS = EvdeRoCore.getCore().getFriendSystem();
            if (FS != null)
            {
                int ErrorCode = FS.removeMyFriend(m_FriendInfo.m_PlayerInfo.UserId);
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
    }


    #region Message processing function

    void OnClickDelete()
    {
        Dialog.ShowDialog(DeleteHint, new Dialog.OnDialogResult(OnDialogResult));
    }
    #endregion
}
