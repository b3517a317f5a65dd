/*
 * Runs a looping system announcement ticker. Start hooks an event onto the end of the
 * "SysBroadcast" clip, so each time the clip finishes, OnAnimationEnd picks the next text and
 * replays it. The text is a pending system chat record when one exists, and a random line from the
 * tip file otherwise. A chat listener also calls ReceiveBroadcast when a system broadcast arrives,
 * which starts the clip at once if it is idle.
 */
using UnityEngine;
using EvdeRo;

/// <summary>
/// Forwards only system broadcasts; player chat broadcasts are ignored.
/// </summary>
public class SysBroadcastListener : IChatManagerListener
{
    public SysBroadcast m_SysBroadcast;
    public override void onReceiveSystemBroadcast(IChatManager pCM)
    {
        m_SysBroadcast.ReceiveBroadcast();
    }
    public override void onReceiveBroadcast(EvdeRo.IChatManager pCM, string NickName, string Msg)
    {
    }
}

public class SysBroadcast : MonoBehaviour {
    public UILabel m_LabText;
    public Animation m_Animation;
    public TextAsset m_TipText;
    /// <summary>
    /// One tip per line of m_TipText, split in Start.
    /// </summary>
    string[] m_Tips; 
    SysBroadcastListener m_Listener;
    void OnAnimationEnd()
    {
        // Records are consulted only while the local player is valid; otherwise a tip is shown.
        if(PlayerInfoHelpler.isValidMyPlayer())
        {
            if(EvdeRoCore.getCore().getChatManager().getSystemChatRecordCount() > 0)
            {
                var record = EvdeRoCore.getCore().getChatManager().pickSystemChatRecord();
                m_LabText.text = record.ChatText;
            }
            else
            {
                int _Index = Random.Range(0, m_Tips.Length - 1);
                m_LabText.text = m_Tips[_Index];
            }
            
        }
        else
        {
            int _Index = Random.Range(0, m_Tips.Length-1);
            m_LabText.text = m_Tips[_Index];
        }
        // Stop followed by Play restarts the clip from its beginning, so the end event fires again
        // and the loop continues.
        m_Animation.Stop();
        m_Animation.Play();
    }

    public void ReceiveBroadcast()
    {
        if (EvdeRoCore.getCore().getChatManager() == null)
        {
            return;
        }
        // A running clip is not interrupted; a record arriving mid-cycle is left for
        // OnAnimationEnd to pick.
        if (!m_Animation.isPlaying)
        {
            if (EvdeRoCore.getCore().getChatManager().getSystemChatRecordCount() > 0)
            {
                var record = EvdeRoCore.getCore().getChatManager().pickSystemChatRecord();
                m_LabText.text = record.ChatText;
            } 
            else
            {
                // OnEnable runs before Start, so the first call can come before m_Tips is split;
                // this check skips the tip in that case.
                if (m_Tips != null)
                {
                    int _Index = Random.Range(0, m_Tips.Length - 1);
                    m_LabText.text = m_Tips[_Index];
                }
            }
            m_Animation.Stop();
            m_Animation.Play();
        }
    }
    void Start () {
        AnimationEvent animationEvent = new AnimationEvent();
        animationEvent.time = m_Animation["SysBroadcast"].clip.length;
        animationEvent.functionName = "OnAnimationEnd";
        m_Animation["SysBroadcast"].clip.AddEvent(animationEvent);
        
        m_LabText.text = string.Empty;
        m_Tips = m_TipText.text.Split('\n');
        if (PlayerInfoHelpler.isValidMyPlayer())
        {
            if(EvdeRoCore.getCore().getChatManager().getSystemChatRecordCount() > 0)
            {
                var record = EvdeRoCore.getCore().getChatManager().pickSystemChatRecord();
                m_LabText.text = record.ChatText;
            }
            else
            {
                int _Index = Random.Range(0, m_Tips.Length - 1);
                m_LabText.text = m_Tips[_Index];
            }
        }
        else
        {
            int _Index = Random.Range(0, m_Tips.Length - 1);
            m_LabText.text = m_Tips[_Index];
        }
        m_Animation.Stop();
        m_Animation.Play();
	}
	// Update is called once per frame
	void Update () {
	}
    void OnEnable()
    {
        // Registering first and then calling ReceiveBroadcast shows any record already waiting
        // when the ticker is enabled.
        registerListener();
        ReceiveBroadcast();
    }
    void OnDisable()
    {
        clearListener();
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

    void OnApplicationQuit()
    {
        clearListener();
    }

    void OnDestroy()
    {
        clearListener();
    }
    void registerListener()
    {
        var _ChatMgr = EvdeRoCore.getCore().getChatManager();
        if (_ChatMgr != null && m_Listener == null)
        {
            m_Listener = new SysBroadcastListener();
            _ChatMgr.registerListener(m_Listener);
            m_Listener.m_SysBroadcast = this;
        }
    }
}
