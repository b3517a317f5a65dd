/*
 * Moves the object along a MultiPointHorizonal path built from six anchor transforms over
 * Duration, and sends OnSkillHit to anchor children as the path advances. Setup runs on the first
 * Update after each enable; a wrong anchor count destroys the object through Spawner instead. When
 * the path reports arrival, the last anchor's children are hit and Dispose runs 0.2 seconds later
 * to stop particles and remove the object.
 */
using UnityEngine;
using EvdeRo;

public class SkillMover : MonoBehaviour 
{
	// Consts
	//-------------------------
	public const int MAX_ANCHORS_COUNT = 6;
	
	// Members
	//-------------------------
	public Transform[] Anchors;
	public float Duration = 0f;
	
	private MultiPointHorizonal _move;
	private int _next = 0;
	
	private bool _initialized;

	// Functions
	//-------------------------
	void OnEnable ()
	{
		_initialized = false;
		if (Duration <= 0f) 
		{
			Duration = 1f; //default duration is 1 second.
		}
	}
	
	private void Initialize()
	{
		if (_initialized) 
		{
			return;
		}
		_initialized = true;
		
		// Exactly MAX_ANCHORS_COUNT anchors are required, because the waypoint array is sized to
		// that count.
		if (Anchors == null || Anchors.Length != MAX_ANCHORS_COUNT) 
		{
			Spawner.Destroy(gameObject);
			return;
		}
		
		_move = new MultiPointHorizonal(MAX_ANCHORS_COUNT, Duration);
		
		int i = 0;
		float offset = 0f;
		// offset is never reset, so anchors 1 and 4 reuse the previous value. The Z offsets come
		// out as 2, 2, -10, 2, 2, -10.
		foreach (Transform node in Anchors)
		{
			if (i == 0) 
			{
				offset = 2;
			}
			else if (i == 2) 
			{
				offset = -10;
			} 
			else if (i == 3) 
			{
				offset = 2;
			} 
			else if (i == 5) 
			{
				offset = -10;
			}
			_move.WayPoints[i++] = new Vector3(node.position.x, node.position.y, node.position.z + offset);
		}
		
		_move.Prepare();		
		_next = 0; //to monitor onSkillHit event.
	}
	
	private void Update() 
	{
		Initialize();
		
		if (_move != null) 
		{
			// Each frame, the object is placed at the point returned by the path's Update.
			transform.position = _move.Update(0);
			
			//idx: anchor0-1, 1-2, 2-3, 3-4, 4-5 for 6 
			if (_move.WayIndex != _next)
			{
				// When WayIndex changes, the anchor just before it has its active children
				// messaged. Example: a change to 3 hits the children of anchor 2, while a change
				// to 0 hits none.
				_next = _move.WayIndex;
                int idx = _next - 1;
                if (idx >= 0 && Anchors != null && Anchors.Length > idx && Anchors[idx] != null)
				{
					Transform node = null;
					for (int i = 0; i < Anchors[idx].childCount; i++)
					{
						node = Anchors[idx].GetChild(i);
						if (node == null || !node.gameObject.activeSelf)
						{
							continue;
						}
						
						Debug.Log("Send onSkillHit on " + idx + " to child " + node.name);
						node.SendMessage("OnSkillHit", SendMessageOptions.DontRequireReceiver);
					}
				}
			}
			
			if (_move.Arrived()) 
			{
				Invoke("Dispose", 0.2f); //brief destory after playing effect.
				// Clearing _move stops further updates, so arrival is handled only once.
				_move = null;//DestroyImmediate turn out a bug on move.transform.
				print("WayPoints skill mover arrived " + transform.position.ToString());
				// Unlike the per-anchor hits, every child of the last anchor is messaged, active
				// or not.
				if (Anchors.Length == MAX_ANCHORS_COUNT) 
				{
					Transform node = null;
					for (int i = 0; i < Anchors[MAX_ANCHORS_COUNT - 1].childCount; i++)
					{
						node = Anchors[MAX_ANCHORS_COUNT - 1].GetChild(i);
						if (node == null) 
						{
							continue;
						}
						
						node.SendMessage("OnSkillHit", SendMessageOptions.DontRequireReceiver);
					}					
				}

			}
		}
	}
	
	/// <summary>
	/// Clears and stops every child particle system, then passes the object to Spawner.Destroy.
	/// </summary>
	private void Dispose() 
	{
		ParticleSystem[] ps = gameObject.GetComponentsInChildren<ParticleSystem>();
		if (ps != null) 
		{
			for (int i = 0; i < ps.Length; i++) 
			{
				if (ps[i] != null) 
				{
					ps[i].Clear();
					ps[i].Stop();
				}
			}			
		}
		
		Spawner.Destroy(gameObject);	
	}
}
