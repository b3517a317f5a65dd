/*
 * Forwards slot-machine results to SlotUI. For timed-slot base info, an active activity enables
 * both draw buttons and shows its name; otherwise the next activity's name is shown and the
 * buttons are disabled. Cost labels come from the friendly and gold slots. For card extraction,
 * code 0 moves the camera in. Other codes show a full-bag dialog, a pay dialog or a localized
 * hint, then reset the static action type and move the camera out.
 */
using UnityEngine;

internal class TimedSlotListenerForUI : EvdeRo.ITimedSlotListener {
	public SlotUI m_SlotUI;

	public override void onQueryBaseInfoResult (EvdeRo.ITimedSlot pTimedSlot)
	{
		Waiting.Hide();

		// An activity id of 0 or more counts as an active activity; -1 does not.
		if ( -1 < pTimedSlot.getActivityId() ) {
			m_SlotUI.m_btnTimedSlot.isEnabled = true;
			m_SlotUI.m_btnTimedSlotTen.isEnabled = true;
			m_SlotUI.m_ActivityName.text = pTimedSlot.getActivityName();
		} else {
			m_SlotUI.m_ActivityName.text = pTimedSlot.getNextActivityName();
			m_SlotUI.m_btnTimedSlot.isEnabled = false;
			m_SlotUI.m_btnTimedSlotTen.isEnabled = false;
		}

		// Both cost labels show the single-draw cost of the friendly slot and the gold slot.
		m_SlotUI.m_CoseFriendlyPoint.text= EvdeRo.EvdeRoCore.getCore().getFriendlySlot().getOnceBean().ToString();
		m_SlotUI.m_CostGold.text = EvdeRo.EvdeRoCore.getCore().getGoldSlot().getOnceBean().ToString();
		m_SlotUI.RefreshUI();
	}

	public override void onExtractCardResult (EvdeRo.ITimedSlot pTimedSlot, int ErrorCode)
	{
		Waiting.Hide();

		if ( 0 == ErrorCode ) {
			m_SlotUI.m_SlotCameraAnimationEvent.MoveIn();
		}
		else {

			// Codes without a dialog index SlotErrorCode.StrErrorCode directly by the code value.
			if ( EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough == ErrorCode ) {
				DialogCardBagFull.ShowDialog();
			}
			else	if ( EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess == ErrorCode ) {
				DialogPayMoney.ShowDialog();
			}
			else 
			{
				string Info = Core.getLanguageText( SlotErrorCode.StrErrorCode[ ErrorCode ] );
				
				Hint.ShowHint( Info, false );
			}
			//恢复状态
			SlotUI.m_ST = SlotUI.ESlotActionType.satNone;
			
			//自动拉开帷幕
			m_SlotUI.m_SlotCameraAnimationEvent.MoveOut();
		}
	}
}

public class FriendlySlotListenerForUI : EvdeRo.IFriendlySlotListener {
	public SlotUI m_SlotUI;
	
	/// <summary>
	/// This listener ignores base info; the timed-slot listener fills the shared labels.
	/// </summary>
	public override void onQueryBaseInfoResult (EvdeRo.IFriendlySlot pFriendlySlot)
	{
	}
	
	public override void onExtractCardResult (EvdeRo.IFriendlySlot pFriendlySlot, int ErrorCode)
	{
		Waiting.Hide();
		
		// Handles results the same way as the timed slot.
		if ( 0 == ErrorCode ) {
			m_SlotUI.m_SlotCameraAnimationEvent.MoveIn();
		}
		else {
			if ( EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough == ErrorCode ) {
				DialogCardBagFull.ShowDialog();
			}
			else if ( EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess == ErrorCode ) {
				DialogPayMoney.ShowDialog();
			}
			else 
			{
				string Info = Core.getLanguageText( SlotErrorCode.StrErrorCode[ ErrorCode ] );
				
				Hint.ShowHint( Info, false );
			}
			//恢复状态
			SlotUI.m_ST = SlotUI.ESlotActionType.satNone;
			
			//自动拉开帷幕
			m_SlotUI.m_SlotCameraAnimationEvent.MoveOut();
		}
	}
}

public class GoldSlotListenerForUI : EvdeRo.IGoldSlotListener {
	public SlotUI m_SlotUI;
	
	public override void onQueryBaseInfoResult (EvdeRo.IGoldSlot pGoldSlot)
	{
	}
	
	public override void onExtractCardResult (EvdeRo.IGoldSlot pGoldSlot, int ErrorCode)
	{
		Waiting.Hide();
		
		// A gold draw handles error codes the same way.
		if ( 0 == ErrorCode ) {
			m_SlotUI.m_SlotCameraAnimationEvent.MoveIn();
		}
		else {
			//恢复状态
			SlotUI.m_ST = SlotUI.ESlotActionType.satNone;
			
			//自动拉开帷幕
			m_SlotUI.m_SlotCameraAnimationEvent.MoveOut();
			
			if ( EvdeRo.EvdeRoCore.Slot_ErrorCode_SpaceOfCardBagNotEnough == ErrorCode ) {
				DialogCardBagFull.ShowDialog();
			}
			else if ( EvdeRo.EvdeRoCore.Slot_ErrorCode_GoldTooLess == ErrorCode ) {
				DialogPayMoney.ShowDialog();
			}
			else 
			{
				string Info = Core.getLanguageText( SlotErrorCode.StrErrorCode[ ErrorCode ] );
			
				Hint.ShowHint( Info, false );
			}
			//恢复状态
			SlotUI.m_ST = SlotUI.ESlotActionType.satNone;
			
			//自动拉开帷幕
			m_SlotUI.m_SlotCameraAnimationEvent.MoveOut();
		}
	}
}
