/*
 * Moves along the line from Start to End at constant Speed, computing the position from time
 * elapsed since Prepare rather than from per-frame steps.
 */
using UnityEngine;

public class UniformSpeedMoveHorizonal : BaseMovement
{
	protected bool _arrived;
	
	public UniformSpeedMoveHorizonal(Vector3 p1, Vector3 p2, float v) : base(p1, p2, v) {
		_arrived = false;
	}
	
	public override void Prepare() {
		base.Prepare();
		_arrived = false;
	}

	public override Vector3 Update(float dt = 0f) {
		if(Mathf.Approximately(_dist, 0f) || _arrived) {
			return End;
		}
		
		if(Mathf.Approximately(dt, 0f)) {
			dt = Time.time - _startTime;
		}
		
		float moved = dt * Speed;
		float ratio = moved / _dist;
		// Being within 1% of the end counts as arrived; e.g. _dist 10, Speed 5 and 1.99 elapsed
		// give a ratio of 0.995.
		if (Mathf.Abs (ratio-1.0f) <= 0.01f || ratio > 1.0f)
			_arrived = true;
		return Vector3.Lerp(Start, End, ratio);
	}
	
	public override bool Arrived() {
		return _arrived;
	}
}
