/*
 * Turns swipes and taps on a strip into a slot index from 0 to 4. It moves a highlight thumb to
 * match and sends OnSlotSwaped to SlideListener. A swipe steps one slot at a time; a tap jumps
 * straight to the slot under the touch.
 */
using UnityEngine;

public class EquipCardSlotSlider : MonoBehaviour 
{
	public GameObject SlideListener;
	public GameObject HilightThumb;
	
	/// <summary>
	/// The setter ignores unchanged values and places the thumb 65.5 units per slot, e.g. slot 2
	/// puts it at x = 131.
	/// </summary>
	public int CurrentSlot
	{
		get
		{
			return _currentSlot;	
		}
		set
		{
			if (_currentSlot == value)
				return;
			
			_currentSlot = value;
			if (HilightThumb != null)
			{
				Vector3 oft = HilightThumb.transform.localPosition;
				oft.x = _currentSlot * 65.5f;
				HilightThumb.transform.localPosition = oft;
			}
		}
	}
	
	private int _currentSlot;
	
	private bool _pressed;
	private Vector3 _startPos;
	
	// Use this for initialization
	void Start () 
	{
		// Resets the field directly, so the thumb is not moved here.
		_currentSlot = 0;
		_pressed = false;
		_startPos = Vector3.zero;
	}
	
	void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			if (!_pressed)
			{
				_startPos = Input.mousePosition;
				print("Press start: " + Input.mousePosition);
			}
			else
			{
				
			}
			_pressed = true;
		}
		else
		{
			_pressed = false;
			Vector3 v = Input.mousePosition;
			// The horizontal swipe distance is measured from the press to the release. Leftward by
			// 10 pixels or more goes to the next slot and sends false; rightward goes to the
			// previous slot and sends true.
			float swap_oft = v.x - _startPos.x;
			if (SlideListener != null)
			{
				if (swap_oft <= -10f)
				{
					if (_currentSlot < 4)
					{
						CurrentSlot = _currentSlot + 1;
						SlideListener.SendMessage("OnSlotSwaped", false, SendMessageOptions.DontRequireReceiver);
					}
				}
				else if (swap_oft >= 10f)
				{
					if (_currentSlot > 0)
					{
						CurrentSlot = _currentSlot - 1;
						SlideListener.SendMessage("OnSlotSwaped", true, SendMessageOptions.DontRequireReceiver);
					}
				}
			}
		}
	}
	
	void OnClick()
	{		
		if (UICamera.currentTouch.dragStarted)
			return;
		
		if (UICamera.currentTouch.totalDelta.x >= 5f)
			return;
		
		Vector3 v = Camera.main.ScreenToViewportPoint(Input.mousePosition);
		print("Click on screen: " + v);
		// Only taps in the band between 10% and 25% of viewport height count.
		if (v.y < 0.1f || v.y > 0.25f)
		{
			return;
		}
		
		// The slot width on screen is the screen distance of the thumb's x scale along this
		// transform. Its origin is half a slot left of this object's center. Example: center at
		// 100 and width 60 give an origin of 70, so a touch at 200 selects floor(130/60) = slot 2.
		float world_x_oft = HilightThumb.transform.localScale.x;
		Vector3 world_last = transform.TransformPoint(world_x_oft, 0f, 0f);		
		Vector3 screen_world = UICamera.currentCamera.WorldToScreenPoint(world_last);
		Vector3 objSceen = UICamera.currentCamera.WorldToScreenPoint(transform.position);
		float slotWidth = screen_world.x - objSceen.x;
		float screen_x_origin = objSceen.x - slotWidth * 0.5f;
		int i = Mathf.FloorToInt((UICamera.currentTouch.pos.x - screen_x_origin) / slotWidth);
		if (i < 0 || i > 4)
			return;
		CurrentSlot = i;
		SlideListener.SendMessage("OnSlotSwaped", false, SendMessageOptions.DontRequireReceiver);
	}
}
