/*
 * Maps a prize error code to a language key by array position, so each entry's index must equal
 * the code it names.
 */
using UnityEngine;
using EvdeRo;

public class PrizeErrorCodes : MonoBehaviour
{
	public static string[] StrErrorCode=
	{
		"Prize_ErrorCode_Success",
        "Prize_ErrorCode_SendMsgReqError",
        "Prize_ErrorCode_NoPrize",
        "Prize_ErrorCode_CannotTake",
        "Prize_ErrorCode_SpaceOfCardBagNotEnough",
        "Prize_ErrorCode_PowerIsFull"
	};

	void Start () {
	
	}
	
	void Update () {
	
	}
}
