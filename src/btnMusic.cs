using UnityEngine;

/// <summary>
/// The checkbox starts from the stored setting. Each click flips the setting and saves it at once.
/// </summary>
public class btnMusic : MonoBehaviour
{

    public CheckBox m_CheckBox;
	// Use this for initialization
	void Start () 
    {
        Core core = Core.getCore();
        m_CheckBox.Checked = core.EnableMusic;
	}

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {
        Core.getCore().EnableMusic = !Core.getCore().EnableMusic;
        Core.getCore().saveSetup();
    }

}
