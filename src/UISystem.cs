/*
 * A singleton that persists across scenes and holds the hint and dialog controllers. Later copies
 * are destroyed so that Instance keeps pointing to the first one.
 */
using UnityEngine;

public class UISystem : MonoBehaviour {

    public static UISystem Instance = null;
    public Hint HintController;
    public Dialog DialogController;

    void Awake()
    {
        if (Instance)
        {
            Destroy(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);
        Instance = this;

        UIRoot root = GetComponentInChildren<UIRoot>();

        // NGUI then lays the UI out at the device's own pixel height.
        if (root != null)
            root.manualHeight = Screen.height;
    }

    void OnLevelWasLoaded(int level)
    {
    }
}
