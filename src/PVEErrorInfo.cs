/*
 * Maps each EPVEError integer value to a language-text key, which callers pass to
 * Core.getLanguageText.
 */
using UnityEngine;

public class PVEErrorInfo : MonoBehaviour {
	/// <summary>
	/// The array order must match the enum order, because callers index it with (int)error.
	/// </summary>
	public static string[] strErrorText = 
	{
	 	"peOk",
		"peNotExit",
		"peMapNotExist",
		"peScheduleError",
		"peLevelError",
		"pePowerNotEnough",
		"peActivityCountNotEnough",
		"peSendMsgFail",
		"peCardBagIsFull",
		"peInvalidSweepTimes",
		"peSweepCooling",
		"peNotSweepCooling",
		"peGoldNotEnough",
		"peActivityNotExists",
		"peActivityNotOpen",
		"peCostOverflow",
		"peEquipBagIsFull"
	};

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
