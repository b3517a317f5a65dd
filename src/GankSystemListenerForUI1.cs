/*
 * Receives gank-system replies for the GankUI1 set in m_UI. Base-info, top-list and target replies
 * refresh the panel on success and otherwise show the code's GankUI1.GankErrorCode text. Top-list
 * update notices refresh the panel directly. The start, go, quit and bribe callbacks do nothing
 * here.
 */
using EvdeRo;

public class GankSystemListenerForUI1:IGankSystemListener
{
    /// <summary>
    /// Must be set before the listener is used, because the refreshing callbacks dereference it.
    /// </summary>
    public GankUI1 m_UI;
	/// <summary>
	/// onQueryBaseInfo
	/// </summary>
    public override void onQueryBaseInfo(IGankSystem pGankSystem, int ErrorCode)
	{
        if (ErrorCode == EvdeRo.EvdeRoCore.GankSystem_ErrorCode_Success)
        {
            m_UI.Refresh();
        }
        else
        {
            string Msg = Core.getLanguageText(GankUI1.GankErrorCode[ErrorCode]);
            Hint.ShowHint(Msg, false);
        }

	}
	/// <summary>
	/// on Query TopList
	/// </summary>
    public override  void onQueryTopList(IGankSystem pGankSystem, int ErrorCode)
	{
        // The panel refreshes before the code is checked, so it refreshes even when the reply
        // carries an error, and a second time on success.
        m_UI.Refresh();
        if (ErrorCode == EvdeRo.EvdeRoCore.GankSystem_ErrorCode_Success)
        {
            m_UI.Refresh();
        }
        else
        {
            string Msg = Core.getLanguageText(GankUI1.GankErrorCode[ErrorCode]);
            Hint.ShowHint(Msg, false);
        }
	}
	/// <summary>
	/// on Refresh Targets
	/// </summary>
    public override  void onRefreshTargets(IGankSystem pGankSystem, int ErrorCode)
	{
        if (ErrorCode == EvdeRo.EvdeRoCore.GankSystem_ErrorCode_Success)
        {
            m_UI.Refresh();
        }
        else
        {
            string Msg = Core.getLanguageText(GankUI1.GankErrorCode[ErrorCode]);
            Hint.ShowHint(Msg, false);
        }
	}
	/// <summary>
	/// on Start
	/// </summary>
    public override  void onStart(IGankSystem pGankSystem, int ErrorCode)
	{

	}
	/// <summary>
	/// onGo
	/// </summary>
	public override  void onGo(IGankSystem pGankSystem, int ErrorCode)
	{

	}
	/// <summary>
	/// on Quit
	/// </summary>
	public override  void onQuit(IGankSystem pGankSystem, int ErrorCode)
	{

	}

    /// <summary>
    /// 收买
    /// </summary>
    public override  void onBribe(IGankSystem pGankSystem, int ErrorCode)
	{

	}

    /// <summary>
    /// 通知TopList更新
    /// </summary>
    public override  void onNotifyUpdateTopList(IGankSystem pGankSystem)
	{
        // This notice carries no ErrorCode, so the panel always refreshes.
        m_UI.Refresh();
	}
}
