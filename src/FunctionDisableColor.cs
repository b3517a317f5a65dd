/*
 * Tints a sprite and a label every frame. It uses the enabled color when the local player is valid
 * and the function named FunctionName is open, and the disabled color otherwise. Either target may
 * be left unassigned.
 */
using UnityEngine;
using EvdeRo;
public class FunctionDisableColor : MonoBehaviour {
	public UISprite m_spImage;
	public Color m_DisableColor;
	public Color m_EnableColor;
	public string FunctionName;
	public UILabel m_Label;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
		if (PlayerInfoHelpler.isValidMyPlayer () && Core.getCore ().getFunctionOpenLevel ().IsOpened (FunctionName)) {
			if(m_spImage != null)
				m_spImage.color = m_EnableColor;
			if(m_Label != null)
				m_Label.color = m_EnableColor;
		} else {
			if(m_spImage != null)
				m_spImage.color = m_DisableColor;
			if(m_Label != null)
				m_Label.color = m_DisableColor;
		}
	
	}
}
