/*
 * Shows a persistent dialog prompting the player to pay. Pay loads the MainCity scene with
 * parameter "Shop" and hides the dialog, Close only hides it, and ShowDialog does nothing until an
 * instance has registered in Awake.
 */
using UnityEngine;

public class DialogPayMoney : MonoBehaviour {
    public GameObject m_Dialog;

    public static DialogPayMoney Instance;
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnClickClose()
    {
        NGUITools.SetActive(m_Dialog, false);
    }

    void OnClickPay()
    {
        LevelLoading.LoadLevel("MainCity", "Shop");
        NGUITools.SetActive(m_Dialog, false);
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


    void Show()
    {
        NGUITools.SetActive(m_Dialog, true);
 
    }
    public static void ShowDialog()
    {
        if (Instance == null)
        {
             return;
        }
        Instance.Show();

       
    }
}
