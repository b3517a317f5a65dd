/*
 * Shows and hides one persistent dialog. ShowDialog reveals it through the surviving instance.
 * Cancel only hides it, while Upgrade loads the EquipmentEditor scene with parameter "0" and then
 * hides it.
 */
using UnityEngine;

public class DialogEquipBagFull : MonoBehaviour {
    public GameObject m_Dialog;

    public static DialogEquipBagFull Instance;
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnClickCancel()
    {
        NGUITools.SetActive(m_Dialog, false);
    }

    void OnClickUpgrade()
    {
        LevelLoading.LoadLevel("EquipmentEditor", "0");
        NGUITools.SetActive(m_Dialog, false);
    }

    /// <summary>
    /// The first instance survives scene loads and becomes Instance; any later copy destroys
    /// itself.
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
