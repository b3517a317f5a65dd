/// <summary>
/// Passes gank system callbacks on to a GankUI1: base info, top list and top list update
/// notifications each call Refresh whatever ErrorCode says, while the other callbacks do nothing.
/// </summary>
public class GankSystemListenerForUI1 : IGankSystemListener
{
    /// <summary>
    /// Must be set before a refreshing callback arrives, since those callbacks call Refresh on it
    /// without a null check.
    /// </summary>
    public GankUI1 m_UI = null;
    public override void onQueryBaseInfo(IGankSystem pGankSystem, int ErrorCode)
    {
        m_UI.Refresh();
    }
    public override void onQueryTopList(IGankSystem pGankSystem, int ErrorCode)
    {
        m_UI.Refresh();
    }
    public override void onRefreshTargets(IGankSystem pGankSystem, int ErrorCode)
    {
    }
    public override void onStart(IGankSystem pGankSystem, int ErrorCode)
    {
    }
    public override void onGo(IGankSystem pGankSystem, int ErrorCode)
    {
    }
    public override void onQuit(IGankSystem pGankSystem, int ErrorCode)
    {
    }
    public override void onBribe(IGankSystem pGankSystem, int ErrorCode)
    {
    }
    public override void onNotifyUpdateTopList(IGankSystem pGankSystem)
    {
        m_UI.Refresh();
    }
}
