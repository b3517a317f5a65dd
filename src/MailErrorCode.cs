/*
 * Maps mail error codes to localization keys by array position, with index 0 being success. Also
 * holds two extra keys for the take-attachment and remove-mail success messages.
 */
using UnityEngine;
using EvdeRo;

public class MailErrorCode : MonoBehaviour 
{

    public static string[] StrErrorCode = new string[]
    {
      "Mail_ErrorCode_Success",
      "Mail_ErrorCode_SendMsgReqError", 
      " Mail_ErrorCode_NoMail",
      "Mail_ErrorCode_SpaceOfCardBagNotEnough",
      "Mail_ErrorCode_MailNotUnRead",
      "Mail_ErrorCode_MailHasTaken",
      "Mail_ErrorCode_NoMailAttachment"

    };

    public static string StrTakeAttachmentOK = "Mail_ErrorCode_TakeAttachmentOK";

    public static string StrRemoveMailOk = "Mail_ErrorCode_RemoveMailOk";

	// Use this for initialization
	void Start () 
    {

	}

	// Update is called once per frame
	void Update () 
    {

	}
}
