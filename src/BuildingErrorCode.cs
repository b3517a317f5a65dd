/**
* 建筑错误码文本索引
*/
using UnityEngine;
/**
* 建筑未能升级的错误码文本索引
*/
public class BuildingErrorCode : MonoBehaviour {
    /// <summary>
    /// Localized-text keys for building error codes. Callers index this array with the returned
    /// code, so each key's position must equal its code value.
    /// </summary>
    public static string[] StrErrorCode = new string[]{    
        "Building_ErrorCode_Success",//成功
        "Building_ErrorCode_SendMsgReqError",//发送消息请求失败
        "Building_ErrorCode_NoWillExpireBuildQueue",
        "Building_ErrorCode_GoldNotEnough",//没有足够的元宝
        "Building_ErrorCode_FullLevel",//满级
        "Building_ErrorCode_NoIdelBuildQueue",//没有空闲的建造队列
        "Building_ErrorCode_NotEnabled",//未解锁
        "Building_ErrorCode_OutOfPlayerLevel",//超过玩家等级（市民中心专用）
        "Building_ErrorCode_OutOfHomeLevel",//超过市民中心建筑等级
        "Building_ErrorCode_CoinNotEnough",//没有足够的金币
        "Building_ErrorCode_LevyTimesNotEnough",//没有足够的征收次数
        "Building_ErrorCode_LevyCooling",//征收冷却中
        "Building_ErrorCode_NoLevyCooling",//征收没有被冷却
        "Building_ErrorCode_PlayerLevelNotEnough"//玩家等级不足
    };
    /// <summary>
    /// These keys sit outside the array and are used by BuildingListener for the success hint of
    /// each request type.
    /// </summary>
    public static string StrCleanBuildQueueCoolingOK = "Building_ErrorCode_CleanBuildQueueCoolingOK";//"清除建筑队列冷却时间成功！"
    public static string StrUpgradeOK = "Building_ErrorCode_UpgradeOK";//升级建筑成功
    public static string StrLevyOK = "Building_ErrorCode_LevyOK";//征收
    public static string StrCleanLevyCoolingOK = "Building_ErrorCode_CleanLevyCoolingOK";//清除征收冷却时间成功！
    /// <summary>
    /// Empty Unity hooks; the class is used only through its static fields.
    /// </summary>
    void Start() { }
    void Update() { }
}
