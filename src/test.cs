using UnityEngine;

public class test : MonoBehaviour {
	public Texture2D			m_TestBG;
	public test(){
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI(){
		// The rect has zero width and height.
		GUI.DrawTexture( new Rect(0, 0, 0, 0 ), m_TestBG );
	}
}
