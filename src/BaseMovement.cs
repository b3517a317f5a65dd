/*
 * Base for Start-to-End movements; Prepare must run first, recording the start time and straight
 * distance that subclasses read in Update and Arrived.
 */
using UnityEngine;

public abstract class BaseMovement
{
	public Vector3 Start;
	
	public Vector3 End;
	
	public float Speed;
	
	protected float _startTime;
	
	protected float _dist;
	
	public BaseMovement(Vector3 p1, Vector3 p2, float v) {
		Start = p1;
		End = p2;
		Speed = v;
	}
	
	public abstract Vector3 Update(float dt = 0.0f);
	
	public abstract bool Arrived();
	
	public virtual void Prepare() {
		_startTime = Time.time;
		_dist = Vector3.Distance(Start, End);
	}
}
