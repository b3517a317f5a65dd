/*
 * Drives one card unit in a fight: it takes HP from the card entity, shows the card face, moves
 * toward targets, casts skills from a replay record and plays the hit reactions that record
 * describes. InitCard binds the entity and the Fight that most later calls use. TakeAnAction
 * stores the record in CurrentAttackData and waits on the CardFightFSM state, while targeting,
 * BeginMove/MoveStep, CastSkill and CastAoE all read that record. Casting copies the same record
 * to each target, so the target's OnSkillHit and UpdateHealth read the result for its own
 * FightPos.
 */
using UnityEngine;
using System.Collections;

public class FightUnit : MonoBehaviour
{
	public HpBar m_HpBar;

	/// <summary>
	/// Side flag, true until IsAggressionCard sets it; it picks the sign of x offsets and makes
	/// anchor lookups use the opposite side through !m_isAggression.
	/// </summary>
	private bool m_isAggression;

	private EvdeRo.IEntity m_pCardEntity;

	private EvdeRo.ICtrler m_pCtrlerCardBaseInfo;

	private GameObject m_Anchor;
	
	private int m_HP;

	private int m_MaxHP;

	[HideInInspector]
	public FightReplayRecord CurrentAttackData;

	private Fight _fight;

	/// <summary>
	/// TakeAnAction resets this to 0, and it becomes -1 once FindNearAttackTarget has handed out a
	/// target, so later calls return null.
	/// </summary>
	private int _nextTarget;

	/// <summary>
	/// BeginMove creates this and MoveStep clears it on arrival, so null means no movement is in
	/// progress.
	/// </summary>
	private BaseMovement _move;

	private FightCardRender _render;

	private Transform _camera;

	private GameObject _pfbStunned;

	/// <summary>
	/// X distance kept between an attacker's stop point and the target's anchor so the two cards do
	/// not overlap.
	/// </summary>
	private const float CARD_COLLISION_RADIUS = 6.0f;

	public static bool DISABLE_HP_WARNING = false;

	#region HP helper
	private void PushHP() {
	}

	private void PrintHP(int hp) {
	}
	#endregion

	void Awake()
	{
		m_isAggression = true;

		// Placeholder until InitCard or ReBirth reads the real HP from the card.
		m_HP = m_MaxHP = 10000;

		_fight = null;
		_nextTarget = 0;

		// Camera used when spawning skill emitters and to choose which way score popups lean.
		_camera = NGUITools.FindCameraForLayer(0).transform;
		_render = this.GetComponentInChildren<FightCardRender>();
		if (_render != null)
		{
			_render.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			_render.enabled = false; // ReadyForFight will open renderer later
		}

		ShowHP(false);
	}

	public void InitCard(EvdeRo.IEntity CardEntity, Fight fight)
	{
		m_pCardEntity = CardEntity;
		m_pCtrlerCardBaseInfo = m_pCardEntity.findCtrler ("CardBaseInfo");
		// Non-aggression cards start face down, so IsAggressionCard must be set before InitCard.
		if (!IsAggressionCard)
		{
			Flip(true);
		}

		var cardControler = EvdeRo.EvdeRoCore.getCardBaseInfoCtrler(m_pCardEntity);
		cardControler.updateFightProperty();

		// HP is the card's base HP plus its equipment HP bonus, each cast to int, and MaxHP starts
		// equal so the unit begins full; e.g. 1200.7 and 300 give 1500.
		m_HP = (int)cardControler.getHP();
		m_HP += (int)cardControler.getEquipAbilities().HP;
		m_MaxHP = m_HP;

		PushHP();

		_fight = fight;
	}

	/// <summary>
	/// The renderer is enabled in every case; the back renders "default", the front renders the
	/// card's defined name, and with no entity or an empty name nothing new is rendered.
	/// </summary>
	public void Flip(bool isBack) {
		_render.enabled = true;

		if (isBack) {
			_render.Render("default");
		}else {
			if (m_pCardEntity == null)
				return;
			
			string cardName = m_pCardEntity.getDefine().getName ();
			if (!string.IsNullOrEmpty (cardName)) {
				_render.Render (cardName);
			} else {
				print("Card name is null or empty!");
			} 
		}
	}

	public void ReadyForFight() {
		// Turns the card face up and returns the state machine to Idle, the state TakeAnAction
		// waits for.
		Flip(false);
		CardFightFSM fsm = GetComponent<CardFightFSM>();
		if (fsm != null)
			fsm.CurrentState = EFightingState.Idle;
	}

	public void Die() {
		// The death effect defaults to the blood effect; intelligence and quick cards get their
		// own.
		string fxName = "Effects/Death/BloodUp";
		if (m_pCtrlerCardBaseInfo != null) {
			ECardType type = (ECardType)m_pCtrlerCardBaseInfo.getProperty().getUShort("Type");
			if (type == ECardType.ECardIntelligence)
				fxName = "Effects/Death/DeathExplode";
			else if (type == ECardType.ECardQuick)
				fxName = "Effects/Death/SoulOut";
		}

		GameObject fx = Resources.Load(fxName, typeof(GameObject)) as GameObject;
		// The effect gets a LifeTimer of 2, and any stun effect is removed along with the card.
		SpawnObjectAtCenter(fx, "Die", 2.0f);
		_render.PlayCardDisappear();
		RemoveStunnedAnimation();
	}

	public void ReBirth(EvdeRo.IEntity pCard) {
		if (pCard == null)
			return;
		
		// Rebinds to a possibly different entity and recomputes HP the same way InitCard does.
		m_pCardEntity = pCard;
		m_pCtrlerCardBaseInfo = m_pCardEntity.findCtrler("CardBaseInfo");
		var cardControler = EvdeRo.EvdeRoCore.getCardBaseInfoCtrler(m_pCardEntity);
		cardControler.updateFightProperty();

		m_HP = (int)cardControler.getHP();
		m_HP += (int)cardControler.getEquipAbilities().HP;
		m_MaxHP = m_HP;

		PushHP();
		// With no attack record, UpdateHealth applies no change and no correction, so it only
		// refreshes the bar to full.
		CurrentAttackData = null;

		UpdateHealth();

		RemoveStunnedAnimation();
	}

	public void Dispose() {
		RemoveStunnedAnimation();

		// Leaves the Fight before references are cleared, so the Fight no longer lists a destroyed
		// unit.
		if (_fight != null) {
			_fight.RemoveUnit(this);
			_fight = null;
		}

		if (renderer != null && renderer.material != null)
			renderer.material.mainTexture = null;

		m_HpBar = null;
		_render = null;
		_camera = null;
		_render = null;
		_pfbStunned = null;
		m_pCardEntity = null;
		m_pCtrlerCardBaseInfo = null;

		NGUITools.Destroy(gameObject);
	}

	public Vector3 ReturnBack() {
		bool isAggression = false;
		// The home position is found from this unit's own anchor; the side flag returned through
		// ref is ignored.
		return _fight.FindPosByAnchor(m_Anchor, ref isAggression);
	}

	#region Skill cast
	/// <summary>
	/// Coroutine for one action: far skills go straight to SkillCasting and near skills start with
	/// Moving, then it yields every frame until the state machine is back at Idle; without a
	/// CardFightFSM it ends at once.
	/// </summary>
	public IEnumerator TakeAnAction(FightReplayRecord frr) {
		RemoveStunnedAnimation();
		CurrentAttackData = frr;
		// Lets FindNearAttackTarget hand out a target again for this action.
		_nextTarget = 0;

		CardFightFSM fsm = GetComponent<CardFightFSM>();
		if (fsm == null) yield break;

		if (frr.Skill.far)fsm.CurrentState = EFightingState.SkillCasting;
		else fsm.CurrentState = EFightingState.Moving;
		
		while (fsm.CurrentState != EFightingState.Idle) yield return null;		
	}

	public FightUnit[] GetAttackTargets() {
		// One unit per result entry, in result order; no results give null rather than an empty
		// array.
		if (CurrentAttackData.Result == null)
			return null;
		int n = CurrentAttackData.Result.Count;
		if (n == 0) return null;
		var ret = new FightUnit[n];
		for (int i = 0; i < n; ++ i) {
			ret[i] = _fight.FindUnit(CurrentAttackData.Result[i].Pos, CurrentAttackData.GetDirection(i));
		}
		return ret;
	}

	public bool AttackIncludeMyself() {
		if (CurrentAttackData.Result == null)
			return false;
		int n = CurrentAttackData.Result.Count;
		if (n == 0) return false;
		// True only when a result at this unit's own FightPos has Damage above zero.
		short pos = FightPos;
		for (int i = 0; i < n; ++i) {
			if ((CurrentAttackData.Result[i].Damage > 0)&&(CurrentAttackData.Result[i].Pos == pos)) {
				return true;
			}
		}
		return false;
	}

	public void CastSkill(CardSkill skill, FightUnit target) {
		if ((skill == null)||(!skill.valid)) {
			print("Can not cast invalid skill!!!");
			return;
		}
		if (target == null) {
			print("Can not cast a skill to unknown target!!!");
			return;
		}
		// Far skills spawn an emitter facing from this unit to the target, starting at the origin
		// for ShowImmediately projectiles; the target gets this record either way.
		if (skill.far) {
			Vector3 start = new Vector3 (0, 0, 0); // ShowImmediately
			if (skill.Projectile != EProjectileType.ShowImmediately)
				start = transform.position;
			Quaternion rot = Quaternion.LookRotation (target.transform.position - transform.position);
			GameObject fx = skill.InitiateEmitter (target.transform, _camera, start, rot);
			// Without an effect the hit is applied now; with one, OnSkillHit is not called here.
			if (fx == null) {
				print ("Instantiate skill[ " + skill.SkillName + "] effect failed, so just make target got hit immediately.");
				target.CurrentAttackData = CurrentAttackData;
				target.OnSkillHit ();
			} else {
				fx.transform.parent = transform.parent;
				target.CurrentAttackData = CurrentAttackData;
			}
		}else {
			// Near skills hit as soon as they are cast.
			target.CurrentAttackData = CurrentAttackData;
			target.OnSkillHit ();	
		}
	}

	public void CastAoE(CardSkill skill, Transform[] localDebug = null) {
		// Result must be non-null here; an empty result casts nothing.
		int n = CurrentAttackData.Result.Count;
		if (n == 0)
			return;

		GameObject fx = null;
		Vector3 attackCenter;
		FightUnit target = null;
		// An effect is built only when the skill has an emitter; otherwise every target is hit
		// directly in the loop below.
		if (! ((skill == null) || (string.IsNullOrEmpty (skill.Emitter)))) {
			if (skill.Projectile == EProjectileType.WayPoints) {
				if (localDebug != null) {
					fx = skill.InitiateWayPointsFx (localDebug, transform.position);
				} else {
					// Waypoints are anchors 0 to 5 of the opposing side; localDebug supplies them
					// instead when given.
					Transform[] wayPoints = new Transform[6];
					for (int i = 0; i < wayPoints.Length; ++i)
						wayPoints [i] = _fight.FindAnchor ((short)i, !m_isAggression).transform;
					fx = skill.InitiateWayPointsFx (wayPoints, transform.position);
				}
			} else if (skill.Projectile == EProjectileType.ShowImmediately) {
				attackCenter = CalculateAoEAttackPos ();
				attackCenter.z -= 1.0f; // come forward a little to avoid z-interleaving with card units
				// The effect faces +x for aggression units and -x otherwise.
				Vector3 towards = new Vector3 (m_isAggression ? 1 : -1, 0, 0);
				fx = skill.InitiateEmitter (null, _camera, attackCenter, Quaternion.LookRotation (towards));
				// RangeType 5 hands its first two targets to the emitter; with one result the
				// second slot stays null.
				if (skill.RangeType == 5 && fx != null) {
					SkillEmitter emitter = fx.GetComponent<SkillEmitter> ();
					emitter.AoETargets = new GameObject[2];
					for (int i = 0; i < n && i < 2; ++i) {
						emitter.AoETargets [i] = _fight.FindUnit (CurrentAttackData.Result [i].Pos, CurrentAttackData.GetDirection (i)).gameObject;
					}
				}
			} else if (skill.Projectile == EProjectileType.ShotBullet) {
				// Bullets are supported only for RangeType 3 and 4 and aim at the first result's
				// unit.
				if (skill.RangeType == 3 || skill.RangeType == 4) {
					attackCenter = transform.position;
					attackCenter.z -= 0.5f; // avoids depth issue
					target = _fight.FindUnit (CurrentAttackData.Result [0].Pos, CurrentAttackData.GetDirection (0));
					fx = skill.InitiateEmitter (target.transform, _camera, attackCenter, Quaternion.identity);
				} else {
					Debug.LogError ("AoE far attack dose not support RangeType: " + skill.RangeType);
					return;
				}
			} else {
				Debug.LogError ("AoE skill only support 3 types : WayPoints, ShotBullet and ShowImmediately(default)!");
				return;
			}

			if (fx == null) {
				print ("Instantiate AoE skill[ " + skill.SkillName + "] effect failed, so just make target got hit immediately.");
			} else {
				fx.transform.parent = transform.parent;
			}
		}

		// Every found target gets the record, but is hit here only if no effect exists or the
		// effect is ShowImmediately with a RangeType other than 5; e.g. a ShotBullet skill with an
		// effect leaves its targets unhit here.
		for (int i = 0; i < n && _fight != null; ++ i) {
			target = _fight.FindUnit (CurrentAttackData.Result [i].Pos, CurrentAttackData.GetDirection (i));
			if (target != null) {
				target.CurrentAttackData = CurrentAttackData;
				if (fx == null || (skill.Projectile == EProjectileType.ShowImmediately && skill.RangeType != 5))
					target.OnSkillHit ();
			}
		}
	}

	/// <summary>
	/// Near attacks strike one unit: the first result for one or two entries, the second for three,
	/// and none with an error logged for more; each of these paths sets _nextTarget to -1 so the
	/// next call returns null.
	/// </summary>
	public FightUnit FindNearAttackTarget() {
		if (_nextTarget == -1)
			return null;
		int n = CurrentAttackData.Result.Count;
		if (n == 0) 
			return null;
		if (n == 1 || n == 2) {
			_nextTarget = -1;
			return _fight.FindUnit (CurrentAttackData.Result [0].Pos, CurrentAttackData.GetDirection (0));
		} else if (n == 3) {
			_nextTarget = -1;
			return _fight.FindUnit (CurrentAttackData.Result [1].Pos, CurrentAttackData.GetDirection (1));
		} else {
			_nextTarget = -1;
			Debug.LogError("Skill " + CurrentAttackData.Skill.SkillName + " config error: can not near attack 3+ targets!");
			return null;
		}
	}

	public Vector3 CalculateAttackPos(GameObject anchor) {
		if (anchor == null)
			return Vector3.zero;

		// The stop point is shifted from the target anchor by CARD_COLLISION_RADIUS back toward
		// the attacker's side and raised by 1; e.g. an anchor at x 20 gives x 14 for an aggression
		// unit.
		bool isAggression = false;
		Vector3 dest = _fight.FindPosByAnchor (anchor, ref isAggression);
		dest.x += (m_isAggression ? -1 : 1) * CARD_COLLISION_RADIUS;
		dest.y += 1.0f; // bias

		return dest;
	}

	public Vector3 CalculateAoEAttackPos() {
		// Vector3.zero means no AoE position and is returned for None, an empty result, or a
		// target type with no anchor.
		ESkillTargets type = CurrentAttackData.TellAttackType ();
		if (type == ESkillTargets.None)
			return Vector3.zero;

		Vector3 dest = _fight.Center;
		// Whole-enemy attacks are centered 15 units from the fight center toward the opposing
		// side.
		if (type == ESkillTargets.Enimies) {
			dest.x += m_isAggression ? 15.0f : -15.0f;
			return dest;
		}

		int n = CurrentAttackData.Result.Count;
		if (n == 0)
			return Vector3.zero;
		GameObject anchor = null;
		// Row0 and Row1 map to anchors 1 and 4, and columns 0 to 2 map to anchors 0 to 2 of the
		// opposing side; the result then gets the same offset as CalculateAttackPos.
		if (type == ESkillTargets.Row0) 
			anchor = _fight.FindAnchor (1, !m_isAggression);
		else if (type == ESkillTargets.Row1)
			anchor = _fight.FindAnchor (4, !m_isAggression);
		else if (type == ESkillTargets.Column0)
			anchor = _fight.FindAnchor (0, !m_isAggression);
		else if (type == ESkillTargets.Column1)
			anchor = _fight.FindAnchor (1, !m_isAggression);
		else if (type == ESkillTargets.Column2)
			anchor = _fight.FindAnchor (2, !m_isAggression);

		if (anchor == null)
			return Vector3.zero;

		dest = anchor.transform.position;
		dest.x += (m_isAggression ? -1 : 1) * CARD_COLLISION_RADIUS;
		dest.y += 1.0f; // avoids depth issue

		return dest;
	}

	public void BeginMove(Vector3 dest) {
		CardSkill skill = CurrentAttackData.Skill;
		if (skill == null)
			return;

		Vector3 src = this.transform.position;
		float dist = Vector3.Distance(src, dest);
		// Long trips speed up: at or beyond standardDist (10, or the Fight's
		// SpeedRatioByUnitDistance) the ratio is 1 + dist/standardDist*0.85; e.g. dist 20 with 10
		// gives 2.7, while dist 9 keeps 1.
		float standardDist = 10;
		if (_fight != null)
			standardDist = _fight.SpeedRatioByUnitDistance;
		float distSpeedRatio = 1.0f;
		if (dist >= standardDist)
			distSpeedRatio += dist / standardDist * 0.85f;
		
		if (skill.Move == EMovementType.Normal) {
			_move = new UniformSpeedMoveHorizonal (src, dest, skill.convertedSpeed * distSpeedRatio);
			_render.EnableTrail(true);
		}else if (skill.Move == EMovementType.Parabola) {
			_move = new ArtilleryMoveVerticle (src, dest, skill.convertedSpeed * distSpeedRatio);
			_render.EnableTrail(true);
		}
		else if (skill.Move == EMovementType.SkyLanding) {
			_move = new UpSkyLand (src, dest, skill.convertedSpeed * distSpeedRatio, 0.7f, true);
			_render.EnableTrail(true);
		}
		else if (skill.Move == EMovementType.UnderGround) {
			_move = new UpSkyLand (src, dest, skill.convertedSpeed * distSpeedRatio, 0.7f, false);
			_render.EnableTrail(true);
		}
		else if (skill.Move == EMovementType.Teleport) {
			// Teleport ignores speed and lasts 0.4.
			_move = new TeleportFlashMove (src, dest, 0.4f);
			_render.PlayAnimation("Flash", false, false);
		}
		// Prepare starts the movement's clock, so it has to run before MoveStep.
		_move.Prepare ();
	}

	/// <summary>
	/// Meant to be called once per step: moves the unit to the movement's position and returns
	/// true, turning the trail off, once it has arrived or when no movement is active.
	/// </summary>
	public bool MoveStep() {
		if (_move == null)
			return true;
		transform.position = _move.Update ();
		if (_move.Arrived ()) {
			_render.EnableTrail(false);
			_move = null;
			return true;
		}

		// ShowOnDest holds during the first half of Duration, so this second Flash call fires on
		// the first step that has not arrived; ShowingUp keeps it to a single call.
		if (_move is TeleportFlashMove) {
			TeleportFlashMove teleport = _move as TeleportFlashMove;
			if(teleport.ShowOnDest && !teleport.ShowingUp) {
				teleport.ShowingUp = true;
				_render.PlayAnimation("Flash", false, true);
			}
		}

		return false;
	}
	#endregion

	#region HP
	public int GetHP() {
		return m_HP;
	}

	public bool IsDead() {
		// UpdateHealth clamps HP at 0, so exactly 0 means dead.
		return (m_HP == 0);
	}

	/// <summary>
	/// Applies CurrentAttackData to this unit: change is the signed HP change for its FightPos and
	/// correct is the remaining HP the record reports; a miss keeps change 0 and correct -1.
	/// </summary>
	public void UpdateHealth() {
		int change = 0;
		int correct = -1;		
		EHitAdditionalEffect extra = EHitAdditionalEffect.None;

		if (CurrentAttackData != null) {
			extra = CurrentAttackData.GetIncidentalEffect(FightPos);
			if (extra != EHitAdditionalEffect.Missed) {
				change = CurrentAttackData.GetDamage(FightPos);
				correct = CurrentAttackData.GetLeftHP(FightPos);

			}
			// A burst shows both the number and text, a miss shows text only, and a stun shows
			// only the stun effect.
			switch(extra)
			{
			case EHitAdditionalEffect.None:
				PlayScoreAnimation(change, extra);
				break;
			case EHitAdditionalEffect.Burst:
				PlayScoreAnimation(change, extra);
				PlayHitTextEffect(extra);
				break;
			case EHitAdditionalEffect.Missed:
				PlayHitTextEffect(extra);
				break;
			case EHitAdditionalEffect.Stunned:
				AddStunnedAnimation();
				break;
			}
			
			if (change != 0) {
				CardSkill skill = CurrentAttackData.Skill;
				if (skill != null) {
					skill.InitiateFxHit(transform, _camera);
				}
				// A shockwave marks a burst or a loss of more than half of MaxHP; e.g. with MaxHP
				// 1000, a change of -600 triggers it.
				if ( extra == EHitAdditionalEffect.Burst || (change < 0 && Mathf.Abs(change) > 0.5f * m_MaxHP) )
					_render.PlayShockwave();
			}
		}

		// The local result is clamped to 0..MaxHP, then replaced by the record's value when that
		// is positive and different; e.g. HP 500, change -300, correct 250 ends at 250. A correct
		// of 0 never overrides, so death comes from the clamp.
		m_HP += change;
		m_HP = Mathf.Clamp(m_HP, 0, m_MaxHP);

		if (m_HP != correct && correct > 0) {
			PrintHP(correct);
			m_HP = correct;
		}
			
		if (m_HpBar) {
			// E.g. HP 250 of MaxHP 1000 gives 0.25.
			m_HpBar.Percentage = (float) m_HP / m_MaxHP;
		}
	}

	public void ShowHP(bool flag) {
		if (m_HpBar != null)
			m_HpBar.gameObject.SetActive(flag);
	}
	#endregion

	public void ResetPos() {
		_render.ResetPos();
	}

	/// <summary>
	/// Puts this unit into Hit; for AoE ShotBullet skills of RangeType 3 or 4 it also puts every
	/// other unit in the result into Hit, since CastAoE does not hit them itself when the bullet
	/// effect exists.
	/// </summary>
	private void OnSkillHit() {
		CardFightFSM fsm = GetComponent<CardFightFSM>();
		if (fsm != null)
			fsm.CurrentState = EFightingState.Hit;
		
		CardSkill skill = CurrentAttackData.Skill;
		if (skill != null && skill.Projectile == EProjectileType.ShotBullet &&
		    skill.AoE &&
		    (skill.RangeType == 3 || skill.RangeType == 4)){
			FightUnit target = null;
			for (int i = 0; i < CurrentAttackData.Result.Count; ++ i) {
				if (FightPos == CurrentAttackData.Result[i].Pos) 
					continue;

				if (_fight != null) {
					target = _fight.FindUnit (CurrentAttackData.Result [i].Pos, CurrentAttackData.GetDirection (i));
					if (target != null) {
						fsm = target.GetComponent<CardFightFSM>();
						if (fsm != null){
							print("OnSkillHit notified - " + FightPos);
							fsm.CurrentState = EFightingState.Hit;
						}
					}
				}
			}
		}
	}

	private void AddStunnedAnimation() {
		// The stun effect is spawned under this unit's parent, which the Anchor setter makes the
		// anchor, so the anchor's children are checked to avoid spawning a second one.
		if (m_Anchor != null) {
			Transform effect = m_Anchor.transform.FindChild("StunnedEffect");
			if (effect != null)
				return;
		}

		if (_pfbStunned == null) {
			// The prefab is loaded once and cached.
			_pfbStunned = Resources.Load("Effects/Misc/Stun", typeof(GameObject)) as GameObject;
		}
		// A lifetime of 9999 keeps it around until RemoveStunnedAnimation destroys it.
		SpawnObjectAtCenter(_pfbStunned, "StunnedEffect", 9999);
	}

	private void RemoveStunnedAnimation() {
		if (m_Anchor != null) {		
			Transform child = null;
			// Only the first child named StunnedEffect is destroyed.
			for (int i = m_Anchor.transform.childCount, j = 0; j < i; ++ j) {
				child = m_Anchor.transform.GetChild(j);
				if (child.name == "StunnedEffect") {
					Spawner.Destroy (child.gameObject);
					break;
				}
			}
		}
	}

	private void PlayScoreAnimation(int damage, EHitAdditionalEffect op) {
		if (_fight == null || damage == 0)
			return;
		
		float bias = 1.2f;
		// The popup sits 1.2 above the unit in local space and further toward local -z when the
		// unit is left of the camera.
		float dir = transform.position.x < _camera.transform.position.x ?  -1.5f : -1.0f;
		Vector3 up = transform.TransformPoint(0, bias, dir);
		GameObject obj = Spawner.Spawn(_fight.PrefabScore, up, Quaternion.identity);
		if (obj != null) {
			FightScoreObject score = obj.GetComponent<FightScoreObject>();
			if (score != null)
				score.ShowScore(damage, op);
			else Debug.LogError("Score Object not initialized!");
		}
	}

	private void PlayHitTextEffect(EHitAdditionalEffect op) {
		float bias = 2.0f;
		float dir = transform.position.x < _camera.transform.position.x ?  -1.0f : 1.0f;
		// The text effect follows the unit as its child; dir only tells ShowEffect whether the
		// unit is left of the camera.
		Vector3 up = transform.TransformPoint(0, bias, 0);
		GameObject obj = Spawner.Spawn(_fight.PrefabScoreEffect, up, Quaternion.identity);
		if (obj != null) {
			obj.transform.parent = transform; // dir: Follow Me!
			FightScoreEffect effect = obj.GetComponent<FightScoreEffect>();
			if (effect != null)
				effect.ShowEffect(op, dir < 0);
		}
	}

	private GameObject SpawnObjectAtCenter(GameObject pfb, System.String name, float life) {
		if (pfb == null)
			return null;
		
		// A parent is needed: the object is placed 2 below the unit's center in local space, takes
		// the parent's rotation and becomes the parent's child, a sibling of this unit rather than
		// something that moves with it.
		Transform parent = transform.parent;
		
		Vector3 center = new Vector3(0, -2, 0);
		GameObject obj = Spawner.Spawn(pfb, transform.TransformPoint(center), parent.rotation);
		if (obj == null)
			return null;
		
		obj.transform.parent = parent;
		obj.name = name;
		
		// An existing LifeTimer is reused and reset with the given life and a HitTime of 0.
		LifeTimer timer = obj.GetComponent<LifeTimer>();
		if (timer == null) {
			timer = obj.AddComponent<LifeTimer>();
		}
		timer.LifeTime = life;
		timer.HitTime = 0.0f;

		return obj;
	}

	public GameObject Anchor {
		get {
			return m_Anchor;
		}
		// Setting an anchor reparents the unit under it; the same anchor is a no-op and null keeps
		// the current parent.
		set {
			if (m_Anchor == value)
				return;
			m_Anchor = value;
			if (m_Anchor != null) {
				transform.parent = m_Anchor.transform;
			}
		}
	}

	public short FightPos {
		get
		{
			// Returns 0 when no card controller is bound, otherwise the card's FightPos property.
			if (m_pCtrlerCardBaseInfo == null)
				return 0;
			
			return m_pCtrlerCardBaseInfo.getProperty().getShort("FightPos");
		}
		private set
		{
		}
	}
	
	public bool IsAggressionCard
	{
		get
		{
			return m_isAggression;
		}
		set
		{
			m_isAggression = value;
		}
	}
	
	public EvdeRo.IEntity Card
	{
		get
		{
			return m_pCardEntity;
		}
	}
}
