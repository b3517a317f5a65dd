/*
 * Persistent numeric-input dialog that reports its result through a callback. ShowDialog forwards
 * to the live instance, and Show resets the field and stores the callback. Either button hides the
 * panel and hands back the parsed value with a confirm flag.
 */
using UnityEngine;


public class DialogInputNumber : MonoBehaviour  {

    public static DialogInputNumber Instance;
    public delegate void OnNumberDialogResult(bool bConfirm,float Number);
    public OnNumberDialogResult m_DialogResult;

    public GameObject DialogPanel;
    public UILabel m_labTitle;
    public UIInput m_edtNumber;
    

 

    /// <summary>
    /// Accepts only '.' (code 46) and the digits '0' to '9' (codes 48 to 57); returning char 0
    /// rejects the typed character.
    /// </summary>
    public char InputValidator(string currentText, char nextChar)
    {
	
        if((nextChar  == 46 )|| 
		   (nextChar >= 48 && nextChar <= 57))
        {
           return nextChar;
        }
        return (char)0;
    }
    void OnLevelWasLoaded(int level)  
    {  
      // Restores Instance after a scene load if it has been cleared.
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
            double dVal;
            // If the text does not parse, TryParse leaves dVal at 0, so the callback receives 0.
            double.TryParse(m_edtNumber.text, out dVal);
            float fVal = (float)dVal;
            m_DialogResult(true, fVal);
        }
    }

    void OnClickCancel()
    {
        NGUITools.SetActive(DialogPanel, false);
        if (m_DialogResult != null)
        {
            double dVal;
            double.TryParse(m_edtNumber.text, out dVal);
            float fVal = (float)dVal;
            m_DialogResult(false, fVal);
        }
    }
   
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

    void Update()
    {

    }

    public void Show(string Text, OnNumberDialogResult ResultCallBack)
    {
        if (m_labTitle != null)
        {
            m_labTitle.text = Text;
        }
        if (m_edtNumber != null)
        {
            m_edtNumber.text = "0";
            m_edtNumber.validator = new UIInput.Validator(InputValidator);
        }

        if (DialogPanel != null)
        {
            // The callback is stored only when the panel exists, so without a panel no result is
            // ever reported.
            m_DialogResult = ResultCallBack;

            NGUITools.SetActive(DialogPanel, true);
        }
    }



    public static void ShowDialog(string Text, OnNumberDialogResult ResultCallBack)
    {
        if (Instance != null)
        {
            Instance.Show(Text,ResultCallBack);
        }
    }
}
