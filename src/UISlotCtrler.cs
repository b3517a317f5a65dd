using UnityEngine;

public class UISlotCtrler : MonoBehaviour {

    public SlotUI m_SlotUI;
    public AutoReturnMainUI m_AutoReturnMainUI;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public  void Open()
    {
        NGUITools.SetActive(this.gameObject, true);
    }
    public  void Close()
    {
        NGUITools.SetActive(this.gameObject, false);
    }
    /// <summary>
    /// This only hides this object, whereas SlotUI.OnClickReturn loads the MainCity scene.
    /// </summary>
    public void OnClickReturn()
    {
        Close();
    }
}
