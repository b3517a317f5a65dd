using UnityEngine;

public class SlotErrorCode : MonoBehaviour {
    public SlotErrorCode()
    {
    }
    /// <summary>
    /// Indexed directly by the code from extractCard, so the order must match the EvdeRoCore values,
    /// with 0 as success. Entries are language keys for Core.getLanguageText.
    /// </summary>
    public static string[] StrErrorCode = new string[]{
        "Slot_ErrorCode_Success",
        "Slot_ErrorCode_FriendlyBeanTooLess",
        "Slot_ErrorCode_GoldTooLess",
        
        "Slot_ErrorCode_SpaceOfCardBagNotEnough", /* 剩余空间不够 */
        "Slot_ErrorCode_InvalidOnceBeanOrSeriesBean", /* 金币(豆)数查询不到或者 不是一次(单抽)(十连抽) */

        "Slot_ErrorCode_ExtractNotFinished", /* 上次抽取还未结束 */
        "Slot_ErrorCode_SendMsgReqError", /* 发送请求出错 */
        "Slot_ErrorCode_InvalidTimes", /* 次数不正确 */

        "Slot_ErrorCode_ActivityNotOpen",
        "Slot_ErrorCode_NoRemainderCard",

        "Slot_ErrorCode_QueryBaseInfoNotFinished", 
        "Slot_ErrorCode_NoPurpleCardToExtract", /* 没有紫卡可供抽取 */

        "Slot_ErrirCode_ActivityHasClosed",
        "Slot_ErrorCode_RemainderCardNotEnough", /* 普通抽卡结束,剩余次数不足 */

        "Slot_ErrorCode_InternalExtractFail", /* 内部抽取出错,一般不可能出现 */ 
    };

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
