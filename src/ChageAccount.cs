/*
 * Hides this button unless the market is Internal_HTTP. A click shows m_HintText in a confirmation
 * dialog, and the account switches only if the player confirms.
 */
using UnityEngine;

public class ChageAccount : MonoBehaviour 
{
    public string m_HintText;

    // Use this for initialization
    void Start()
    {
        if (Core.Market != Market_Const.Internal_HTTP)
        {
            NGUITools.SetActive(gameObject, false);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {
        Dialog.ShowDialog(m_HintText, OnDialogResult);
    }

    public void OnDialogResult(bool bConfirm)
    {
        if (bConfirm)
        {
            Core.getCore().ChangeAccount();
        }
    }

}
