// Replacement of the NGUI plug-in: NGUITools and NGUIMath helpers.
using System.Text.RegularExpressions;
using UnityEngine;

public static class NGUITools
{
	static readonly Regex mSymbols = new Regex(@"\[(-|[0-9a-fA-F]{6})\]");

	// Activates go; if none of its children is active, activates them all (recursively), as NGUI does.
	public static void SetActive(GameObject go, bool state)
	{
		if (go == null) return;
		if (state) Activate(go.transform);
		else go.SetActive(false);
	}

	static void Activate(Transform t)
	{
		t.gameObject.SetActive(true);
		for (int i = 0; i < t.childCount; ++i)
			if (t.GetChild(i).gameObject.activeSelf) return;
		for (int i = 0; i < t.childCount; ++i) Activate(t.GetChild(i));
	}

	public static void SetActiveSelf(GameObject go, bool state) { go.SetActive(state); }

	public static bool GetActive(GameObject go) { return go && go.activeInHierarchy; }

	// Instantiates prefab under parent with identity local transform and the parent's layer.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
		if (go != null && parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	public static void Destroy(UnityEngine.Object obj)
	{
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		UnityEngine.Object.Destroy(obj);
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T comp = t.gameObject.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}

	// The first enabled camera whose culling mask includes the layer.
	public static Camera FindCameraForLayer(int layer)
	{
		int mask = 1 << layer;
		foreach (Camera cam in Camera.allCameras)
			if ((cam.cullingMask & mask) != 0) return cam;
		return null;
	}

	public static void SetLayer(GameObject go, int layer)
	{
		go.layer = layer;
		Transform t = go.transform;
		for (int i = 0; i < t.childCount; ++i) SetLayer(t.GetChild(i).gameObject, layer);
	}

	// No audio is played.
	public static void PlaySound(AudioClip clip) { }

	// Removes NGUI colour codes: [rrggbb] and [-].
	public static string StripSymbols(string text)
	{
		return text == null ? null : mSymbols.Replace(text, string.Empty);
	}
}

public static class NGUIMath
{
	// Pixel rect (top-left origin) to texture coordinates (bottom-left origin).
	public static Rect ConvertToTexCoords(Rect rect, float width, float height)
	{
		if (width == 0f || height == 0f) return rect;
		return new Rect(rect.x / width, 1f - (rect.y + rect.height) / height, rect.width / width, rect.height / height);
	}
}
