/*
 * Tracks a 1-based current page and a page count for a swipeable view, and turns FingerGestures
 * swipe events into page steps. A right swipe goes back one page and plays "MoveRight"; a left
 * swipe goes forward and plays "MoveLeft". Animation events added in Start then play a centering
 * clip when each slide clip ends. Every page change goes through the CurPage and PageCount
 * setters, which fire the change delegates and rewrite the "current/count" hint label. Swipes are
 * received from OnEnable until the object is disabled or destroyed.
 */
using UnityEngine;

public class Swiping : MonoBehaviour
{

    #region public
    public UILabel m_labPageHint;
    public AudioClip m_Sound;
    public OnPageChange m_OnPageChange;
    public OnPageCountChange m_OnPageCountChange;

    // 页码
    public int CurPage 
    {
       set 
        {
            // Only values from 1 to m_PageCount that differ from the current page are accepted.
            // For example, with a count of 5 and the current page at 5, setting 6 does nothing,
            // and so does setting 5 again.
            if (value > 0 && value <= m_PageCount && value != m_CurPage)
            {
                // The old page is kept so that the delegate receives both the previous and the new
                // page.
                int SrcPage = m_CurPage;
                m_CurPage = value;
                if (m_OnPageChange != null)
                {
                    m_OnPageChange(SrcPage, m_CurPage);
                }
                if (m_labPageHint != null)
                {
                    m_labPageHint.text = m_CurPage.ToString() + "/" + PageCount.ToString();
                }
            }
       }
       get
       {
           return m_CurPage;
       }
    }

    // 总页数
    public int PageCount
    {
        set
        {
            // Zero is accepted and negative counts are ignored.
            if (value > -1 && value != m_PageCount)
            {
                int SrcCount = m_PageCount;
                m_PageCount = value;
                if (m_OnPageCountChange != null)
                {
                    m_OnPageCountChange(SrcCount, m_PageCount);
                }
                // Clamps the current page when the count shrinks. With the current page at 7 and
                // the count set to 4, CurPage becomes 4 through its setter, so OnPageChange(7, 4)
                // fires after OnPageCountChange.
                if (m_CurPage > m_PageCount)
                {
                    CurPage = m_PageCount;
                }
                // The label is rewritten here as well, because the CurPage setter touches it only
                // when the page actually changes.
                if (m_labPageHint != null)
                {
                    m_labPageHint.text = m_CurPage.ToString() + "/" + PageCount.ToString();
                }
            }
        }
        get
        {
            return m_PageCount;
        }
    }

    // 是否不是最后一页
    public bool IsNotLastPage()
    {
        return CurPage < PageCount;
    }


    public delegate void OnPageChange( int SrcPage, int CurPage);
    public delegate void OnPageCountChange(int SrcCount, int CurCount );

    #endregion

    #region private
    private int m_PageCount;
    private int m_CurPage = -1;
    #endregion

	// Use this for initialization
	void Start () 
    {
        // Adds events at the end of the "MoveRight" and "MoveLeft" clips that call MoveRightEnd
        // and MoveLeftEnd by name. This needs an Animation component that holds both states.
        Animation a = gameObject.GetComponent<Animation>();
        AnimationEvent evt = new AnimationEvent();
        evt.time = a["MoveRight"].clip.length;
        evt.functionName = "MoveRightEnd";

        a["MoveRight"].clip.AddEvent(evt);

        AnimationEvent evt1 = new AnimationEvent();
        evt1.time = a["MoveLeft"].clip.length;
        evt1.functionName = "MoveLeftEnd";

        a["MoveLeft"].clip.AddEvent(evt1);

	}

    void Update()
    {
    }


    void MoveRight()
    {
        // A right swipe moves to the previous page, and only when above page 1.
        if (m_CurPage > 1)
        {
            Animation a = gameObject.GetComponent<Animation>();

            // The page is set before the clip plays, so the delegate and the label update as soon
            // as the swipe happens.
            CurPage -= 1;
            a.Play("MoveRight");

            if (m_Sound != null)
            {
                NGUITools.PlaySound(m_Sound);
            }
        }
    }

    void MoveLeft()
    {
        // A left swipe moves to the next page, and only when below the last page.
        if (m_CurPage < m_PageCount)
        {
            Animation a = gameObject.GetComponent<Animation>();

            CurPage += 1;
            a.Play("MoveLeft");

            if (m_Sound != null)
            {
                NGUITools.PlaySound(m_Sound);
            }
        }
    }

    /// <summary>
    /// Up and down swipes are ignored.
    /// </summary>
    void OnFingerSwipe( int fingerIndex, Vector2 startPos, FingerGestures.SwipeDirection direction, float velocity )
    {
        if (direction == FingerGestures.SwipeDirection.Right)
        {
            MoveRight();
        }
        else if (direction == FingerGestures.SwipeDirection.Left)
        {
            MoveLeft();
        }
    }


    /// <summary>
    /// Reached through the animation event added in Start, so the method name has to match the
    /// functionName string used there.
    /// </summary>
    void MoveRightEnd()
    {
        Animation a = gameObject.GetComponent<Animation>();
        a.Play("MoveCenter");
    }

    void MoveLeftEnd()
    {
        Animation a = gameObject.GetComponent<Animation>();
        a.Play("MoveCenterFromRight");
    }


    void OnEnable()
    {
        // The handler is removed again in OnDisable, OnApplicationQuit and OnDestroy. Removing a
        // handler that is no longer attached has no effect in C#, so the repeated removals do no
        // harm.
        FingerGestures.OnFingerSwipe += OnFingerSwipe;
    }

    void OnDisable()
    {
        FingerGestures.OnFingerSwipe -= OnFingerSwipe;
    }

    void OnApplicationQuit()
    {
        FingerGestures.OnFingerSwipe -= OnFingerSwipe;
    }

    void OnDestroy()
    {
        FingerGestures.OnFingerSwipe -= OnFingerSwipe;
    }

}
