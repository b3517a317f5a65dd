/*
 * Moves only vertically for the first half of Duration, then jumps to End's x and z and moves back
 * the other way, stopping at End.y. Reverse picks the direction through _dir, the speed starts at
 * 1.5 times Speed and changes by _acc per unit of time, and Update integrates per-frame deltas,
 * Time.deltaTime by default.
 */
using UnityEngine;

class UpSkyLand : BaseMovement {

	public float Duration;

	public bool Reverse;

	public bool Turned;

	private float _time;
	
	private float _dir;
	
	private float _lasty;

	private float _speed;

	private float _acc;
	
	public UpSkyLand(Vector3 p1, Vector3 p2, float v, float t, bool r) : base (p1, p2, v) {
		Duration = t;
		Reverse = r;
		Turned = false;
	}
	
	public override void Prepare () {
		base.Prepare();
		_time = 0;
		_lasty = Start.y;
		_dir = Reverse ? 1 : -1;
		_speed = Speed * 1.5f;
		_acc = _dir * 8f;
		Turned = false;
	}
	
	public override Vector3 Update (float dt = 0) {
		if (Mathf.Approximately (dt, 0))
			dt = Time.deltaTime;
		
		_time += dt;
		Vector3 ret = Start;
		float speed = 0;
		float aveSpeed = 0;
		float dis = 0;
		if (_time <= Duration * 0.5f) {
			speed = _speed - dt * _acc;
			aveSpeed = (_speed + speed) * 0.5f;
			dis = _dir * dt * aveSpeed;
			ret.y = _lasty + dis;
		} else {
			// The step that crosses Duration/2 is split: dt1 finishes the first phase and dt2
			// starts the second, so the turn lands exactly at the half.
			if(!Turned)
			{
				Turned = true;
				float dt1 = Duration * 0.5f - (_time - dt);
				float dt2 = _time - Duration * 0.5f;
				speed = _speed - dt1 * _acc;
				aveSpeed = (_speed + speed) * 0.5f;
				dis = _dir * dt1 * aveSpeed;
				ret.y = _lasty + dis;
				_speed = speed;
				_lasty = ret.y;
				dt = dt2;
			}
			ret.x = End.x;
			ret.z = End.z;
			speed = _speed + dt * _acc;
			aveSpeed = (_speed + speed) * 0.5f;
			dis = _dir * dt * aveSpeed;
			ret.y = _lasty - dis;
			if (Reverse && ret.y < End.y)
				ret.y = End.y;
			if (!Reverse && ret.y > End.y)
				ret.y = End.y;
		}
		_speed = speed;
		_lasty = ret.y;
		return ret;
	}
	
	public override bool Arrived() {
		return (Time.time - _startTime) > Duration;
	}
}
