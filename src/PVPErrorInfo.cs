using UnityEngine;

public class PVPErrorInfo : MonoBehaviour
{
	/// <summary>
	/// Indexed directly by PVP result codes, so the entry order must match the code values. Each
	/// entry is a language-text key.
	/// </summary>
	public static string[] strErrorText = {
		"PVP_ErrorCode_Success",
		"PVP_ErrorCode_SendMsgReqError",
		"PVP_ErrorCode_TimesNotEnough",
		"PVP_ErrorCode_TargetNoCard",
		"PVP_ErrorCode_Cooling",
		"PVP_ErrorCode_NotCooling",
		"PVP_ErrorCode_GoldNotEnough",
		"PVP_ErrorCode_CostOverflow"
	};

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
