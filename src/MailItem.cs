/*
 * Drives one row of the mail list. Init looks up the mail entity's base-info controller and unique
 * id. Refresh copies the title, the new marker and the take-attachment label from that info. A
 * click marks new mail as read and then opens the shared detail panel. MailUI creates the rows and
 * calls Init, and server replies reach Refresh through MailListenerForUI and MailUI.
 */
using UnityEngine;

public class MailItem : MonoBehaviour
{
	public UILabel m_labTitle;
	public UILabel m_labTake;
    public UISprite m_spNew;

    public EvdeRo.IEntity m_pEntity = null;      //!< 邮件实体对象

    private MailUI m_UI = null;
    private EvdeRo.CCtrlerMailBaseInfo m_MailBaseInfo = null;
    private EvdeRo.IUniqueId m_UniqueId = null;

    public EvdeRo.CCtrlerMailBaseInfo getBaseInfo()
    {
        return m_MailBaseInfo;
    }

    public EvdeRo.IUniqueId getUniqueId()
    {
        return m_UniqueId;
    }

	void Start () {
	}

    /// <summary>
    /// Must run before Refresh or any click, because both use the base info set here.
    /// </summary>
    public void Init(EvdeRo.IEntity pEntity, MailUI UI)
    {
        m_UI = UI;
        m_pEntity = pEntity;
        m_MailBaseInfo = EvdeRo.EvdeRoCore.getMyMailBaseInfoCtrler(pEntity);
        m_UniqueId= EvdeRo.EvdeRoCore.getCardUniqueId(m_pEntity);

        Refresh();
    }

    public void Refresh()
    {  
        m_labTitle.text = m_MailBaseInfo.getMailTitle();
        
        if (m_MailBaseInfo.getMailState() == EvdeRo.MailState.msNew)
        {
            NGUITools.SetActive(m_spNew.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(m_spNew.gameObject, false);
        }

        // The take label shows only for mail that has an attachment and is not yet in state
        // msReadAndTaken; mail without an attachment always hides it.
        if (m_MailBaseInfo.hasMailAttachment())
        {
            if (m_MailBaseInfo.getMailState() != EvdeRo.MailState.msReadAndTaken)
            {
                NGUITools.SetActive(m_labTake.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(m_labTake.gameObject, false);
            }
        }
        else
        {
            NGUITools.SetActive(m_labTake.gameObject, false);
        }
    }

    void Update ()
    {
	
	}

    void OnClickMail()
    {
        EvdeRo.IMailManager MailManager = EvdeRo.EvdeRoCore.getCore().getMailManager();
        if (MailManager != null)
        {
            // Only new mail sends a read request, and its result arrives in
            // MailListenerForUI.onReadMail. The detail panel opens at once either way.
            if (m_MailBaseInfo.getMailState() == EvdeRo.MailState.msNew)
            {
                int ErrorCode = MailManager.readMail(getUniqueId());

                if (ErrorCode != EvdeRo.EvdeRoCore.Mail_ErrorCode_Success)
                {
                    Hint.ShowHint(MailErrorCode.StrErrorCode[ErrorCode], false);
                }
            }

            m_UI.m_MailDetail.Open(this);
        }
    }
}
