/*
 * Shows the newest chat line on the main screen button. On start the label gets the last stored
 * record. After that, a registered listener overwrites the same label with each incoming
 * broadcast. Clicking the button toggles the chat panel.
 */
using UnityEngine;
using EvdeRo;

public class ChatForMainUIListener : IChatManagerListener
{
    public UILabel m_ChatText;
    /// <summary>
    /// Replaces the label text rather than appending to it, using the same color markup as the chat
    /// panel.
    /// </summary>
    public override void onReceiveBroadcast(IChatManager pCM, string NickName, string Msg)
    {
        string msg = "[FFAF66]" + NickName + ":[-][FFAFFF]" + Msg + "[-]";
        m_ChatText.text = msg;
    }
    public override void onReceiveSystemBroadcast(IChatManager pCM)
    {
    }
}

public class btnMainUIChat : MonoBehaviour
{
    public UILabel ChatText;
    public UIPanel pnlChat;
    ChatForMainUIListener m_Listener;

    // Use this for initialization
    void Start()
    {
        EvdeRo.IChatManager ccm = EvdeRoCore.getCore().getChatManager();
        if (ccm != null)
        {
            int _Count = ccm.getChatRecordCount();
            // With no records the label keeps its existing text; with three records, index 2 is
            // shown.
            if (_Count>0)
            {
                SChatRecord record = ccm.getChatRecord(_Count-1);
                string msg = "[FFAF66]" + record.NickName + ":[-][FFAFFF]" + record.ChatText + "[-]";
                ChatText.text = msg;
            }
        }
        registerListener();
    }
    // Update is called once per frame
    void Update()
    {
    }

    void OnDisable()
    {
        clearListener();
    }

    void OnApplicationQuit()
    {
        clearListener();
    }

    void OnDestroy()
    {
        clearListener();
    }
    void OnEnable()
    {
        // Unity calls OnEnable before Start, so both paths call registerListener, and its null
        // check keeps only one listener registered.
        registerListener();
    }

    void registerListener()
    {
        var _ChatMgr = EvdeRoCore.getCore().getChatManager();
        if (_ChatMgr != null && m_Listener == null)
        {
            m_Listener = new ChatForMainUIListener();
            _ChatMgr.registerListener(m_Listener);
            m_Listener.m_ChatText = ChatText;
        }
    }

    void clearListener()
    {
        if (m_Listener != null)
        {
            var _ChatMgr = EvdeRoCore.getCore().getChatManager();
            _ChatMgr.unregisterListener(m_Listener);
            m_Listener = null;
        }
    }	

    void OnClick()
    {
        if(pnlChat != null)
        {
            // Flips the panel's active state, so the chat panel opens and closes on alternate
            // clicks.
            NGUITools.SetActive(pnlChat.gameObject, !NGUITools.GetActive(pnlChat.gameObject));
        }
    }
}
