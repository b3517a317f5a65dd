/*
 * Maps shop error codes to language keys by array position, so each entry's index must equal its
 * code; ShopGoldItem uses it to show buy errors. StrBuyOK is a separate key kept outside the
 * table.
 */
using UnityEngine;
using EvdeRo;

public class ShopErrorCode : MonoBehaviour
{
    public static string[] StrErrorCode=
	{
        "Shop_ErrorCode_Success",
        "Shop_ErrorCode_SendMsgFail",
        "Shop_ErrorCode_NoGoodsId",
        "Shop_ErrorCode_MoneyNotEnough",
        "Shop_ErrorCode_GoldNotEnough",
        "Shop_ErrorCode_RemainderBuyTimesNotEnough",
        "Shop_ErrorCode_RemainderBuyPowerTimesNotEnough",
        "Shop_ErrorCode_RemainderBuyLadderTimesNotEnough",
        "Shop_ErrorCode_OutOfPowerPriceList",
        "Shop_ErrorCode_OutOfBuildQueuePriceList",
        "Shop_ErrorCode_RemainderBuildQueueNotEnough",
        "Shop_ErrorCode_PowerIsFull",
        "Shop_ErrorCode_CannotBuyGold",
        "Shop_ErrorCode_MoraleIsFull"
	};

    public static string StrBuyOK="Shop_ErrorCode_BuyOK";

    void Start () {
	
	}
	
	void Update () {
	
	}
}
