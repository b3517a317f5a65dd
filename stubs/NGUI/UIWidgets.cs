// Replacement of the NGUI plug-in: widgets (label, sprite, atlas, panel, root, slider, text list) as plain state.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	Color mColor = Color.white;

	public Color color { get { return mColor; } set { mColor = value; } }

	public float alpha { get { return mColor.a; } set { mColor.a = value; } }
}

public class UILabel : UIWidget
{
	string mText = string.Empty;

	public string text { get { return mText; } set { mText = value ?? string.Empty; } }

	// Printed size in character cells: x is the longest line, y the line count (colour codes excluded).
	public Vector2 relativeSize
	{
		get
		{
			string[] lines = NGUITools.StripSymbols(mText).Split('\n');
			int w = 0;
			foreach (string l in lines) if (l.Length > w) w = l.Length;
			return new Vector2(w, lines.Length);
		}
	}
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;

	public UIAtlas.Sprite GetAtlasSprite() { return atlas != null ? atlas.GetSprite(spriteName) : null; }
}

public class UIAtlas : MonoBehaviour
{
	public enum Coordinates { Pixels, TexCoords }

	public class Sprite
	{
		public string name;
		public Rect outer = new Rect(0f, 0f, 1f, 1f);
	}

	public List<Sprite> spriteList = new List<Sprite>();
	public Coordinates coordinates = Coordinates.Pixels;
	public Texture texture;

	public Sprite GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;
		foreach (Sprite s in spriteList) if (s.name == name) return s;
		return null;
	}
}

public class UIPanel : MonoBehaviour
{
	public Vector4 clipRange;

	public Transform cachedTransform { get { return transform; } }
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;
}

public class UISlider : MonoBehaviour
{
	float mValue = 1f;

	public float sliderValue { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

// Keeps the last maxEntries lines and shows them on textLabel, one per line.
public class UITextList : MonoBehaviour
{
	public UILabel textLabel;
	public int maxEntries = 50;
	List<string> mLines = new List<string>();

	public void Add(string text)
	{
		mLines.Add(text);
		while (mLines.Count > maxEntries) mLines.RemoveAt(0);
		UpdateLabel();
	}

	public void Clear()
	{
		mLines.Clear();
		UpdateLabel();
	}

	void UpdateLabel()
	{
		if (textLabel == null) textLabel = GetComponentInChildren<UILabel>();
		if (textLabel != null) textLabel.text = string.Join("\n", mLines.ToArray());
	}
}

// Applies its alpha to the widget on the same object.
public class AnimatedAlpha : MonoBehaviour
{
	public float alpha = 1f;

	void LateUpdate()
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.alpha = alpha;
	}
}

public class UIAnchor : MonoBehaviour { }
