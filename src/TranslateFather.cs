/*
 * Replaces this object's UILabel text with the language text looked up by the GameObject's name,
 * and leaves the text unchanged when the lookup returns an empty string.
 */
using UnityEngine;

public class TranslateFather : MonoBehaviour {
	// Use this for initialization
	void Start () {
        UILabel l;
        l = GetComponent<UILabel>();
        string label_text = Core.getCore().getLanguage().getText(l.gameObject.name);
        if(label_text != string.Empty)
        {
            l.text = label_text;
        }
	
	}
}
