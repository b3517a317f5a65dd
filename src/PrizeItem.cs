/*
 * Shows one prize row. Init reads an entity's prize info through its base-info controller, fills
 * the labels and the card sprite, and decides from the prize state whether the row can be taken or
 * should be hidden. OnClickTake sends the take request only when it is allowed. On success it just
 * shows the waiting indicator, and the final result arrives through the prize manager listener in
 * PrizeUI.
 */
using UnityEngine;
using EvdeRo;

public class PrizeItem : MonoBehaviour {
	public UILabel m_labGold;
	public UILabel m_labCoin;
	public UILabel m_labName;
	public UILabel m_labDescription;
	public UILabel m_labSchedule;
	public UILabel m_labHint;
	public UISprite m_spCard;
	public string m_ReadyHintText;
	public string m_NotReadyHintText;
	public string m_ReadyScheduleText;
	public string m_NotReadyScheduleText;
	public Color m_ReadyHintColor;
	public Color m_NotReadyHintColor;
	public Color m_ReadyScheduleColor;
	public Color m_NotReadyScheduleColor;

    /// <summary>
    /// Public because PrizeUI reads type, tag and progress percent from it when naming and
    /// de-duplicating rows.
    /// </summary>
    public CCtrlerPrizeBaseInfo m_PBI;
    private IEntity m_pPrizeEntity;
    /// <summary>
    /// Set true only in the ready branch of Init, so a hidden or not-ready row keeps false and
    /// clicks on it do nothing.
    /// </summary>
    private bool m_bCanTake;
	
	public bool CanTake(){
		return m_bCanTake;
	}
	
	void Start () {
	
	}
	
	void Update () {
	
	}

    public IEntity getEntity()
    {
        return m_pPrizeEntity;
    }
    public void Init(IEntity pPrizeEntity)
    {
        m_pPrizeEntity = pPrizeEntity;
        m_PBI = EvdeRoCore.getPrizeBaseInfoCtrler(pPrizeEntity);

        m_labGold.text = m_PBI.getPrizeGold().ToString();
        m_labCoin.text = m_PBI.getPrizeCoin().ToString();
        m_labName.text = m_PBI.getPrizeName();
        m_labDescription.text = m_PBI.getPrizeDescription();
		
		int prizeProgressMax = m_PBI.getPrizeProgressMax();
		int prizeProgressCurrent = m_PBI.getPrizeProgressCurrent();
		
        string strCardName = m_PBI.getPrizeCardName();
        // With no card name, the card sprite is hidden instead of set up.
        if (strCardName != string.Empty)
        {
            CardInfoHelper.setupCardSprite(strCardName, m_spCard);
        }
        else
        {
            NGUITools.SetActive(m_spCard.gameObject, false);
        }

        // A row that may not be displayed is hidden before its state is checked, which leaves
        // m_bCanTake false.
        if (!m_PBI.canDisplay())
        {
            NGUITools.SetActive(gameObject, false);
            return;
        }

        if (m_PBI.getPrizeState() == PrizeState.psReady)
        {
            m_bCanTake = true;
            m_labHint.text = m_ReadyHintText;
            m_labHint.color = m_ReadyHintColor;
			
			m_labSchedule.color = m_ReadyScheduleColor;
			// When both progress values are zero the fixed ready text is shown; otherwise the
			// progress is shown as current/max, e.g. 3 of 10 gives "3/10".
			if(prizeProgressMax == 0 && prizeProgressCurrent == 0){
				m_labSchedule.text = m_ReadyScheduleText;
			}
			else{
				m_labSchedule.text = prizeProgressCurrent.ToString() + "/" + prizeProgressMax.ToString();
			}
        }
        else if (m_PBI.getPrizeState() == PrizeState.psTaken)
        {
            // A taken prize is hidden, but the row still stays in PrizeUI's list.
            NGUITools.SetActive(gameObject, false);
        }
        else
        {
            m_bCanTake = false;
            m_labHint.text = m_NotReadyHintText;
            m_labHint.color = m_NotReadyHintColor;
			
			m_labSchedule.color = m_NotReadyScheduleColor;
			if(prizeProgressMax == 0 && prizeProgressCurrent == 0){
				m_labSchedule.text = m_NotReadyScheduleText;
			}
			else{
				m_labSchedule.text = prizeProgressCurrent.ToString() + "/" + prizeProgressMax.ToString();
			}
        }
    }
    void OnClickTake()
    {
        if (m_bCanTake)
        {
            IPrizeManager PM = EvdeRoCore.getCore().getPrizeManager();

            IUniqueId PrizeId = EvdeRoCore.getUniqueId(m_pPrizeEntity);
            int ErrorCode = PM.takePrize(PrizeId);
            // The card-bag-full code opens its own dialog, and any other nonzero code is shown as
            // localized text looked up by code in PrizeErrorCodes.StrErrorCode.
            if (ErrorCode == EvdeRoCore.Prize_ErrorCode_SpaceOfCardBagNotEnough)
            {
                DialogCardBagFull.ShowDialog();
            }
            else if(ErrorCode != 0)
            {
                string HintText = Core.getLanguageText(PrizeErrorCodes.StrErrorCode[ErrorCode]);
                Hint.ShowHint(HintText);
            }
            else
            {
                // Zero means the request was sent, and PrizeManagerListenerForUI.onTakePrize hides
                // this indicator when the result comes back.
                Waiting.Show();
            }
        }
    }
}
