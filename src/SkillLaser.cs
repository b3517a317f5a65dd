/*
 * Draws a jagged, pulsing laser with a LineRenderer that grows from a start point toward a target
 * transform. It sends OnSkillHit to the target once the beam nearly reaches it, and passes the
 * object to Spawner.Destroy when Duration has elapsed. Setup runs once per enable on the first
 * Update, which records the start time and source position and starts the coroutine that redraws
 * the beam each frame.
 */
using UnityEngine;
using EvdeRo;

public class SkillLaser : MonoBehaviour 
{
	// Members
	//-------------------------
	public Transform RayStartPoint;
	public Transform DstObjectTransform;
	public float Speed;
	/// <summary>
	/// Length of one beam segment in world units. The beam is split into segments of this size, and
	/// each vertex is jittered.
	/// </summary>
	public float MaxLength = 3.5f;//максимальная длина
	public float PulseSpeed = 1.5f;
	public float Duration = 1;//продолжительность
	public float MinWidth = 0.2f;
	public float MaxWidth = 0.5f;
	
	private LineRenderer _laser;
	private Vector3 _raySrcPos;
	
	private float _startTime;
	
	private bool _initialized;
	
	// Functions
	//-------------------------
	
	private void Awake() 
	{
		// A zero Speed would keep the beam from advancing, so it falls back to 20 units per
		// second.
		if (Mathf.Approximately(Speed, 0f)) 
		{
			Speed = 20f;
		}
		
		if (RayStartPoint == null) 
		{
			RayStartPoint = this.transform;
		}
				
		_laser = gameObject.GetComponent<LineRenderer>();
	}

	void OnEnable ()
	{
		_initialized = false;
	}
	
	private void Update () {
		if (_initialized) 
		{
			return;
		}
		_initialized = true;
		
		// Without a target nothing is drawn, and the object stays as it is until it is enabled
		// again.
		if (DstObjectTransform == null) 
		{
			return;
		}
		
		if (_laser == null) 
		{
			print("Can not fire a laser without a LineRenderer is attached!");
			OnHitTarget();
			Dispose();
			return;
		}
		
		_startTime = Time.time;	
		_raySrcPos = RayStartPoint.position;
		StartCoroutine(RayEffectCo());	
	}
	
	private System.Collections.IEnumerator RayEffectCo() 
	{
		// Ready for the animation
		float distance = Vector3.Magnitude(DstObjectTransform.position - _raySrcPos);
		// distance is measured once, so the growth rate is fixed even though the target position
		// is read again every frame. Example: MaxLength 3.5 over a distance of 7 gives fracSegment
		// 0.5, which is two segments at full length.
		float fracSegment = MaxLength / distance;
		Vector3 end = _raySrcPos;
		Vector3 zapNoise = new Vector3(1f, 0f, 1f);
		float deltaT = 0f;
		float fracJourney = 0f;
		float segments = 0f;
		float aniFactor = 0f;
		int points = 0;
		
		bool hit = false;
		float stopTime = _startTime + Duration;
		while (Time.time < stopTime) 
		{
			// Update the endpoint because the cardContainer may move
			deltaT = Time.time - _startTime;			
			// Example with Speed 20 and distance 7: after 0.1 s, fracJourney is about 0.29,
			// segments about 0.57 and points 2, giving one segment to the tip. At fracJourney 1,
			// segments is 2 and points is 3.
			fracJourney = deltaT * Speed / distance;
			if (fracJourney > 1f) 
			{
				fracJourney = 1f;
			}
			segments = fracJourney / fracSegment;
			points = Mathf.CeilToInt(segments) + 1;
			_laser.SetVertexCount(points);
			_laser.SetPosition(0, _raySrcPos);
			for (int i = 0; i < points - 1; i++) 
			{
				// Only the last vertex follows the moving tip. The earlier vertices sit at
				// whole-segment fractions along the line.
				if (i == points-2) 
				{
					end = Vector3.Lerp(_raySrcPos, DstObjectTransform.position, fracJourney);
				}
				else 
				{
					end = Vector3.Lerp(_raySrcPos, DstObjectTransform.position, (i + 1) * fracSegment);
				}
				// Jitter of up to half a unit along the start point's rotated X and Z axes gives
				// the zig-zag look.
				end += Random.Range(-0.5f, 0.5f) * (RayStartPoint.rotation * zapNoise);
				_laser.SetPosition(i + 1, end);
			}
			
			// Change laser size
			aniFactor = Mathf.PingPong(Time.time * PulseSpeed, 1);
			// Maps the 0..1 ping-pong value into the width range, whichever of MinWidth and
			// MaxWidth is larger.
			aniFactor = Mathf.Abs(MinWidth - MaxWidth) * aniFactor + Mathf.Min(MinWidth, MaxWidth);
			_laser.SetWidth(aniFactor, aniFactor);
						
			// Offset texture effect
			_laser.material.mainTextureOffset = new Vector2(Random.value, 0);
			// The texture repeats once per segment, and its random offset makes it flicker each
			// frame.
			_laser.material.mainTextureScale = new Vector2(segments, 1);
						
			// fracJourney is nearly equal to 1(we can only make it nearly equal to 1 only because of float precision)
			if (fracJourney >= 0.95f && !hit) 
			{ 
				// The hit is sent only once. If Duration ends before the beam gets this far, it is
				// not sent at all.
				OnHitTarget();
				hit = true;
			}
			yield return null;
		}
		
		Dispose();
	}
	
	private void OnHitTarget() 
	{
		if (DstObjectTransform != null && DstObjectTransform.gameObject != null) 
		{		
			DstObjectTransform.gameObject.SendMessage("OnSkillHit");
		}
	}
	
	/// <summary>
	/// Empties the line so no beam stays visible, then passes the object to Spawner.Destroy.
	/// </summary>
	private void Dispose() 
	{
		if (_laser != null) 
		{
			_laser.SetVertexCount(0);
		}
		Spawner.Destroy(gameObject);
	}
}
