/// <summary>
/// Receives the mail manager's asynchronous results and applies them to the MailUI in m_UI, which
/// must be set before registration. On success the matching rows are refreshed or removed. On
/// failure the code shows the localized text picked from MailErrorCode.StrErrorCode by the error
/// code. The take, remove and remove-all replies hide the Waiting overlay first, before any hint
/// appears.
/// </summary>
public class MailListenerForUI : EvdeRo.IMailManagerListener
{
    public MailUI m_UI = null;

    public override void onReadMail(EvdeRo.IMailManager pMailManager, int ErrorCode, EvdeRo.IUniqueId pMailId)
    {
        // Read replies do not touch Waiting, matching MailItem.OnClickMail, which shows none.
        if (ErrorCode == EvdeRo.EvdeRoCore.Mail_ErrorCode_Success)
        {
            m_UI.Refresh(pMailId);
        }
        else
        {
            string strError = Core.getLanguageText(MailErrorCode.StrErrorCode[ErrorCode]);
            Hint.ShowHint(strError, false);
        }
    }

    public override void onTakeMailAttachment(EvdeRo.IMailManager pMailManager, int ErrorCode, EvdeRo.IUniqueId pMailId)
    {
        Waiting.Hide();

        if (ErrorCode == EvdeRo.EvdeRoCore.Mail_ErrorCode_Success)
        {
            m_UI.Refresh(pMailId);
            // The detail view is refreshed only while its GameObject is active, so a closed panel
            // is left alone.
            if (NGUITools.GetActive(m_UI.m_MailDetail.gameObject))
            {
                m_UI.m_MailDetail.refresh();
            }

            string strError = Core.getLanguageText(MailErrorCode.StrTakeAttachmentOK);
            Hint.ShowHint(strError, false);
        }
        else
        {
            string strError = Core.getLanguageText(MailErrorCode.StrErrorCode[ErrorCode]);
            Hint.ShowHint(strError, false);
        }
    }

    public override void onRemoveMail(EvdeRo.IMailManager pMailManager, int ErrorCode, EvdeRo.IUniqueId pMailId)
    {
        Waiting.Hide();

        if (ErrorCode == EvdeRo.EvdeRoCore.Mail_ErrorCode_Success)
        {
            // Remove looks up the row by id; an unknown id only rewrites the count label.
            m_UI.Remove(pMailId);

            string strError = Core.getLanguageText(MailErrorCode.StrRemoveMailOk);
            Hint.ShowHint(strError, false);
        }
        else
        {
            string strError = Core.getLanguageText(MailErrorCode.StrErrorCode[ErrorCode]);
            Hint.ShowHint(strError, false);
        }
    }

    public override void onRemoveAllMails(EvdeRo.IMailManager pMailManager, int ErrorCode)
    {
        Waiting.Hide();

        if (ErrorCode == EvdeRo.EvdeRoCore.Mail_ErrorCode_Success)
        {
            m_UI.RemoveAll();
            string strError = Core.getLanguageText(MailErrorCode.StrRemoveMailOk);
            Hint.ShowHint(strError, false);
        }
        else
        {
            string strError = Core.getLanguageText(MailErrorCode.StrErrorCode[ErrorCode]);
            Hint.ShowHint(strError, false);
        }
    }
}
