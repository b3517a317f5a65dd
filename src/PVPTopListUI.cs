/*
 * Runs the ladder screen's header: the remaining challenge count, the player's rank (through
 * PVPTopListListenerForUI), and a cooldown button with a countdown that lets the player pay to
 * clear it. The listener is registered in OnEnable, which Unity calls before Start, so Start's
 * registration finds it already set and does nothing. The listener is removed on destroy or quit.
 */
using UnityEngine;
using EvdeRo;

public class PVPTopListUI : MonoBehaviour
{
	public UILabel m_labMyIndex;
	public UILabel m_labRestTimes;
	public UIButton m_btnCooling;
	public UILabel m_labCooling;
	PVPTopListListenerForUI m_Listener;
	// Use this for initialization
	void Start ()
	{
		registerListener();

		IPlayerManager MgrPlayer = EvdeRoCore.getCore().getPlayerManager();
		if (MgrPlayer != null)
		{
			int MaxTimes = EvdeRoCore.getCore().getMiscConfig().getInt("MaxLadderTimes");
			IEntity pMyPlayer = MgrPlayer.getMyPlayerEntity();
			ICtrler pPARCtrler = pMyPlayer.findCtrler("PlayerActivityRecord");
			int LadderTimes = pPARCtrler.getProperty().getInt("LadderActivity");

			// Remaining challenges are the MaxLadderTimes config value minus the recorded
			// LadderActivity count, e.g. 10 and 4 give 6. This is computed only once, at Start.
			LadderTimes = MaxTimes - LadderTimes;
			m_labRestTimes.text = LadderTimes.ToString();
		}
	}

	void OnEnable()
	{
		registerListener();
		IPVPTopList pPVPTopList = EvdeRoCore.getCore().getPVPTopList();
		if (pPVPTopList != null)
        {
            // The top list is requested each time the screen is shown; the rank label is filled
            // when the listener's update callback runs.
            pPVPTopList.queryTopList();
		}
	}
        
    void registerListener()
    {
        IPVPTopList pPVPTopList = EvdeRoCore.getCore().getPVPTopList();
        if (pPVPTopList != null)
        {
            if (m_Listener == null)
            {
				m_Listener = new PVPTopListListenerForUI();
				m_Listener.m_PVPTopListUI = this;
                pPVPTopList.registerListener(m_Listener);
            }
        }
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
					// Unlike PVPTopListItem.OnDialogResult, this opens the payment dialog when
					// cleanCooling reports a gold shortfall directly.
					if (Result == EvdeRo.EvdeRoCore.PVP_ErrorCode_GoldNotEnough)
					{
        	            DialogPayMoney.ShowDialog();
            	        return;
					}
					
					string ErrorStr = Core.getLanguageText(PVPErrorInfo.strErrorText[Result]);
					Hint.ShowHint(ErrorStr, false);
				}
			}
		}
	}

	void OnClickCooling()
	{
		IPVPTopList pPVPTopList = EvdeRo.EvdeRoCore.getCore().getPVPTopList();
		if (pPVPTopList != null)
		{
			var mCoreLanguage = Core.getCore().getLanguage();
			string hint = mCoreLanguage.getClearCooldownHint(pPVPTopList.getGoldForCleaningCooling());
			Dialog.ShowDialog(hint, OnDialogResult);
        }
    }

	// Update is called once per frame
	void Update ()
	{
        IPVPTopList pPVPTopList = EvdeRo.EvdeRoCore.getCore().getPVPTopList();
        if (pPVPTopList != null && PlayerInfoHelpler.isValidMyPlayer())
		{
	        int RemainderTime = pPVPTopList.getCoolingRemainderTime();
	        // The button is shown only while cooldown remains. D2 pads each part, so 1 hour 2
	        // minutes 5 seconds reads 01:02:05.
	        if (pPVPTopList.getCoolingRemainderTime() > 0)
	        {
				NGUITools.SetActive(m_btnCooling.gameObject, true);
	            TimeHMS HMS = EvdeRoCore.SecToHMS(RemainderTime);
				m_labCooling.text = string.Format("{0:D2}:{1:D2}:{2:D2}", HMS.Hour, HMS.Min, HMS.Sec);
	        }
	        else
	        {
				NGUITools.SetActive(m_btnCooling.gameObject, false);
	        }
		}
	}

	void clearListener()
	{
		if (m_Listener != null)
		{
			IPVPTopList pPVPTopList = EvdeRoCore.getCore().getPVPTopList();
			pPVPTopList.unregisterListener(m_Listener);
			m_Listener = null;
		}
	}

	void OnApplicationQuit()
	{
		clearListener();
	}

	void OnDestroy()
	{
		clearListener();
	}
}
