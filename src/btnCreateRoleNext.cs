/*
 * On click, hides the card info panel and the card center object when they are assigned, then
 * hides this button.
 */
using UnityEngine;

public class btnCreateRoleNext : MonoBehaviour {

	public UIPanel m_CardInfo;
	public GameObject m_CardCenter; 

	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}

	void OnClick()
	{
		if (m_CardInfo != null)
			NGUITools.SetActive(m_CardInfo.gameObject,false);

		if (m_CardCenter != null) 
		   NGUITools.SetActive(m_CardCenter,false);

		NGUITools.SetActive(this.gameObject,false);
	}
}
