/*
 * Fills the nickname input with a random first name plus a random last name, taken from two
 * line-separated text assets, on start and on each click.
 */
using UnityEngine;

public class RandomNickName : MonoBehaviour 
{
	public UIInput edtNickName;
	public TextAsset FirstNames;
	public TextAsset LastNames;

	string[] m_FirstNames;
	string[] m_LastNames;

	void Start () 
	{
		m_FirstNames = FirstNames.text.Split(new char[]{'\n'});
		m_LastNames  = LastNames.text.Split(new char[]{'\n'});

		OnClick();
	}

	void OnClick()
	{
		// Random.Range with int arguments excludes the upper bound, so both indexes stay inside
		// the arrays.
		int iFirst = Random.Range(0,m_FirstNames.Length);
		int iLast  = Random.Range(0,m_LastNames.Length);
		edtNickName.text = m_FirstNames[iFirst] + m_LastNames[iLast];

		// Strips line breaks left by the split, such as the carriage return from CRLF text.
		edtNickName.text = edtNickName.text.Replace("\n",string.Empty);
		edtNickName.text = edtNickName.text.Replace("\r",string.Empty);
		Debug.Log(edtNickName.text);
	}

	void Update () {
	
	}
}
