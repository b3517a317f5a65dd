/*
 * Shows the description of the starting card selected in the card carousel, by hooking the
 * carousel's selection callback from Start until destruction or quit.
 */
using UnityEngine;

using EvdeRo;

public class InitCardInfo : MonoBehaviour 
{
	public UILabel				m_CardDescription;
	public CardsAnimationScript	m_CardsAnimation;

	public void onSelectChange(int CurIndex)
	{
		IElementDefineLibrary eleLibrary = EvdeRoCore.getElementSystem().getDefineLibrary();
		IElementDefine eleDef = eleLibrary.getElementDefine("InitCardList");
		IStrKeyValueContainer ivd = eleDef.getPropertyDefaultValues();
		// Index i reads the property named CardName followed by i from the InitCardList element,
		// for example CardName2 for index 2, and shows that property's description.
		string strCard = "CardName" + CurIndex.ToString();
		string strValue = ivd.getString(strCard);
		IElementPropertyDefine epp = eleDef.getProperty(strCard); 
		m_CardDescription.text = epp.getDescription();
	}

	void Start () 
	{
		m_CardsAnimation.m_onSelectChange = onSelectChange;
	}

	/// <summary>
	/// Unhooks the callback so the carousel stops calling into this component.
	/// </summary>
	void OnDestroy()
	{
		m_CardsAnimation.m_onSelectChange = null;
	}
	
	void OnApplicationQuit()
	{
		m_CardsAnimation.m_onSelectChange = null;
	}

}
