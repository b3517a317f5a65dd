// Replacement of the NGUI plug-in: buttons, button messages and the event listener.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	// The object whose widget colour shows the button state; this object when not set.
	public GameObject tweenTarget;

	protected void Awake()
	{
		if (tweenTarget == null) tweenTarget = gameObject;
	}
}

public class UIButton : UIButtonColor
{
	public Color disabledColor = new Color(0.5f, 0.5f, 0.5f, 1f);
	Color mDefaultColor;
	bool mHaveDefault;
	bool mEnabled = true;

	// Enabled state is the collider's (no collider: a flag); changing it updates the colour.
	public bool isEnabled
	{
		get { Collider col = collider; return col ? col.enabled : mEnabled; }
		set
		{
			if (isEnabled == value) return;
			mEnabled = value;
			Collider col = collider;
			if (col) col.enabled = value;
			UpdateColor(value, false);
		}
	}

	// Gives the target widget its normal colour, or the disabled colour. The first call records the normal colour.
	public void UpdateColor(bool shouldBeEnabled, bool immediate)
	{
		if (tweenTarget == null) return;
		UIWidget w = tweenTarget.GetComponent<UIWidget>();
		if (w == null) return;
		if (!mHaveDefault) { mDefaultColor = w.color; mHaveDefault = true; }
		w.color = shouldBeEnabled ? mDefaultColor : disabledColor;
	}
}

// On click, sends functionName to target (this object when not set), with this object as argument.
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		if (!enabled || string.IsNullOrEmpty(functionName)) return;
		if (target == null) target = gameObject;
		target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	void OnClick() { if (onClick != null) onClick(gameObject); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

public class UIButtonOffset : MonoBehaviour { }

public class UIButtonScale : MonoBehaviour { }

public class UIButtonSound : MonoBehaviour { }
