/*
 * Shows one rob target row. Init fills the card sprite, level, nickname and coins from the
 * target's base info, and OnClickRob asks the rob system to start against that target. A
 * successful start only shows Waiting. RoblistenerForUI.onStart then hides it and either loads the
 * fight or shows the error.
 */
using UnityEngine;
using EvdeRo;

public class RobItem : MonoBehaviour {
    public UISprite m_spCard;
    public UILabel m_labLevel;
    public UILabel m_labName;
    public UILabel m_labGetCoin;
    public UILabel m_labLoseCoin;

    
    private CCtrlerRobTargetBaseInfo m_RTBI;
	
	void Start () {
	
	}
    public void Init(IEntity pEntity)
    {
        IRobSystem RS = EvdeRoCore.getCore().getRobSystem();
        if (RS != null)
        {
            m_RTBI = EvdeRoCore.getMyRobTargetBaseInfoCtrler(pEntity);
            CardInfoHelper.setupCardSprite(m_RTBI.getRobTargetMainCardName(), m_spCard);
            m_labLevel.text = "LV " + m_RTBI.getRobTargetLevel().ToString();
            m_labName.text = m_RTBI.getRobTargetNickName();
            m_labGetCoin.text = m_RTBI.getMyAwardCoin().ToString();
            // The loss amount comes from the rob system rather than the target, so it is the same
            // on every row.
            m_labLoseCoin.text = EvdeRoCore.getCore().getRobSystem().getWillLossCoin().ToString();
        }
    }
    void OnClickRob()
    {
        IRobSystem RS = EvdeRoCore.getCore().getRobSystem();
        if (RS != null)
        {
            int ErrorCode = RS.start(m_RTBI.getRobTargetId());
            if (ErrorCode == EvdeRoCore.RobSystem_ErrorCode_Success)
            {
                Waiting.Show();
            }
            else
            {
                // A failed start is shown immediately, with its text looked up by code in
                // RobUI.strErrorText.
                string str = Core.getLanguageText(RobUI.strErrorText[ErrorCode]);
                Hint.ShowHint(str);
            }
        }
    }
}
