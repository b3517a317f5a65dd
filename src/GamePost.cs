using UnityEngine;

public class GamePost : MonoBehaviour {
	public UITextList			m_TextList;
	public TextAsset			m_Text;

	public GamePost(){
	}


	/// <summary>
	/// This is static, so only the first instance adds the post text. Later instances deactivate
	/// themselves in Start.
	/// </summary>
	static bool					bShowed = false;
	// Use this for initialization
	void Start () {
		if (bShowed)
			NGUITools.SetActive(gameObject, false);
		else {
			m_TextList.Add(m_Text.text);
			bShowed = true;
		}
	}

	void OnClick(){
		NGUITools.SetActive(gameObject, false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
