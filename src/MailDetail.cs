/*
 * Shows one mail with its attachment and handles taking the attachment and deleting the mail. Open
 * stores the item and calls refresh, which uses the attachment and mail state to decide which
 * reward labels and whether the take button are shown. Take and delete call the mail manager. A
 * non-success code shows a localized hint looked up in MailErrorCode.StrErrorCode, while success
 * shows the waiting indicator.
 */
using UnityEngine;
using EvdeRo;

public class MailDetail : MonoBehaviour 
{
    public MailUI m_MailUI;
    public UILabel m_labTitle;
    public UILabel m_labContent;
    public UILabel m_labCoin;
    public UILabel m_labGold;
    public CardBagItem m_CBI;
    public UILabel m_labCard;
    public UIButton m_btnTake;
    public string m_DeleteHint;
    /// <summary>
    /// Set by Open; refresh and both actions read it, so Open must run before them.
    /// </summary>
    private MailItem m_Item;

	// Use this for initialization
	void Start () 
    {
	
	}

    public void refresh()
    {
        //从邮件的类型出发，来初始化界面
        m_labTitle.text = m_Item.getBaseInfo().getMailTitle();
        m_labContent.text = m_Item.getBaseInfo().getMailContent();
        if (m_Item.getBaseInfo().hasMailAttachment())
        {
            // A taken attachment hides the take button and every reward label.
            if (m_Item.getBaseInfo().getMailState() == MailState.msReadAndTaken  )  //【邮件是否已领取】
            {
                //如果被领取过
                
                NGUITools.SetActive(m_btnTake.gameObject, false);

                NGUITools.SetActive(m_labGold.gameObject, false);
                NGUITools.SetActive(m_labCoin.gameObject, false);
                NGUITools.SetActive(m_labCard.gameObject, false);
            }
            else
            {
                NGUITools.SetActive(m_btnTake.gameObject, true);

                NGUITools.SetActive(m_labGold.gameObject, true);
                NGUITools.SetActive(m_labCoin.gameObject, true);
                NGUITools.SetActive(m_labCard.gameObject, true);

                // A zero amount hides its label, so a mail with 50 gold and no coin shows the gold
                // label but not the coin label.
                if(m_Item.getBaseInfo().getMailCoin() > 0)
                {
                    m_labCoin.text = m_Item.getBaseInfo().getMailCoin().ToString();
                }
                else
                {
                    NGUITools.SetActive(m_labCoin.gameObject, false);
                }

                if(m_Item.getBaseInfo().getMailGold() > 0)
                {
                    m_labGold.text = m_Item.getBaseInfo().getMailGold().ToString();
                }
                else
                {
                    NGUITools.SetActive(m_labGold.gameObject, false);
                }

                // With no card, the card label stays active but blank.
                if (m_Item.getBaseInfo().getMailCardName() != string.Empty)
                {
                    m_labCard.text = CardInfoHelper.getCardDisplayName(m_Item.getBaseInfo().getMailCardName());
                }
                else
                {
                    m_labCard.text = string.Empty;
                }
            }
            
        }
        else
        {
            // With no attachment there is nothing to take, so the button and all reward labels are
            // hidden.
            NGUITools.SetActive(m_btnTake.gameObject, false);

            NGUITools.SetActive(m_labGold.gameObject, false);
            NGUITools.SetActive(m_labCoin.gameObject, false);
            NGUITools.SetActive(m_labCard.gameObject, false);
        }
    }


    private void OnClickTake()
    {
        //领取附件
        IMailManager MM = EvdeRoCore.getCore().getMailManager();
        if (MM != null)
        {
            int ErrorCode = MM.takeMailAttachment(m_Item.getUniqueId());

            // A full card bag gets its own dialog instead of the generic hint.
            if (ErrorCode == EvdeRoCore.Mail_ErrorCode_SpaceOfCardBagNotEnough)
            {
                DialogCardBagFull.ShowDialog();
            }
            else
            {
                if (ErrorCode != EvdeRoCore.Mail_ErrorCode_Success)
                {
                    // The error code indexes StrErrorCode directly.
                    string ErrorCodeStr = Core.getLanguageText(MailErrorCode.StrErrorCode[ErrorCode]);
                    Hint.ShowHint(ErrorCodeStr, false);
                }
                else
                {
                    Waiting.Show();
                }
            }
            
        }
    }

    /// <summary>
    /// Callback from the delete confirmation dialog; does nothing when the player declines.
    /// </summary>
    public void OnDialogResult(bool bConfirm)
    {
        if (bConfirm)
        {
            //删除邮件
            IMailManager MM = EvdeRoCore.getCore().getMailManager();
            if (MM != null)
            {
                int ErrorCode = MM.removeMail(m_Item.getUniqueId());

                if (ErrorCode != EvdeRoCore.Mail_ErrorCode_Success)
                {
                    Hint.ShowHint(Core.getLanguageText(MailErrorCode.StrErrorCode[ErrorCode]), false);
                }
                else
                {
                    // On success the detail panel closes before the waiting indicator is shown.
                    NGUITools.SetActive(gameObject, false);
                    Waiting.Show();
                }
            }
        }
    }

    private void OnClickDelete()
    {
        Dialog.ShowDialog(m_DeleteHint, OnDialogResult);
    }

	// Update is called once per frame
	void Update () 
    {
	
	}

    public void Open(MailItem Item)
    {
        NGUITools.SetActive(gameObject, true);
        m_Item = Item;
        refresh();
    }

    private void OnClickClose()
    {
        NGUITools.SetActive(gameObject, false);
    }
}
