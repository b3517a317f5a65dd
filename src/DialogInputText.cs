/*
 * Persistent text-input dialog with the same flow as the numeric one. Show sets the title, empties
 * the field and stores the callback. Confirm or Cancel hides the panel and passes the current text
 * back with the confirm flag.
 */
using UnityEngine;


public class DialogInputText : MonoBehaviour  {

    public static DialogInputText Instance;
    public delegate void OnTextDialogResult(bool bConfirm,string Text);
    public OnTextDialogResult m_DialogResult;
    

    public GameObject DialogPanel;
    public UILabel m_labTitle;
    public UIInput m_edtText;
    

 

	// Use this for initialization
	void Start () {
	}

    void OnLevelWasLoaded(int level)  
    {  
      if(Instance == null)  
      {  
          Instance = this ;  
      }  
    }

    void OnClickConfirm()
    {
        NGUITools.SetActive(DialogPanel, false);
        if (m_DialogResult != null)
        {
           // The callback is not cleared after use; it stays set until the next Show replaces it.
           m_DialogResult(true, m_edtText.text);
        }
    }

    void OnClickCancel()
    {
        NGUITools.SetActive(DialogPanel, false);
        if (m_DialogResult != null)
        {
            m_DialogResult(false, m_edtText.text);
        }
    }
   
	void Awake()
	{
        // Keeps one instance alive across scene loads; later copies destroy themselves, and
        // OnLevelWasLoaded refills Instance if it is null.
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

    void Update()
    {

    }

    public void Show(string Text, OnTextDialogResult ResultCallBack)
    {
        if (m_labTitle != null)
        {
            m_labTitle.text = Text;
        }
        if (m_edtText != null)
        {
            m_edtText.text = string.Empty;
        }

        if (DialogPanel != null)
        {
            m_DialogResult = ResultCallBack;

            NGUITools.SetActive(DialogPanel, true);
        }
    }



    public static void ShowDialog(string Text, OnTextDialogResult ResultCallBack)
    {
        if (Instance != null)
        {
            Instance.Show(Text,ResultCallBack);
        }
    }
}
