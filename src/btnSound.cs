using UnityEngine;

/// <summary>
/// Same as the music toggle, for sound effects.
/// </summary>
public class btnSound : MonoBehaviour 
{
    public CheckBox m_CheckBox;

    // Use this for initialization
    void Start()
    {
        Core core = Core.getCore();
        m_CheckBox.Checked = core.EnableSound;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {
        Core.getCore().EnableSound = !Core.getCore().EnableSound;
        Core.getCore().saveSetup();
    }
}
