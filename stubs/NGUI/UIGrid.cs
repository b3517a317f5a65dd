// Replacement of the NGUI plug-in: grid layout, draggable panel and its spring.
using System.Collections.Generic;
using UnityEngine;

// Lays out the active children in cells of cellWidth x cellHeight, maxPerLine per line (0: one line),
// in child order or sorted by name (ascending or descending).
public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool sorted = false;
	public bool ascend = true;
	public bool repositionNow = false;

	void Start() { Reposition(); }

	void Update()
	{
		if (repositionNow) { repositionNow = false; Reposition(); }
	}

	public void Reposition()
	{
		Transform myTrans = transform;
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < myTrans.childCount; ++i)
		{
			Transform t = myTrans.GetChild(i);
			if (NGUITools.GetActive(t.gameObject)) list.Add(t);
		}
		if (sorted) list.Sort(delegate(Transform a, Transform b)
		{
			int r = string.CompareOrdinal(a.name, b.name);
			return ascend ? r : -r;
		});
		int x = 0, y = 0;
		foreach (Transform t in list)
		{
			float z = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * x, cellHeight * -y, z)
				: new Vector3(cellWidth * y, cellHeight * -x, z);
			if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
		}
	}
}

// Scrolled content under a clipping panel. Moving it shifts the panel's clip the other way, so the
// clip stays in place. ResetPosition returns it to where it started.
public class UIDraggablePanel : MonoBehaviour
{
	public Vector3 scale = new Vector3(1f, 0f, 0f);
	public float momentumAmount = 35f;
	public Vector3 currentMomentum = Vector3.zero;
	public bool repositionClipping = false;
	Vector3 mStartPos;
	bool mHaveStart;

	public UIPanel panel { get { return GetComponent<UIPanel>(); } }

	void Start() { Remember(); }

	void Remember()
	{
		if (!mHaveStart) { mStartPos = transform.localPosition; mHaveStart = true; }
	}

	internal void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		UIPanel p = panel;
		if (p != null)
		{
			Vector4 cr = p.clipRange;
			cr.x -= relative.x;
			cr.y -= relative.y;
			p.clipRange = cr;
		}
	}

	public void ResetPosition()
	{
		Remember();
		currentMomentum = Vector3.zero;
		MoveRelative(mStartPos - transform.localPosition);
	}

	void LateUpdate()
	{
		if (repositionClipping) { repositionClipping = false; ResetPosition(); }
	}
}

// Moves a draggable panel's object to target on the next frame, then disables itself.
public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
	public float strength = 10f;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		Vector3 relative = target - transform.localPosition;
		UIDraggablePanel drag = GetComponent<UIDraggablePanel>();
		if (drag != null) drag.MoveRelative(relative);
		else transform.localPosition = target;
		enabled = false;
	}
}
