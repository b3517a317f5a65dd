/*
 * Adds a vertical arc to the constant-speed horizontal move: y follows constant acceleration G
 * from Start.y and never drops below End.y.
 */
using UnityEngine;

public class ArtilleryMoveVerticle : UniformSpeedMoveHorizonal
{	
	private float _distHorizon;

	private float _speedVertical;

	private float _y;

	private float G;

	public ArtilleryMoveVerticle(Vector3 p1, Vector3 p2, float v) : base(p1, p2, v) {
		G = CardSkill.GAcc * 0.5f;
	}

	public override void Prepare() {
		base.Prepare ();
		_y = Start.y;
		_distHorizon = Vector2.Distance (new Vector2(Start.x, Start.z), new Vector2(End.x, End.z));
		float dy = End.y - Start.y;
		float t = _distHorizon / Speed;
		// The vertical speed solves dy = v*t + G*t*t/2 for the horizontal travel time t, so the
		// arc meets End.y when the horizontal move ends.
		if (t > 0)
			_speedVertical = -G * t * 0.5f + dy / t;
		else _speedVertical = 0;
	}
	
	public override Vector3 Update(float dt = 0.0f) {
		if (Mathf.Approximately(dt, 0.0f)) {
			dt = Time.time - _startTime;
		}
		Vector3 cur = base.Update(dt);
		cur.y = _y + _speedVertical * dt + G * dt * dt * 0.5f;
		if (cur.y < End.y)
			cur.y = End.y;
		return cur;
	}	
}
