/*
 * Shows short text tips through one persistent instance: the first Hint to wake survives scene
 * loads, and later copies destroy themselves. The static ShowHint forwards to that instance's
 * Show. Show lazily builds the tip under Root from the prefab, sizes its background to the text,
 * picks a display time by text length and plays a drop-in animation. Update counts that time down
 * and hides the tip by reversing the animation, unless the last ShowHint call asked it to stay.
 */
using UnityEngine;

public class Hint : MonoBehaviour {

    public GameObject PrefabTip;
    public float HintTime = 1;
    public int LongHintLength = 10;
	public float LongTime = 2;
    public UIRoot Root;
    GameObject _tipInstances;
    float _tipLifeTimes;
    public static Hint Instance = null;
    UILabel m_label;
    UISprite m_bg;
	/// <summary>
	/// This is static and set by every ShowHint call, even ones that then return early for a
	/// missing instance or empty text.
	/// </summary>
	static bool m_bDontReMove;
    
    void Awake()
    {
        // A second Hint, such as one in a reloaded scene, removes itself so Instance stays unique.
        if (Instance)
        {
            Destroy(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);
        Instance = this;
    }

    void Update()
    {
		if(m_bDontReMove)
		{
			return;
		}
		
        // The countdown runs only while the tip is active. Calling Show again resets _tipLifeTimes
        // and so extends the display.
        if (_tipInstances != null && NGUITools.GetActive(_tipInstances))
        {
            _tipLifeTimes -= UnityEngine.Time.deltaTime;

            if (_tipLifeTimes < 0.0f)
            {
                HideImmediately();
            }
        }
    }

    void OnLevelWasLoaded(int level)
    {
        // Tips do not carry over into a new scene.
        HideImmediately();

        if (Instance == null)
        {
            Instance = this;
        }
    }

    public void Show(string HintString)
    {
        if (PrefabTip == null)
        {
            return;
        }

        if (_tipInstances == null)
        {
            _tipInstances = NGUITools.AddChild(Root.gameObject, PrefabTip);
            m_label = _tipInstances.GetComponentInChildren<UILabel>();
            m_bg = _tipInstances.GetComponentInChildren<UISprite>();
            // The tip starts inactive so that the first Show plays the enter animation.
            NGUITools.SetActive(_tipInstances, false);
        }

        m_label.text = HintString;

        if (m_bg != null)
        {
            Vector2 size = m_label.relativeSize;
            // Width grows with the label's relative width and is capped at 840. For example, a
            // relative width of 10 gives 10*32+150=470. Height stays fixed at 74.
            float width = Mathf.Min(840, size.x * 32 + 150);
            m_bg.transform.localScale = new Vector3(width, 74, 1);
        }

        // With the defaults, text of 10 or more characters shows for 2 seconds and shorter text
        // for 1.
        if (HintString.Length >= LongHintLength)
        {
            _tipLifeTimes = LongTime;
        }
        else
        {
            _tipLifeTimes = HintTime;
        }
 
        // A tip that is already visible only changes its text and timer, without replaying the
        // animation.
        if (NGUITools.GetActive(_tipInstances) == false)
        {
            Animation anim = _tipInstances.gameObject.GetComponent<Animation>();
            ActiveAnimation.Play(anim, "DropCenter", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
        }
    }

    public void HideImmediately()
    {
        if (_tipInstances != null && NGUITools.GetActive(_tipInstances) == true)
        {
            Animation anim = _tipInstances.gameObject.GetComponent<Animation>();
            // Reverse playback disables the tip when it ends, so a later Show replays the drop-in.
            ActiveAnimation.Play(anim, "DropCenter", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterReverse);
        }
    }

	public static void ShowHint(string HintString, bool DontRemove = false)
	{
		m_bDontReMove = DontRemove;
		if (Instance == null)
        {
            return;
        }

        if (string.IsNullOrEmpty (HintString)) 
        {
			return;
		}
		
        Instance.Show(HintString);
    }
}
