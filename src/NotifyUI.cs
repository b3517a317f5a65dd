/*
 * Shows the player's notice bag as a grid of items and keeps it current while the panel is
 * enabled. Enabling registers a notice listener and rebuilds the list. Each incoming notice makes
 * the listener call Refresh, which destroys every existing item and then walks the notice
 * container with a visitor whose onAccept calls AddNotify once per entity. Disabling, destroying
 * or quitting unregisters the listener, and the null check on m_Listener makes repeated register
 * or unregister calls do nothing.
 */
using UnityEngine;
using System.Collections;
using EvdeRo;

internal class NotifyListenerForUI : INoticeManagerListener
{
    public NotifyUI m_UI;

    /// <summary>
    /// Any new notice rebuilds the whole list rather than adding only the new entity.
    /// </summary>
    public override void onNoticeIncome(INoticeManager pNoticeManager, IUniqueId pNoticeId)
    {
        m_UI.Refresh();
    }

    public override void onReadNotice(INoticeManager pNoticeManager, int ErrorCode, IUniqueId pNoticeId)
    {
    }
}

public class EntityVisitorForNotify : IEntityVisitor
{
    public NotifyUI m_UI;

    public override bool onAccept(IEntity pEntity)
    {
        m_UI.AddNotify(pEntity);

        return true;
    }
}

public class NotifyUI : MonoBehaviour
{
    public UILabel m_labNotifyCount;
    public UIGrid m_gdNoitify;
    public NotifyItem m_ItemPrefab;
    public UILabel m_labHint;
    public MainCityUICenter m_UICenter;

    private NotifyListenerForUI m_Listener;
    /// <summary>
    /// Holds the NotifyItem components created by AddNotify, in creation order, so Refresh can
    /// destroy them all.
    /// </summary>
    private ArrayList m_NotifyItems;

    public NotifyUI()
    {
        m_NotifyItems = new ArrayList();
    }
    public void AddNotify(IEntity pEntity)
    {
        GameObject NewObj = Instantiate(m_ItemPrefab.gameObject) as GameObject;
        if (NewObj != null)
        {
            NotifyItem NI = NewObj.GetComponent<NotifyItem>();
            NI.Init(pEntity);
            NewObj.name = NI.getName();
            NI.m_UICenter = m_UICenter;
            // Assigning the parent keeps the world transform, so the local position and scale are
            // reset afterwards to sit the item on the grid with unit scale.
            NewObj.transform.parent = m_gdNoitify.transform;
            NewObj.transform.localPosition = new Vector3(0, 0, -1);
            NewObj.transform.localScale = new Vector3(1, 1, 1);
            m_NotifyItems.Add(NI);
        }
    }
    public void Refresh()
    {
        // While the core has no notice manager nothing is updated, not even the count label.
        INoticeManager NoticeManager = EvdeRoCore.getCore().getNoticeManager();
        if (NoticeManager != null)
        {
            CCtrlerNoticeBag NBCtrler = EvdeRoCore.getMyNoticeBagCtrler();
            m_labNotifyCount.text = NBCtrler.getContainer().getCount().ToString();

            //清空旧的Notify
            for (int i = (m_NotifyItems.Count - 1); i > -1; --i)
            {
                NotifyItem NI = m_NotifyItems[i] as NotifyItem;
                // DestroyImmediate removes the child now, whereas Destroy would leave it under the
                // grid until the end of the frame.
                DestroyImmediate(NI.gameObject);
                // Walking from the end keeps the remaining indices valid as RemoveAt shrinks the
                // list.
                m_NotifyItems.RemoveAt(i);
            }

            EntityVisitorForNotify V = new EntityVisitorForNotify();
            V.m_UI = this;
            NBCtrler.getContainer().iterator(V);

            // Items were all placed at the same local position, so the grid has to lay them out
            // again after the rebuild.
            m_gdNoitify.repositionNow = true;

            // The hint is shown only when there are no notices.
            NGUITools.SetActive(m_labHint.gameObject, m_NotifyItems.Count == 0);
        }
    }
    void OnClickReturn()
    {
        NGUIHelper.PopClose(gameObject);
    }
    public void Open()
    {
        NGUIHelper.PopShow(gameObject);
    }
    void Start()
    {
        NGUITools.SetActive(m_labHint.gameObject, m_NotifyItems.Count == 0);
    }
    void Update()
    {
    }
    void OnApplicationQuit()
    {
        unregisterListener();
    }
    void OnDestroy()
    {
        unregisterListener();
    }
    void OnDisable()
    {
        unregisterListener();
    }
    void OnEnable()
    {
        registerListener();
        Refresh();
    }
    private void registerListener()
    {
        INoticeManager NoticeManager = EvdeRoCore.getCore().getNoticeManager();
        // The m_Listener check stops a second registration when OnEnable runs again without an
        // unregister in between.
        if (NoticeManager != null && null == m_Listener)
        {
            m_Listener = new NotifyListenerForUI();
            m_Listener.m_UI = this;
            NoticeManager.registerListener(m_Listener);
        }
    }
    private void unregisterListener()
    {
        INoticeManager NoticeManager = EvdeRoCore.getCore().getNoticeManager();
        if (NoticeManager != null && null != m_Listener)
        {
            NoticeManager.unregisterListener(m_Listener);
            m_Listener = null;
        }
    }
}
