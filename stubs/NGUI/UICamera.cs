// Replacement of the NGUI plug-in: UICamera's statics describing the current touch event.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 totalDelta;
		public bool dragStarted;
	}

	public static Camera currentCamera;
	public static MouseOrTouch currentTouch = new MouseOrTouch();
	public static GameObject genericEventHandler;
}
