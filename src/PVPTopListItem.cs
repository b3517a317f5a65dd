/*
 * One ladder row: init fills the card sprite, 1-based rank, name and level from a top-list entry,
 * and the PK button starts a challenge against that entry. While a cooldown is running, the button
 * instead offers to pay gold to clear it.
 */
using UnityEngine;
using EvdeRo;

public class PVPTopListItem : MonoBehaviour
{
	public UISprite spCard;
	public UILabel lbName;
	public UILabel lbLevel;
	public UILabel lbIndex;
	public string m_Hint;
	public EvdeRo.SPVPTopListItem m_TopListItem;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void OnDialogResult(bool bConfirm)
	{
		EvdeRo.IPVPTopList pPVPTopList = EvdeRo.EvdeRoCore.getCore().getPVPTopList();
		if (pPVPTopList != null)
		{
			if (bConfirm == true)
			{
				int Result = pPVPTopList.cleanCooling();
				if (Result == EvdeRo.EvdeRoCore.PVP_ErrorCode_Success)
				{
					Waiting.Show();
				}
				else
				{
					// The result code is also the index into PVPErrorInfo.strErrorText. On
					// success, the waiting indicator stays until PVPTopListListenerForUI hides it
					// in its result callback.
					string ErrorStr = Core.getLanguageText(PVPErrorInfo.strErrorText[Result]);
					Hint.ShowHint(ErrorStr, false);
				}
			}
		}
	}

	void OnClickPK()
	{
		EvdeRo.IPVPTopList pPVPTopList = EvdeRo.EvdeRoCore.getCore().getPVPTopList();
		if (pPVPTopList != null)
		{
			int RemainderTime = pPVPTopList.getCoolingRemainderTime();
            if (RemainderTime > 0)
            {
				Dialog.ShowDialog(string.Format(m_Hint, pPVPTopList.getGoldForCleaningCooling()), OnDialogResult);
			}
			else
			{
				int TargetIndex = m_TopListItem.Index;
				int Result = pPVPTopList.startPK(TargetIndex);
				if (Result == EvdeRo.EvdeRoCore.PVP_ErrorCode_Success)
				{
					Waiting.Show();
				}
				else
				{
					string ErrorStr = Core.getLanguageText(PVPErrorInfo.strErrorText[Result]);
					Hint.ShowHint(ErrorStr, false);
				}
			}
		}
	}

	public void init(EvdeRo.SPVPTopListItem TopListItem, bool bTopTen)
	{
		m_TopListItem = TopListItem;
		CardInfoHelper.setupCardSprite(m_TopListItem.CardName, spCard);
		// Index is 0-based, so the entry at index 0 shows as rank 1.
		int iIndex = m_TopListItem.Index + 1;
		lbIndex.text = iIndex.ToString();
		lbName.text = m_TopListItem.NickName;
		lbLevel.text = "Lv." + m_TopListItem.Level.ToString();
	}
}
