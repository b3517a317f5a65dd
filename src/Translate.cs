using UnityEngine;

/// <summary>
/// At start, every child UILabel is translated by looking up its GameObject name. An empty result
/// keeps the label's existing text.
/// </summary>
public class Translate : MonoBehaviour {
	// Use this for initialization
	void Start () {
        UILabel[] labels;
        labels = GetComponentsInChildren<UILabel>();

        for (int i = 0; i < labels.Length; i++ )
        {
            string label_text = Core.getCore().getLanguage().getText(labels[i].gameObject.name);
            if (label_text != string.Empty)
            {
                labels[i].text = label_text;
            }
        }
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
