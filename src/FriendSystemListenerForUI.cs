/*
 * Receives the friend system's replies and routes each one to a panel of the FriendSystemUI set in
 * m_UI. Every callback first hides the waiting indicator shown when the request was sent.
 * Callbacks that carry an ErrorCode refresh or trim a panel on 0, and show a localized success
 * hint for action replies. Any other code is shown through FriendErrorCode.StrErrorCode. The lists
 * passed as arguments are not read; the panels re-read the friend system in Refresh.
 */
using System.Collections.Generic;

using EvdeRo;
/// <summary>
/// FriendSystemListenerForUI
/// </summary>
public class FriendSystemListenerForUI:IFriendSystemListener
{
    /// <summary>
    /// Set by FriendSystemUI.RegisterListener before registration, and dereferenced by every
    /// callback.
    /// </summary>
    public FriendSystemUI m_UI;

    /// <summary>
    /// on got My Friends
    /// </summary>
    public override void onGetMyFriends(IFriendSystem pFriendSystem, int ErrorCode, IPlayerInfoList pMyFriends)
	{
        Waiting.Hide();
        // ErrorCode 0 means success; any non-zero code indexes StrErrorCode directly.
        if (ErrorCode == 0)
        {
            m_UI.m_FriendListUI.Refresh();
        }
        else
        {
            string Msg = Core.getLanguageText(FriendErrorCode.StrErrorCode[ErrorCode]);
            Hint.ShowHint(Msg, false);
        }
	}
    /// <summary>
    /// On Got My Apply  Friends
    /// </summary>
    public override void onGetMyApplyFriends(IFriendSystem pFriendSystem, int ErrorCode, IPlayerInfoList pMyApplyFriends)
	{
        Waiting.Hide();
        if (ErrorCode == 0)
        {
            m_UI.m_FriendApplyUI.Refresh();
        }
        else
        {
            string Msg = Core.getLanguageText(FriendErrorCode.StrErrorCode[ErrorCode]);
            Hint.ShowHint(Msg, false);
        }
	}
    /// <summary>
    /// on Search Players
    /// </summary>
    public override  void onSearchPlayers(IFriendSystem pFriendSystem, int ErrorCode, IPlayerInfoList pPlayers)
	{
        Waiting.Hide();
        if (ErrorCode == 0)
        {
            // Passing true makes FriendSearchUI read the search results and show the search hint.
            m_UI.m_FriendSearchUI.Refresh(true);
        }
        else
        {
            string Msg = Core.getLanguageText(FriendErrorCode.StrErrorCode[ErrorCode]);
            Hint.ShowHint(Msg, false);
        }
	}
    public override void onSendApply(IFriendSystem pFriendSystem, int ErrorCode, int FriendId)
	{
        Waiting.Hide();
        if (ErrorCode == 0)
        {
            // The requested player's row is removed from the search panel, so it cannot be clicked
            // again.
            m_UI.m_FriendSearchUI.Remove(FriendId);
            string Msg = Core.getLanguageText(FriendErrorCode.StrSendApplyOK);
            Hint.ShowHint(Msg,false);
        }
        else
        {
            string Msg = Core.getLanguageText(FriendErrorCode.StrErrorCode[ErrorCode]);
            Hint.ShowHint(Msg, false);
        }
	}
    public override void onGetRecommendedPlayers(IFriendSystem pFriendSystem, int ErrorCode, IPlayerInfoList pPlayers)
	{
        Waiting.Hide();
        if (ErrorCode == 0)
        {
            // Passing false makes FriendSearchUI read the recommended players and show the
            // recommendation hint.
            m_UI.m_FriendSearchUI.Refresh(false);
        }
        else
        {
            string Msg = Core.getLanguageText(FriendErrorCode.StrErrorCode[ErrorCode]);
            Hint.ShowHint(Msg, false);
        }
	}
    public override void onRemoveMyFriend(IFriendSystem pFriendSystem, int ErrorCode, int FriendId)
	{
        Waiting.Hide();
        if (ErrorCode == 0)
        {
            m_UI.m_FriendListUI.Remove(FriendId);
            string Msg = Core.getLanguageText(FriendErrorCode.StrRemoveFriendOK);
            Hint.ShowHint(Msg, false);
        }
        else
        {
            string Msg = Core.getLanguageText(FriendErrorCode.StrErrorCode[ErrorCode]);
            Hint.ShowHint(Msg, false);
        }
	}
    public override void onAcceptApply(IFriendSystem pFriendSystem, int ErrorCode, int FriendId)
	{
        Waiting.Hide();
        if (ErrorCode == 0)
        {
            // Accepting moves the player between panels: the request row is removed and the friend
            // list is rebuilt from the friend system.
            m_UI.m_FriendApplyUI.Remove(FriendId);
            m_UI.m_FriendListUI.Refresh();
            string Msg = Core.getLanguageText(FriendErrorCode.StrAcceptOk);
            Hint.ShowHint(Msg, false);
        }
        else
        {
            string Msg = Core.getLanguageText(FriendErrorCode.StrErrorCode[ErrorCode]);
            Hint.ShowHint(Msg, false);
        }
	}
    public override void onRejectApply(IFriendSystem pFriendSystem, int ErrorCode, int FriendId)
	{
        Waiting.Hide();
        if (ErrorCode == 0)
        {
            m_UI.m_FriendApplyUI.Remove(FriendId);
            string Msg = Core.getLanguageText(FriendErrorCode.StrRejectOk);
            Hint.ShowHint(Msg, false);
        }
        else
        {
            string Msg = Core.getLanguageText(FriendErrorCode.StrErrorCode[ErrorCode]);
            Hint.ShowHint(Msg, false);
        }
	}
    /// <summary>
    /// on Notify New Apply
    /// </summary>
    public override void onNotifyNewApply(IFriendSystem pFriendSystem, int SenderId)
	{
        // This notice carries no ErrorCode and always rebuilds the friends-list panel.
        Waiting.Hide();
        m_UI.m_FriendListUI.Refresh();
	}
    /// <summary>
    /// on Take Friendly Bean
    /// </summary>
    public override void onTakeFriendlyBean(IFriendSystem pFriendSystem, int ErrorCode, int FriendlyBean)
	{
        Waiting.Hide();
        if (ErrorCode == 0)
        {
            // Refresh re-reads the friend list and the count label after the bean is taken.
            m_UI.m_FriendListUI.Refresh();
            string Msg = Core.getLanguageText(FriendErrorCode.StrTakeFriendBeanOk);
            Hint.ShowHint(Msg, false);
        }
        else
        {
            string Msg = Core.getLanguageText(FriendErrorCode.StrErrorCode[ErrorCode]);
            Hint.ShowHint(Msg, false);
        }
	}
}
