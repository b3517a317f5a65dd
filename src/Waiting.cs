/*
 * A singleton that persists across scenes and shows a waiting panel only when a wait lasts longer
 * than m_DelayMax seconds. Show and Hide forward to Open and Close on the instance. Open arms the
 * countdown, Update counts it down while the panel is hidden, and Close hides the panel at once.
 */
using UnityEngine;

public class Waiting : MonoBehaviour
{

    public static Waiting Instance;
    public GameObject m_pnlWaiting;

    public float m_DelayMax = 1.0f;
    private float m_Delay;
    private bool m_bShowing = false;


    void Awake()
    {
        if (Instance)
        {
            Destroy(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);
        Instance = this;
    }

    // Use this for initialization
    void Start()
    {
        m_bShowing = false;
        m_Delay = m_DelayMax;
    }

    // Update is called once per frame
    void Update()
    {
        if (m_pnlWaiting == null)
        {
            return;
        }
        // With m_DelayMax at 1.0, an Open followed by a Close 0.8 seconds later never shows the
        // panel. Time.deltaTime is scaled, so a timeScale of 0 stalls the countdown.
        if (m_bShowing && !NGUITools.GetActive(m_pnlWaiting))
        {
            m_Delay -= Time.deltaTime;
            if (m_Delay < 0)
            {
                NGUITools.SetActive(m_pnlWaiting, true);
            }
        }
    }

    public void Open()
    {
        m_bShowing = true;
        // Calling Open again restarts the full delay but does not hide a panel that is already
        // shown.
        m_Delay = m_DelayMax;
    }

    public void Close()
    {
        m_bShowing = false;
        // Hides the panel at once, even while the countdown is still running.
        NGUITools.SetActive(m_pnlWaiting, false);
    }

    public static void Hide()
    {
        if (Instance != null)
        {
            Instance.Close();
        }
    }

    public static void Show()
    {
        if (Instance != null)
        {
            Instance.Open();
        }
    }
}
