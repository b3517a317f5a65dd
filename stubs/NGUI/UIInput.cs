// Replacement of the NGUI plug-in: the text input field.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	// Returns the character to insert, or 0 to drop it.
	public delegate char Validator(string currentText, char nextChar);

	public Validator validator;
	public bool selected;
	string mText = string.Empty;

	public string text { get { return mText; } set { mText = value ?? string.Empty; } }

	// Typed input (the message NGUI's camera sends): '\b' erases, '\n' or '\r' submits with an
	// OnSubmit message to this object, other characters go through the validator.
	public void OnInput(string input)
	{
		foreach (char ch in input)
		{
			if (ch == '\b')
			{
				if (mText.Length > 0) mText = mText.Substring(0, mText.Length - 1);
			}
			else if (ch == '\n' || ch == '\r')
			{
				gameObject.SendMessage("OnSubmit", mText, SendMessageOptions.DontRequireReceiver);
				return;
			}
			else if (ch >= ' ')
			{
				char c = validator != null ? validator(mText, ch) : ch;
				if (c != 0) mText += c;
			}
		}
	}
}
