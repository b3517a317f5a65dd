/*
 * Jumps rather than moves: Update returns Start during the first half of Duration and End after
 * it, and Arrived becomes true once Duration has elapsed since Prepare.
 */
using UnityEngine;

class TeleportFlashMove : BaseMovement {
	public float Duration;
	
	public bool ShowingUp;
	
	public TeleportFlashMove(Vector3 p1, Vector3 p2, float t) : base (p1, p2, 0) {
		Duration = t;
		ShowingUp = false;
	}

	public override Vector3 Update (float dt = 0.0f) {
		if (Mathf.Approximately(dt, 0.0f)) {
			dt = Time.time - _startTime;
		}
		
		if (dt < Duration * 0.5f){
			return Start;
		}else return End;
	}

	public bool ShowOnDest {
		get {
			float t = Time.time - _startTime;
			return t < Duration * 0.5f;
		}
	}

	public override bool Arrived() {
		return (Time.time - _startTime) >= Duration;
	}
}
