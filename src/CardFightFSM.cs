using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

/// <summary>
/// One state machine per fighting card. Each state runs as a coroutine named
/// State_&lt;EFightingState&gt;, and each one ends by starting TransitState for whatever state has
/// been set by then.
/// </summary>
public class CardFightFSM : MonoBehaviour
{	
	private FightUnit _fighter;
	private FightCardRender _render;
	private Transform _camera;
	private float _idleWaitTime;
	
	private EFightingState _state;
	private EFightingState _lastState;
	public EFightingState CurrentState
	{
		get
		{
			return _state;
		}
		set
		{
			// Re-entering the same state is ignored, so a running state loop is not restarted.
			if(_state == value)
			{
				Debug.LogWarning("Card FSM warning : state re-entered - " + _state.ToString());
				return;
			}
			
			// Hit is refused without attack results, so CurrentAttackData must be filled first.
			if(value == EFightingState.Hit)
			{
				if(_fighter.CurrentAttackData == null || 
					_fighter.CurrentAttackData.Result == null || 
					_fighter.CurrentAttackData.Result.Count == 0)
				{
					print("Warning: can not enter Hit state, because CurrentAttackData is empty!");
					return;
				}
			}
			
			// Wait is refused unless _idleWaitTime is already positive. Set the time before
			// setting the state.
			if(value == EFightingState.Wait && _idleWaitTime <= 0.0f)
				return;
			
			// Moving reads _lastState to tell the first AoE move from the return after casting.
			_lastState = _state;
			_state = value;
		}
	}
	
	/// <summary>
	/// A FightUnit must be attached to this object.
	/// </summary>
	void Awake ()
	{
		_fighter = gameObject.GetComponent<FightUnit>();
		//new sure this class will be created with an object which connected to UI camera.
		_camera = NGUITools.FindCameraForLayer(0).transform;
		
		_render = GetComponentInChildren<FightCardRender>();
		_idleWaitTime = 0.0f;
	}
	/// <summary>
	/// Start the State Machine, and enter BORN state while scene started.
	/// </summary>
	IEnumerator Start ()
	{
		yield return new WaitForEndOfFrame();
		
		_lastState = EFightingState.None;
		// Assigning the field directly bypasses the setter checks for the first state.
		_state = EFightingState.Born;
		
		yield return StartCoroutine(TransitState());
	}
	/// <summary>
	/// OnDestroy cause all subroutines to stop.
	/// </summary>
	void OnDestroy ()
	{
		_state = EFightingState.None;
		StopAllCoroutines();
	}
	/// <summary>
	/// Routine for Born state, cause operations of revert the after fight card's postion and basic appearance.
	/// </summary>
	IEnumerator State_Born()
	{
		_fighter.ShowHP(false);
		
		if(!_fighter.IsAggressionCard)
			_fighter.Flip(true);
		
		// Born ends only when another component changes CurrentState.
		while(_state == EFightingState.Born)
			yield return null;
		
		yield return StartCoroutine(TransitState());
	}
	/// <summary>
	/// Routine for Idle state, cause single cards interaction and damage response.
	/// </summary>
	IEnumerator State_Idle()
	{
		_fighter.ShowHP(true);
		_fighter.ResetPos();
		
		PlayAnimation(_state.ToString(), false);
		
		while(_state == EFightingState.Idle)
			yield return null;
		
		_render.StopAnimation(true);
		
		yield return StartCoroutine(TransitState());
	}
	/// <summary>
	/// Routine for Waiting state cause the client to put a spell card.
	/// </summary>
	IEnumerator State_Wait()
	{
		_fighter.ShowHP(true);
		_fighter.ResetPos();		
		PlayAnimation("Idle", false);
		
		// Wait always leads to Idle. The wait time is cleared afterwards so the next Wait needs a
		// new value.
		yield return new WaitForSeconds(_idleWaitTime);
		
		CurrentState = EFightingState.Idle;
		_idleWaitTime = 0.0f;
		yield return StartCoroutine(TransitState());
	}
	/// <summary>
	/// Routine for Moving state cause card will change to another state
	/// after suitable destination reached.
	/// </summary>
	IEnumerator State_Moving()
	{
		_fighter.ShowHP(false);
		
		Vector3 dest = new Vector3();
		
		EFightingState nextState = EFightingState.None;
		// CurrentAttackData must be non-null on entering Moving.
		CardSkill skill = _fighter.CurrentAttackData.Skill;
		
		if( skill == null || !skill.valid	)
		{
			print("No place to move, return Idle state.");
			nextState = EFightingState.Idle;
		}
		else
		{
			if(!skill.AoE)
			{//Single target 
				FightUnit attackTarget = _fighter.FindNearAttackTarget();
				
				if(attackTarget != null)
				{//Got near target
					dest = _fighter.CalculateAttackPos(attackTarget.Anchor);
					
					//Here is the key, in battle field, a card should finish original skill casting process when near the enemy card
					nextState = EFightingState.SkillCasting;
				}
				else
				{//No target
					dest = _fighter.ReturnBack();
					
					if(_idleWaitTime > 0.0f)
					{
						nextState = EFightingState.Wait;
					}
					else
					{
						nextState = EFightingState.Idle;
					}
				}
			}
			else
			{//AoE casting
				// An AoE attack passes through Moving twice: first out to the cast position, then
				// back home after SkillCasting.
				if(_lastState == EFightingState.SkillCasting)
				{//Cast done
					dest = _fighter.ReturnBack();
					
					if(_idleWaitTime > 0.0f)
					{
						nextState = EFightingState.Wait;
					}
					else
					{
						nextState = EFightingState.Idle;
					}
				}
				else
				{//Entered at first time
					dest = _fighter.CalculateAoEAttackPos();
					nextState = EFightingState.SkillCasting;
				}
			}
			
			_fighter.BeginMove(dest);
			
			while(_state == EFightingState.Moving)
			{
				// The loop ends on arrival, or when the state is changed from outside. In both
				// cases nextState is applied next.
				if(_fighter.MoveStep())
					break;
				
				yield return null;
			}		
		}//No place check
		
		//Normal action will be processed first while a client changes it's value, especially inner a coroutine.
		yield return new WaitForEndOfFrame();
		// This assignment replaces any state another component set during the move.
		CurrentState = nextState;
		yield return StartCoroutine(TransitState());
	}
	/// <summary>
	/// Routine for SkillCasting state cause all skill effect will take place before dealing damage.
	/// </summary>
	IEnumerator State_SkillCasting()
	{
		CardSkill skill = _fighter.CurrentAttackData.Skill;
		skill.InitateSound();
		
		//Init card actions and vfx
		if(skill.far)
		{//Long distance attack
			// The ranged animation is delayed 0.2 s only when an attack effect was actually
			// spawned.
			if(skill.InitiateFxAttack(transform, _camera))
				yield return new WaitForSeconds(0.2f);
			
			if(PlayAnimation(skill.ActAttack, true))
			{
			}
		}
		else
		{//kind of Melee attack
			PlayAnimation(skill.ActAttack, true);
			skill.InitiateFxAttack(transform, _camera);
		}
		
		//Show HPs
		_fighter.ShowHP(skill.far);
		
		//Apply skill effects
		if(!skill.AoE)
		{//Single target
			FightUnit[] targets = _fighter.GetAttackTargets();
			
			if(targets != null)
			{
				foreach(FightUnit fu in targets)
				{
					// The attacker is skipped if it appears in its own target list.
					if(fu == _fighter)
						continue;
					
					_fighter.CastSkill(skill, fu);
				}
			}
		}
		else
		{//AoE
			_fighter.CastAoE(skill);
		}
		
		//Go to next state
		if(_fighter.AttackIncludeMyself())
		{
			// When the attack includes the attacker, it goes straight to Hit instead of moving
			// back.
			yield return new WaitForEndOfFrame();
			CurrentState = EFightingState.Hit;
			yield return StartCoroutine(TransitState());
		}
		else
		{		
			float waitTime = skill.Duration;
			
			if(!skill.far)
			{//need to be updated
				// For melee, Duration 1.0 gives a 0.7 s Wait after returning. The floor keeps
				// Duration 0.5 at 0.5 s.
				waitTime -= 0.3f;
				_idleWaitTime = Mathf.Max(waitTime, 0.5f);
				yield return new WaitForSeconds(0.2f);
				CurrentState = EFightingState.Moving;
			}
			else
			{//Long distance
				// For ranged, Duration 1.0 holds the card for 1.2 s before Idle. No Wait follows.
				waitTime += 0.2f;//Extra leaving time
				_idleWaitTime = 0.0f;
				yield return new WaitForSeconds(waitTime);
				CurrentState = EFightingState.Idle;
			}
			
			yield return StartCoroutine(TransitState());
		}
	}
	/// <summary>
	/// Routine for Hit state cause deal damages and play completed card effects.
	/// </summary>
	IEnumerator State_Hit()
	{
		_fighter.ShowHP(true);
		string animationName = null;
		CardSkill skill = _fighter.CurrentAttackData.Skill;
		
		if(skill != null && skill.valid && !string.IsNullOrEmpty(skill.ActHit))
			animationName = skill.ActHit;		
		
		bool playing = false;		
		if(PlayAnimation(animationName, false))
		{//play with vary time length, wait till certain period reached
			// Health is updated at the halfway point of the hit animation, then the rest of the
			// clip plays out.
			yield return Utils.WaitForAnimationRatio(this, _render.animation, _render.CurrentAnimation, 0.5f);
			playing = true;
		}
		
		//Deal damage, control the hit amount progress on progressbar
		_fighter.UpdateHealth();
		
		if(playing)
		{//play with vary time length, should play through
			yield return Utils.WaitForAnimationRatio(this, _render.animation, _render.CurrentAnimation, 1.0f);
			playing = false;
		}
		
		if(_fighter.IsDead())
		{
			CurrentState = EFightingState.Die;
		}
		else
		{
			CurrentState = EFightingState.Idle;
		}
		
		// The attack data is cleared after Hit, so the next Moving or SkillCasting needs new data.
		_fighter.CurrentAttackData = null;
		
		yield return StartCoroutine(TransitState());
	}
	/// <summary>
	/// Routine for Die state.
	/// </summary>
	IEnumerator State_Die()
	{
		_fighter.ShowHP(false);
		
		_fighter.Die();
		
		// No TransitState follows, so the machine stops here after disposing the fighter.
		yield return new WaitForSeconds(1.5f);
		
		_fighter.Dispose();
		_fighter = null;
	}	
	/// <summary>
	/// Corutine based helper function for easily enter specific state by calling the corresponding method.
	/// </summary>
	IEnumerator TransitState()
	{
		// None ends the chain. OnDestroy sets it.
		if(_state == EFightingState.None)
		{
			print("None state to transit, quit card FSM.");
			yield break;
		}
		
		string methodName = "State_" + _state.ToString();
		// Only private instance methods named exactly after the enum value are found. A renamed
		// value just logs and stops the machine.
		MethodInfo info = GetType().GetMethod(methodName, 
			BindingFlags.NonPublic | BindingFlags.Instance);
		
		if(info == null)
		{
			print("State coroutine not found - " + methodName);
			yield break;
		}
		
		IEnumerator ret = info.Invoke(this, null) as IEnumerator;
		yield return StartCoroutine(ret);
	}
		
	/// <summary>
	/// Play then name-specified frame animation in the card sprite renderer.
	/// </summary>
	private bool PlayAnimation(string name, bool fade)
	{
		if(string.IsNullOrEmpty(name))
			return false;

		// "Attack" and "Throw" get a side suffix. An aggression card plays "AttackRight" or
		// "ThrowRight".
		if(name == "Attack" || name == "Throw")
		{
			string side = _fighter.IsAggressionCard ? "Right" : "Left";
			name += side;			
		}
		
		return _render.PlayAnimation(name, fade);
	}
	/// <summary>
	/// Stop current frame animtion playing in sprite renderer.
	/// </summary>
	private void StopAnimation()
	{
		_render.StopAnimation(false);
	}
}
