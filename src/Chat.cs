/*
 * Shows chat history in a text list and keeps it live while the panel is active. OnEnable replays
 * every stored record and then registers one listener that is given the same list. OnDisable
 * unregisters that listener and clears the list, so each enable rebuilds the history without
 * duplicates. sendChat broadcasts the typed text through the chat manager.
 */
using UnityEngine;
using EvdeRo;

public class Chat : MonoBehaviour
{
    public UIInput mInput;
    public UITextList textList;
    ChatListener m_Listener;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    void registerListener()
    {
        var _ChatMgr = EvdeRoCore.getCore().getChatManager();
        // The null check on m_Listener keeps a second enable from registering a second listener.
        if (_ChatMgr != null && m_Listener == null)
        {
            m_Listener = new ChatListener();
            _ChatMgr.registerListener(m_Listener);
            m_Listener.textList = textList;
        }
    }

    void OnClickClose()
    {
        NGUITools.SetActive(gameObject, false);
    }

    void OnEnable()
    {
        EvdeRo.IChatManager _ChatMgr = EvdeRoCore.getCore().getChatManager();
        if (_ChatMgr != null)
        {
            int count = _ChatMgr.getChatRecordCount();
            for (int index = 0; index < count;++index )
            {
                SChatRecord record = _ChatMgr.getChatRecord(index);
                // NGUI color markup: the nickname in one color and the text in another, each
                // closed by [-].
                string msg = "[FFAF66]" + record.NickName + ":[-][FFAFFF]" + record.ChatText + "[-]";
                textList.Add(msg);
            }
        }
        registerListener();
    }

    void OnDisable()
    {
        clearListener();
        textList.Clear();
    }

    void clearListener()
    {
        // Setting m_Listener to null after unregistering makes the repeated calls from OnDisable,
        // OnApplicationQuit and OnDestroy harmless no-ops.
        if (m_Listener != null)
        {
            var _ChatMgr = EvdeRoCore.getCore().getChatManager();
            _ChatMgr.unregisterListener(m_Listener);
            m_Listener = null;
        }
    }

    public void sendChat()
    {
        string text = NGUITools.StripSymbols(mInput.text);
        EvdeRo.IChatManager ccm = EvdeRoCore.getCore().getChatManager();
        // Input that is empty after stripping sends nothing and leaves the field untouched.
        if (!string.IsNullOrEmpty(text))
        {
            ccm.broadcast(text);
            mInput.text = string.Empty;
            mInput.selected = false;
        }
    }

	void OnApplicationQuit() {
        clearListener();
	}

    void OnDestroy()
    {
        clearListener();
    }
}
