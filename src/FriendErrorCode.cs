/*
 * Maps friend-system result codes to language-text keys for Core.getLanguageText, and names the
 * keys used for success messages. Codes are used directly as array indexes, so code n reads entry
 * n.
 */
using System;

using UnityEngine;
using EvdeRo;

public class FriendErrorCode : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    #region Static String

    /// <summary>
    /// Indexed by the numeric code from IFriendSystem calls (positive codes) and listener callbacks
    /// (any non-zero code), so a new code needs its key at the same position.
    /// </summary>
    public static string[] StrErrorCode = {
			"FriendSystem_ErrorCode_Success",
			"FriendSystem_ErrorCode_SendMsgFail",
			"FriendSystem_ErrorCode_CannotAddSelfAsMyFriend",
			"FriendSystem_ErrorCode_MyFriendListIsFull",
			"FriendSystem_ErrorCode_AnotherFriendListIsFull",
			"FriendSystem_ErrorCode_AnotherWasMyFriendOrProcessing",
			"FriendSystem_ErrorCode_CannotRejectSelf",
			"FriendSystem_ErrorCode_AnotherWasMyFriendOrStateError",
			"FriendSystem_ErrorCode_CannotRemoveSelfAsMyFriend",
			"FriendSystem_ErrorCode_FriendlyBeanIsFull",
			"FriendSystem_ErrorCode_FriendlyBeanInPoolIsEmpty"
		};
    /// <summary>
    /// Success keys, shown by FriendSystemListenerForUI after the matching request succeeds.
    /// </summary>
    public static string StrSendApplyOK = "FriendSystem_ErrorCode_SendApplyOK";
    public static string StrRemoveFriendOK = "FriendSystem_ErrorCode_RemoveFriendOK";
    public static string StrAcceptOk = "FriendSystem_ErrorCode_AcceptOk";
    public static string StrRejectOk = "FriendSystem_ErrorCode_RejectOk";
    public static string StrTakeFriendBeanOk = "FriendSystem_ErrorCode_TakeFriendBeanOk";
    #endregion
}
