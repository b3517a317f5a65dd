/*
 * Receives top-list events for the ladder screen. It hides the waiting indicator that was shown
 * when a cooldown clear or challenge was requested, and moves to the ladder fight setup scene
 * after a successful challenge. It also keeps the player's own rank label current.
 */
using UnityEngine;
using EvdeRo;

public class PVPTopListListenerForUI : EvdeRo.IPVPTopListListener
{
	public PVPTopListUI m_PVPTopListUI;
	public override void onGoPVPPK(IPVPTopList pPVPTopList, int Result, int NewIndex, IIntKeyValueContainer pReplayData)
	{
        
	}

	public override void onQuitPVPPK(IPVPTopList pPVPTopList, int TargetIndex)
	{
		
	}

	public override void onCleanCoolingResult(IPVPTopList pPVPTopList, int Result)
	{
		Waiting.Hide();
		// A lack of gold opens the payment dialog instead of a hint; any other failure code
		// indexes PVPErrorInfo.strErrorText.
		if (Result == EvdeRo.EvdeRoCore.PVP_ErrorCode_GoldNotEnough)
		{
            DialogPayMoney.ShowDialog();
            return;
		}

		if (Result != EvdeRo.EvdeRoCore.PVP_ErrorCode_Success)
		{
			string ErrorStr = Core.getLanguageText(PVPErrorInfo.strErrorText[Result]);
			Hint.ShowHint(ErrorStr, false);
		}
	}

	public override void onStartPVPPK(IPVPTopList pPVPTopList, int TargetIndex, int Result)
	{
		Waiting.Hide();
		if (Result == EvdeRo.EvdeRoCore.PVP_ErrorCode_Success)
		{
			PVPFight.m_PVPType = PVPFight.EPVPType.pptLadder;
			LevelLoading.LoadLevel("FightPosConfigLadder", "FightPosConfigLadder");
		}
		else
		{
			string ErrorStr = Core.getLanguageText(PVPErrorInfo.strErrorText[Result]);
			Hint.ShowHint(ErrorStr, false);
		}
	}

	public override void onAfterUpdatePVPTopList(IPVPTopList pPVPTopList, int Reserve)
	{
		int MyIndex = pPVPTopList.getMyIndex();
        // A negative index means the player has no rank, and the label is emptied. Otherwise the
        // rank shows 1-based, so 0 becomes 1.
        if (MyIndex > -1)
		{
			MyIndex += 1;
			m_PVPTopListUI.m_labMyIndex.text = MyIndex.ToString();
		}
		else
		{
			m_PVPTopListUI.m_labMyIndex.text = string.Empty;
		}
	}
}
