/*
 * Keeps one dialog alive across scene loads and lets any caller show it with a message and a
 * result callback. Start either destroys a duplicate or registers itself as Instance. It then
 * finds the Label child for the text and points both buttons' UIButtonMessage at this object.
 * ShowDialog forwards to Instance.Show, which stores the callback; either button hides the panel
 * and passes true or false to it.
 */
using UnityEngine;

public class Dialog : MonoBehaviour {

	public static Dialog Instance;
	
	public GameObject DialogPanel;
	public GameObject DialogContent;
	
	private UILabel _Text;
	public delegate void OnDialogResult (bool bConfirm);
	/// <summary>
	/// Show overwrites this, so only the latest caller is told the result.
	/// </summary>
	public OnDialogResult m_DialogResult;
	// Use this for initialization
	void Start () {
		// A second copy destroys its whole GameObject and stops, so the first Instance keeps its
		// references and callback.
		if (Instance && Instance != this)
		{
			Destroy(this.gameObject);
			return;
		}
		
		DontDestroyOnLoad(this.gameObject);
		Instance = this;
		
		if(DialogContent != null)
		{
			int iChildCount = DialogContent.transform.childCount;
			Transform ChildTransform = null;
			for (int i = 0;i < iChildCount;i ++)
			{
				ChildTransform = DialogContent.transform.GetChild(i);
				// Children are matched by exact name; if no Label exists, _Text stays null and
				// Show leaves the text as it was.
				if(ChildTransform.name == "Label")
				{
					_Text = ChildTransform.GetComponent<UILabel>();
				}
				else if(ChildTransform.name == "btnCancel" || ChildTransform.name == "btnConfirm")
				{
					UIButtonMessage tempMessage = ChildTransform.GetComponent<UIButtonMessage>();
					if(tempMessage != null)
					{
						tempMessage.target = this.gameObject;
					}
				}
			}
		}
	}
	
	void OnLevelWasLoaded(int level)
	{
		if(Dialog.Instance == null)
		{
			Dialog.Instance = this;
		}
	}
	
	void OnClickConfirm()
	{
		NGUITools.SetActive(this.DialogPanel, false);
		
		if(m_DialogResult != null)
		{
			m_DialogResult(true);
		}
	}
	
	void OnClickCancel()
	{
		NGUITools.SetActive(this.DialogPanel, false);
		
		if(m_DialogResult != null)
		{
			m_DialogResult(false);
		}
	}
	
	public void Show(string Text, OnDialogResult ResultCallBack)
	{
		if(_Text != null)
		{
			_Text.text = Text;
		}
		if(DialogPanel != null)
		{
			// The callback is stored only when there is a panel to show; without DialogPanel the
			// previous callback stays.
			m_DialogResult = ResultCallBack;
			NGUITools.SetActive(this.DialogPanel, true);
		}
	}
	
	public static void ShowDialog(string Text, OnDialogResult ResultCallBack)
	{
		// With no Instance yet, nothing happens and ResultCallBack is never called.
		if(Dialog.Instance != null)
		{
			Dialog.Instance.Show(Text, ResultCallBack);
		}
	}
}
