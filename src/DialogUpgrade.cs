/*
 * Displays a persistent message dialog with a sound and a firework effect; the function-open
 * dialog uses it, for example, to show a hint. ShowDialog routes the text to the single instance,
 * and closing or disabling the dialog destroys the effect it created.
 */
using UnityEngine;

public class DialogUpgrade : MonoBehaviour {

    public UILabel m_labText;
    public GameObject m_Dialog;
    public static DialogUpgrade Instance;
    public AudioClip m_Sound;
    private GameObject _fireworks;

    public void PlayFireWorks()
    {
        GameObject fireWorksEffect = (GameObject)Resources.Load("Effects/UI/UI_F", typeof(GameObject));

        if (fireWorksEffect == null)
        {
            return;
        }

        _fireworks = NGUITools.AddChild(m_Dialog, fireWorksEffect);

        if (_fireworks != null)
        {
            // set zorder above graphic
            _fireworks.transform.localPosition = new Vector3(0, 0, -100);
            // The effect is moved to this object's layer so the dialog's UI camera renders it.
            NGUITools.SetLayer(_fireworks, gameObject.layer);
        }

    }

    void OnDisable()
    {
        if (_fireworks != null)
        {
            Destroy(_fireworks);
            _fireworks = null;
        }
    }
    /// <summary>
    /// The first instance persists across scenes; duplicates are destroyed.
    /// </summary>
    void Awake()
    {
        if (Instance)
        {
            Destroy(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);
            Instance = this;
        }
    }
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnClickClose()
    {
        NGUITools.SetActive(m_Dialog, false);
       
        if (_fireworks != null)
        {
            Destroy(_fireworks);
            _fireworks = null;
        }
    }


    /// <summary>
    /// Each call spawns a fresh effect and overwrites _fireworks, so only the latest one is tracked
    /// for removal.
    /// </summary>
    void Show(string Text)
    {
        m_labText.text = Text;
        NGUITools.SetActive(m_Dialog, true);

        if (m_Sound != null)
        {
            NGUITools.PlaySound(m_Sound);
        }

        PlayFireWorks();
    }
    public static void ShowDialog(string Text)
    {
        if (Instance == null)
        {
             return;
        }
        Instance.Show(Text);

       
    }
}
