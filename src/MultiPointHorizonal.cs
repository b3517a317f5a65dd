/*
 * Moves through WayPoints one straight segment at a time using the uniform horizontal move, with
 * Speed chosen so the whole path takes Duration.
 */
using UnityEngine;

public class MultiPointHorizonal : UniformSpeedMoveHorizonal {

	public Vector3[] WayPoints;
	
	public float Duration;
	
	private int _next;
	
	public int WayIndex
	{
		get
		{
			return _next;
		}
	}
	
	/// <summary>
	/// A non-positive time falls back to 1; WayPoints must be filled before Prepare, which needs at
	/// least two points.
	/// </summary>
	public MultiPointHorizonal(int n, float time) : base(Vector3.zero, Vector3.zero, 0) {
		if(n > 0) {
			WayPoints = new Vector3[n];
		}
		if(time > 0) {
			Duration = time;
		}else Duration = 1f;
		_arrived = false;
	}
	
	public override void Prepare() {
		if(WayPoints == null || WayPoints.Length < 2) {
			return;
		}
		
		// E.g. segments of 4 and 6 with a Duration of 2 give a Speed of 5.
		float distance = 0;
		for(int i = 0; i < WayPoints.Length - 1; ++i) {
			distance += Vector3.Distance(WayPoints[i], WayPoints[i + 1]);
		}
		_next = 1;
		// Speed is set so the whole path takes Duration.
		Speed = distance / Duration;
		Start = WayPoints[0];
		End = WayPoints[1];
		
		base.Prepare();
	}
	
	public override Vector3 Update(float dt = 0.0f) {
		if(_next == - 1) {
			return End;
		}
		
		// After a segment arrives, the next call returns its end and starts timing the next one;
		// past the last point _next becomes -1, End is returned from then on and Arrived turns
		// true.
		if(_arrived) {
			_next++;
			if(_next < WayPoints.Length) {
				Start = End;
				End = WayPoints[_next];
				base.Prepare();
			}else {
				_next = - 1;
				return End;
			}
			return Start;
		}
		Debug.Log("Speed: " + Speed);
		return base.Update(dt);
	}
	
	public override bool Arrived() {
		return _arrived && _next == - 1;
	}
}
