/**
* 军师改技能错误码文本索引
*/
using UnityEngine;
/**
* 军师改技能更改失败的错误码文本索引
*/
public class AutoSkillRefreshErrorCode : MonoBehaviour {
    /// <summary>
    /// Localized-text keys, one per AutoSkillRefresher error code. The numeric code is used
    /// directly as the index, so the order must match the code values.
    /// </summary>
    public static string[] StrErrorCode = new string[]{   
        "AutoSkillRefresher_ErrorCode_Success",
        "AutoSkillRefresher_ErrorCode_SendMsgFail",
        "AutoSkillRefresher_ErrorCode_NoTargetCard",
        "AutoSkillRefresher_ErrorCode_TargetCardQualityTooLow",
        "AutoSkillRefresher_ErrorCode_NoNewAutoSkill",
        "AutoSkillRefresher_ErrorCode_RemainderRefreshTimeNotEnough",
        "AutoSkillRefresher_ErrorCode_GoldNotEnough"
    };

    /// <summary>
    /// Empty Unity hooks; the class is used only through its static table.
    /// </summary>
    void Start() { }
    void Update() { }
}
