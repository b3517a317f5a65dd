/*
 * Receives card-upgrade completion, hides the waiting indicator and passes the result to the
 * CardUpgradeController given at construction.
 */
using UnityEngine;
using EvdeRo;

internal class UpgradeListener : ICardUpgraderListener
{
	private CardUpgradeController _ctrl;

	public UpgradeListener(CardUpgradeController ctrl)
	{
		_ctrl = ctrl;
	}

	public override void onUpgradeCompleted(ICardUpgrader pCardUpgrader, int ErrorCode)
	{
		Waiting.Hide();

		Debug.Log("Upgrade result " + ErrorCode.ToString());

		// Zero means success; any other code is reported, and an unfinished guide is moved to the
		// CARD_UPGRADE_SHOW_EFFECT2 step.
		if (ErrorCode == 0)
		{
			_ctrl.UpgradeSuccess();
		}
		else
		{
			CardUpgradeController.ReportErrorMessage(ErrorCode);

			FresherGuide fresher = FresherGuide.Instance;
			if(fresher != null && !fresher.Finished)
				fresher.Goto(EventHandle.CARD_UPGRADE_SHOW, EventHandle.CARD_UPGRADE_SHOW_EFFECT2);
		}
	}
}
