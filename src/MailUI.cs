/*
 * Builds and maintains the mail list. On enable it registers a MailListenerForUI and rebuilds one
 * MailItem row per mail by walking the mailbox container with MailVisitor. It removes rows again
 * when remove replies arrive. Rows exist both as child GameObjects of the grid panel and in
 * m_MailItems, and every removal or rebuild keeps the two in step before the UIGrid is asked to
 * reposition. Delete-all goes through a confirmation dialog, a request and the listener's reply,
 * with the Waiting overlay shown in between.
 */
using UnityEngine;
using System.Collections;

public class MailVisitor : EvdeRo.IEntityVisitor
{
    public MailUI m_UI = null;

    /// <summary>
    /// Adds a row for each visited mail and returns true, whereas ActivityMonitorVisitor returns
    /// false once it has found what it looks for.
    /// </summary>
    public override bool onAccept(EvdeRo.IEntity pEntity)
    {
        m_UI.Add(pEntity);

        return true;
    }
}

public class MailUI : MonoBehaviour
{
    public UIPanel m_pnlMailGrid;
    public MailDetail m_MailDetail;
    public MailItem m_PFB;
    public UILabel m_lbNoMailHint;
    public UILabel m_lbMailCount;
    public string m_DeleteHint;
    
    private MailListenerForUI m_Listener = null;
    /// <summary>
    /// Holds the MailItem components of the rows currently under the grid; Remove and Refresh
    /// search it by unique id.
    /// </summary>
    private ArrayList m_MailItems;

    public MailUI()
    {
        m_MailItems = new ArrayList();
    }

    void Start()
    {

    }

    void Awake()
    {
        m_MailItems = new ArrayList();
    }

    public void Add(EvdeRo.IEntity pEntity)
    {
        // Clones the prefab row under the grid at local z -1 with unit scale, initializes it, and
        // names its GameObject after the mail's receive time.
        GameObject GoItem = Instantiate(m_PFB.gameObject) as GameObject;

        if (GoItem != null)
        {
            GoItem.transform.parent = m_pnlMailGrid.transform;
            GoItem.transform.localPosition = new Vector3(0, 0, -1);
            GoItem.transform.localScale = new Vector3(1, 1, 1);

            MailItem mailItem = GoItem.GetComponent<MailItem>();
            mailItem.Init(pEntity, this);

            GoItem.name = mailItem.getBaseInfo().getMailReceiveTime().ToString();
            m_MailItems.Add(mailItem);            
        }
    }

    public void Remove(EvdeRo.IUniqueId pMailId)
    {
        // Walks backwards and stops at the first row whose id matches. The row is destroyed at
        // once, so the grid reposition flagged next no longer sees it. The count label shows the
        // remaining rows over a fixed 20, e.g. 7 rows left gives 7/20.
        for (int i = m_MailItems.Count - 1; i > -1; i--)
        {
            MailItem MailItem = m_MailItems[i] as MailItem;
            if (MailItem.getUniqueId().equal(pMailId))
            {
                DestroyImmediate(MailItem.gameObject);
                m_MailItems.RemoveAt(i);
                UIGrid Grid = m_pnlMailGrid.GetComponent<UIGrid>();
                Grid.repositionNow = true;
                m_lbMailCount.text = m_MailItems.Count.ToString() + "/20";
                return;
            }
        }
        m_lbMailCount.text = m_MailItems.Count.ToString()+"/20";
    }

    void Update()
    {
       EvdeRo.IMailManager MailManager=EvdeRo.EvdeRoCore.getCore().getMailManager();

       if (MailManager != null)
       {
           if (PlayerInfoHelpler.isValidMyPlayer())
           {
               EvdeRo.CCtrlerMailbox CtrlerMailbox = EvdeRo.EvdeRoCore.getMyMailBoxCtrler();
               // The no-mail hint follows the mailbox controller's count each frame, not the size
               // of m_MailItems.
               NGUITools.SetActive(m_lbNoMailHint.gameObject, CtrlerMailbox.getMailCount() == 0);
           }
       }
    }

    public void OnDialogResult(bool bConfirm)
    {
        if (bConfirm)
        {
            EvdeRo.IMailManager MailManager = EvdeRo.EvdeRoCore.getCore().getMailManager();
            if (MailManager != null)
            {                
                // A non-success code means the request was refused at once. On success, Waiting
                // stays up until onRemoveAllMails hides it.
                int ErrorCode = MailManager.removeAllMails();
                
                if (ErrorCode != EvdeRo.EvdeRoCore.Mail_ErrorCode_Success)
                {
                    string strError = Core.getLanguageText(MailErrorCode.StrErrorCode[ErrorCode]);
                    Hint.ShowHint(strError, false);
                }
                else
                {
                    Waiting.Show();
                }
            }
        }
    }

    void OnClickDeleteAll()
    {
        Dialog.ShowDialog(m_DeleteHint, OnDialogResult);
    }

    public void Close()
    {
        NGUIHelper.SwipingClose(gameObject);
    }

    public void Open()
    {
        NGUIHelper.PopShow(gameObject);
    }

    void OnClickReturn()
    {
        NGUIHelper.PopClose(gameObject);
    }

    private void registerListener()
    {
        EvdeRo.IMailManager MailManager = EvdeRo.EvdeRoCore.getCore().getMailManager();
        // Checking m_Listener for null stops repeated OnEnable calls from registering a second
        // listener.
        if (MailManager != null && m_Listener == null)
        {
            m_Listener = new MailListenerForUI();
            m_Listener.m_UI = this;
            MailManager.registerListener(m_Listener);
        }
    }

    public void RemoveAll()
    {
        // Walks backwards so that RemoveAt does not shift rows still to be visited.
        for (int i = m_MailItems.Count - 1; i > -1; i--)
        {
            MailItem MailItem = m_MailItems[i] as MailItem;

            DestroyImmediate(MailItem.gameObject);
            m_MailItems.RemoveAt(i);  
        }
        UIGrid Grid = m_pnlMailGrid.GetComponent<UIGrid>();
        Grid.repositionNow = true;
    }

    public void Refresh(EvdeRo.IUniqueId MailId)
    {
        for (int i = m_MailItems.Count - 1; i > -1; i--)
        {
            MailItem MailItem = m_MailItems[i] as MailItem;
            if (MailItem.getUniqueId().equal(MailId))
            {
                MailItem.Refresh();
                return;
            }
        }
    }

    public void Refresh()
    {
        EvdeRo.IMailManager Mm = EvdeRo.EvdeRoCore.getCore().getMailManager();
        if (Mm != null)
        {
            // Clears the old rows first, so the visitor's Add calls rebuild the list rather than
            // add duplicates.
            RemoveAll();

            EvdeRo.CCtrlerMailbox mailbox = EvdeRo.EvdeRoCore.getMyMailBoxCtrler();
            MailVisitor visitor = new MailVisitor();
            visitor.m_UI = this;
            mailbox.getContainer().iterator(visitor);

            UIGrid Grid = m_pnlMailGrid.GetComponent<UIGrid>();
            Grid.repositionNow = true;
            m_lbMailCount.text = m_MailItems.Count.ToString() + "/20";

        }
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

    /// <summary>
    /// Registration comes before the rebuild. Of OnDisable, OnDestroy and OnApplicationQuit, only
    /// the first to run unregisters, because unregisterListener clears m_Listener.
    /// </summary>
    void OnEnable()
    {
        registerListener();
        Refresh();
    }

    private void unregisterListener()
    {
        EvdeRo.IMailManager MailManager = EvdeRo.EvdeRoCore.getCore().getMailManager();
        if (MailManager != null && m_Listener != null)
        {
            MailManager.unregisterListener(m_Listener);
            m_Listener = null;
        }
    }
}
