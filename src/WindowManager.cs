/*
 * Keeps one window open at a time. When an object with this component becomes enabled, the window
 * enabled before it is closed through NGUIHelper.SwipingClose, and the shared static field records
 * which window is current.
 */
using UnityEngine;

public class WindowManager : MonoBehaviour {

    private static GameObject m_CurWindow = null;

    // Use this for initialization
    void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnEnable()
    {
        if (m_CurWindow != null &&  m_CurWindow != gameObject)
        {
            NGUIHelper.SwipingClose(m_CurWindow);
        }
        m_CurWindow = gameObject;
    }

    void OnDisable()
    {
        // The field is cleared only if this window is still the current one, so disabling a window
        // that has already been replaced leaves the newer window recorded.
        if(m_CurWindow == gameObject)
        {
            m_CurWindow = null;
        }
    }
}
