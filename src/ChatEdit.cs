/*
 * Focuses the chat input when Return is released while the input is unfocused, so typing can start
 * without a click.
 */
using UnityEngine;

public class ChatEdit : MonoBehaviour
{
    public Chat m_Chat;

    public UITextList textList;

    public bool fillWithDummyData = false;

    UIInput mInput;

    bool mIgnoreNextEnter = false;

	// Use this for initialization
    void Start()
    {
        mInput = GetComponent<UIInput>();
    }
	
	// Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Return))
        {
            if (!mIgnoreNextEnter && !mInput.selected)
            {
                mInput.selected = true;
            }
            // The flag is cleared on every Return release, so it can suppress at most one.
            mIgnoreNextEnter = false;
        }
    }

    void OnSubmit()
    {
        
    }
}
