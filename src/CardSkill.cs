/*
 * Holds the data for one card skill and spawns its effects. The constructor sets defaults, and
 * LoadFromConfig overwrites them from the manual skill library entry named by the skill. The spawn
 * methods read those fields (Emitter, FxAttack, FxHit, Projectile, Duration) to load prefabs from
 * Resources and attach timers or movers, so they should run after loading. Duration is shared
 * state: InitiateEmitter can change it for laser skills, and the LifeTimers created afterwards use
 * that new value.
 */
using System;
using UnityEngine;
using EvdeRo;


/// <summary>
/// Cards' skill basic class.
/// </summary>
public class CardSkill
{
	/// <summary>
	/// Should update according to real gravity acceleration in game.
	/// </summary>
	public static float GAcc = -2000.0f;
	public string SkillName;
	public ESkillRange Range;
	public bool far
	{
		get
		{
			// Only srNormalFar counts as far; every other range value is treated as near.
			return Range == ESkillRange.srNormalFar;
		}
		private set {}
	}
	public int RangeType;
	public EMovementType Move;
	public EProjectileType Projectile;
	public ESpeedType Speed;
	public float convertedSpeed
	{
		get
		{
			// Speed values above 3 are clamped to the last table entry, so a Speed of 5 gives 100.
			if((int)Speed > 3)
				return SpeedOnBattleField[3];
			
			return SpeedOnBattleField[(int)Speed];
		}
		private set {}
	}
	public string Emitter;
	/// <summary>
	/// Indexed by the integer value of Speed, from 0 to 3.
	/// </summary>
	private static float[] SpeedOnBattleField = new float[]
	{
		60.0f,	//慢速
		70.0f,	//半速
		80.0f,	//常速
		100.0f	//高速
	};
	//Animation name on cards anim file
	public string ActAttack;
	public string FxAttack;
	public Vector3 FxAttackPos;
	public bool OptFxAttackDir;
	public string ActHit;
	public string FxHit;
	public Vector3 FxHitPos;
	public bool OptFxHitDir;
	public float Duration;
	public bool AoE;
	/// <summary>
	/// Set only by a LoadFromConfig call that finds a config entry; the public setter of valid does
	/// nothing.
	/// </summary>
	private bool _valid;
	public bool valid
	{
		get
		{return _valid;}
		private set {}
	}
	public string Audio;
	
	private AudioClip m_SkillAudio;
	
	/// <summary>
	/// Skill's fields are with default value at first.
	/// </summary>
	public CardSkill ()
	{
		SkillName = null;
		Range = ESkillRange.srNormalNear;
		RangeType = -1;
		Move = EMovementType.Horizonal;
		Projectile = EProjectileType.ShowImmediately;
		Speed = ESpeedType.Fast;
		Emitter = string.Empty;
		ActAttack = "Attack";
		FxAttack = null;
		FxAttackPos = Vector3.zero;
		OptFxAttackDir = false;
		ActHit = "Hit";
		FxHit = null;
		FxHitPos = Vector3.zero;
		OptFxHitDir = false;
		Duration = 0.0f;
		AoE = false;
		_valid = false;
	}
	/// <summary>
	/// Read XML config to suffix proper skill data.
	/// </summary>
	public bool LoadFromConfig(string name)
	{
		// SkillName is stored before the empty check, so a failed load still records the requested
		// name.
		SkillName = name;
		if(string.IsNullOrEmpty(name))
			return false;
		
		//Access fight skill configuration, if not found, return strongly
		ISkillConfigManager skm = EvdeRoCore.getCore().getSkillConfigManager();
		if(skm != null)
		{
			IStrKeyValueContainer skc = skm.getManualSkillLibrary().findStrContainer(name);
			if(skc != null)
			{
				Range = (skc.getBool("IsFarAttack") == true) ? ESkillRange.srNormalFar : ESkillRange.srNormalNear;
				int ret = skc.getUShort("Range");
				
				// Config ranges of 0 and 1 both become 0, while larger values are kept; for
				// example, 3 stays 3.
				if(ret > 1)
					RangeType = ret;
				else
					RangeType = 0;
				
				ret = skc.getInt("Move");
				
				// The single "Move" value fills either Move (below 10) or Projectile (10 and up),
				// and the other field keeps its earlier value. For example, 12 sets Projectile to
				// (EProjectileType)12 and leaves Move unchanged.
				if(ret < 10)
				{
					//calculateAttackPos method here takes the y-coordinate change into account, so these cases
					//should be categorized into Horizonal type.
					if(ret == (int)EMovementType.Inclined ||
					   ret == (int)EMovementType.ExtraInclined ||
					   ret == (int)EMovementType.VeryInclined)
						ret = (int)EMovementType.Horizonal;
					
					Move = (EMovementType)ret;
				}
				else
				{
					Projectile = (EProjectileType)ret;
				}
				
				Speed = (ESpeedType)skc.getInt("Speed");
				Emitter = skc.getString("Emitter");
				ActAttack = skc.getString("ActAttack");
				
				FxAttack = skc.getString("FxAttack");
				FxAttackPos = Utils.ConvertToVector3(skc.getVector3("FxAttackPos"));
				OptFxAttackDir = skc.getBool("OptFxAttackDir");
				
				ActHit = skc.getString("ActHit");
				FxHit = skc.getString("FxHit");
				FxHitPos = Utils.ConvertToVector3(skc.getVector3("FxHitPos"));
				OptFxHitDir = skc.getBool("OptFxHitDir");
				
				Duration = skc.getFloat("Duration");
				
				// Durations of 0.1 s or less become 1 s; for example, a configured 0.05 is stored
				// as 1.0.
				if(Duration <= 0.1f)
					Duration = 1.0f;
				
				AoE = skc.getBool("AoE");
				
				Audio = skc.getString("Audio");
				
				_valid = true;
				
				// AoE skills that have no emitter name reuse the attack effect name as the emitter
				// prefab.
				if(AoE && string.IsNullOrEmpty(Emitter))
					Emitter = FxAttack;
				
				return true;
			}
			else
			{//error handle for using default skill installed
				// When no config entry is found, only empty action names are filled in: near
				// skills get "Attack" and far skills get "Throw". The method still returns false,
				// and valid stays false.
				if(string.IsNullOrEmpty(ActAttack))
				{
					if(Range == ESkillRange.srNormalNear)
						ActAttack = "Attack";
					else
						ActAttack = "Throw";
				}
				
				if(string.IsNullOrEmpty(ActHit))
					ActHit = "Hit";				
			}
		}
		
		return false;
	}
	/// <summary>
	/// Instantiate an emitter prefab which can spawn sub projectile and has been customizing Effect attached.
	/// </summary>
	public GameObject InitiateEmitter(Transform target, Transform camera, Vector3 pos, Quaternion q)
	{
		// A null target is accepted only for AoE skills.
		if(target == null && !AoE)
		{
			Debug.Log("Can not initiate an emitter object without specifying a target!");
			return null;
		}
		
		if(string.IsNullOrEmpty(Emitter))
		{
			Debug.Log("Can not initiate an emitter object with unknown name!");
			return null;
		}
		
		GameObject emitter = (GameObject)Resources.Load("Effects/Emitter/" + Emitter, 
			typeof(GameObject));
		if(emitter == null)
		{
			Debug.Log("Failed to instantiate an emitter - " + Emitter);
			return null;
		}
		
		GameObject result = Spawner.Spawn(emitter, pos, q);
		// The spawned emitter is put on layer 0, whatever layer the prefab had.
		result.layer = 0;
		
		if(Projectile == EProjectileType.ArtilleryShell || Projectile == EProjectileType.ShotBullet)
		{
			SkillEmitter se = result.GetComponent<SkillEmitter>();
			if(se == null)
				se = result.AddComponent(typeof(SkillEmitter)) as SkillEmitter;
			
			se.Target = target;
			se.Type = Projectile;
			se.Speed = convertedSpeed;
			se.TargetCamera = camera;
		}
		else if(Projectile == EProjectileType.ContinuousLaser)
		{
			SkillLaser sl = result.GetComponent<SkillLaser>();
			if(sl == null)
				sl = result.AddComponent(typeof(SkillLaser)) as SkillLaser;
			
			sl.DstObjectTransform = target;
			sl.Speed = convertedSpeed;
			
			// This overwrites the skill's own Duration with 0.8 s. Every later effect spawned from
			// this skill also uses that value for its LifeTimer lifetime.
			Duration = 0.8f;
			sl.Duration = Duration;
		}
		else if(Projectile == EProjectileType.ShowImmediately)
		{//AoE casting
			SkillEmitter se = result.GetComponent<SkillEmitter>();
			if(se == null)
				se = result.AddComponent(typeof(SkillEmitter)) as SkillEmitter;
			
			se.Target = target;
			se.Type = Projectile;
			se.TargetCamera = camera;
			

			
			LifeTimer lt = result.GetComponent<LifeTimer>();
			if(lt == null)
				lt = result.AddComponent<LifeTimer>();
			
			// Effects that show immediately are removed by their LifeTimer after Duration seconds.
			lt.LifeTime = Duration;
		}
		else if(Projectile == EProjectileType.WayPoints)
		{
			// WayPoints effects are not built here and the method returns null;
			// InitiateWayPointsFx is the route for them.
			Debug.LogError("Use IniateWayPointsFx to create this type of game object.");
			result = null;
		}
		
		return result;
	}
	/// <summary>
	/// Instantiate an attack fx with specific direction when it has.
	/// </summary>
	public GameObject InitiateFxAttack(Transform t, Transform camera)
	{
		if(string.IsNullOrEmpty(FxAttack))
			return null;

		if(t == null || camera == null)
			return null;

		//Check dir
		Vector3 toTarget = t.position - camera.position;
		// The sign of the cross product of toTarget and camera.forward, dotted with camera.up,
		// tells which side of the camera's view the target is on. A positive result selects the "
		// Right" prefab variant.
		bool righe = 
			(Vector3.Dot(Vector3.Cross(toTarget, camera.forward), camera.up) > 0.0f) ? 
				true : false;
		
		string fx = "Effects/Attack/" + FxAttack;
		if(OptFxAttackDir)
			fx += ((righe) ? " Right" : " Left");
		
		GameObject res = (GameObject)Resources.Load(fx, typeof(GameObject));
		if(res == null)
		{
			Debug.Log("Failed to create FxAttack: " + FxAttack);
			return null;
		}
		
		//Affect position
		Transform p = t.parent;
		
		// The offset is added in the parent's local space and then converted to world space.
		Vector3 pos = t.localPosition + FxAttackPos;		
		pos = p.TransformPoint(pos);
		
		//Make sure nearer than target card
		pos = Vector3.MoveTowards(pos, camera.position, 0.1f);
		
		// The effect faces the parent's -forward on the right side and +forward otherwise.
		Vector3 forward = p.TransformDirection
			(((righe) ? -1 : 1) * Vector3.forward);
		Quaternion q = Quaternion.LookRotation(forward);
		
		GameObject inst = Spawner.Spawn(res, pos, q);
		
		if(inst != null)
		{
			inst.transform.parent = p;//In fight root
			
			// A LifeTimer is added only when the prefab lacks one; a timer that the prefab already
			// has keeps its own settings.
			LifeTimer lt = inst.GetComponent<LifeTimer>();
			if(lt == null)
			{
				lt = inst.AddComponent<LifeTimer>();
				lt.LifeTime = Duration;
				lt.HitTime = 0.2f;
			}
			
		}
		
		return inst;
	}
	/// <summary>
	/// Instantiate a hit fx with specific direction when it has.
	/// </summary>
	public GameObject InitiateFxHit(Transform t, Transform camera)
	{
		if(string.IsNullOrEmpty(FxHit))
			return null;

		if(t == null || camera == null)
			return null;

		//Check dir
		Vector3 toTarget = t.position - camera.position;
		bool righe = 
			(Vector3.Dot(Vector3.Cross(toTarget, camera.forward), camera.up) > 0.0f) ? 
				true : false;
		
		string fx = "Effects/Hit/" + FxHit;
		// Hit effects use the opposite suffix mapping to attack effects: a positive side test
		// selects " Left".
		if(OptFxHitDir)
			fx += ((righe) ? " Left" : " Right");
		
		GameObject res = (GameObject)Resources.Load(fx, typeof(GameObject));
		if(res == null)
		{
			Debug.Log("Failed to create FxHit: " + FxHit);
			return null;
		}
		
		//Affect position
		Transform p = t.parent;
		
		Vector3 pos = t.localPosition + FxHitPos;
		pos = p.TransformPoint(pos);
		
		//Make sure nearer than target card
		pos = Vector3.MoveTowards(pos, camera.position, 0.5f);
			
		// The facing is also reversed compared with attack effects, after the hit effect has been
		// pulled 0.5 units toward the camera.
		Vector3 forward = p.TransformDirection
			(((righe) ? 1 : -1) * Vector3.forward);
		Quaternion q = Quaternion.LookRotation(forward);
		
		GameObject inst = Spawner.Spawn(res, pos, q);
	
		if(inst != null)
		{
			inst.transform.parent = t.parent;//In fight root
			
			LifeTimer lt = inst.GetComponent<LifeTimer>();
			
			if(lt == null)
			{
				lt = inst.AddComponent<LifeTimer>();
				lt.HitTime = 0.3f;				
				lt.LifeTime = Duration;
			}
		}
		
		return inst;
	}
	/// <summary>
	/// The only place to spawn the WayPoints mover.
	/// </summary>
	public GameObject InitiateWayPointsFx(Transform[] anchors, Vector3 pos)
	{
		if(string.IsNullOrEmpty(Emitter))
		{
			Debug.Log("Can not initiate an emitter object with unknown name!");
			return null;
		}
		
		GameObject emitter = (GameObject)Resources.Load("Effects/Emitter/" + Emitter, 
			typeof(GameObject));
		if(emitter == null)
		{
			Debug.Log("Failed to instantiate an emitter - " + Emitter);
			return null;
		}
		
		GameObject result = Spawner.Spawn(emitter, pos, Quaternion.identity);
		result.layer = 0;
		
		// The emitter prefab gets a SkillMover, which is given the anchor transforms.
		SkillMover sm = result.GetComponent<SkillMover>();
		if(sm == null)
			sm = result.AddComponent(typeof(SkillMover)) as SkillMover;
		
		sm.Anchors = anchors;
		
		return result;
	}
	/// <summary>
	/// Initate the skill sound.
	/// </summary>
	public void InitateSound()
	{
		// The clip is cached after the first successful load. A failed load leaves it null, so the
		// next call tries to load it again.
		if(m_SkillAudio == null)
		{
			if(string.IsNullOrEmpty(Audio))
			{
				Debug.Log("Can not initiate a skill audio with unknown name!");
				return;
			}
			
			m_SkillAudio = Resources.Load
				("SkillAudio/" + Audio, typeof(AudioClip)) as AudioClip;
			if(m_SkillAudio == null)
			{
				Debug.Log("Can not load a skill audio : " + Audio);
				return ;
			}
		}
		NGUITools.PlaySound(m_SkillAudio);
	}
	/// <summary>
	/// SkillName's DisplayName property for friendly UI text.
	/// </summary>
	public string DisplayName
	{
		get
		{
			// Returns null until a load succeeds. Otherwise it looks up the config entry again on
			// every read.
			if(!_valid)
				return null;
			
			ISkillConfigManager skm = EvdeRoCore.getCore().getSkillConfigManager();
			if(skm != null)
			{
				IStrKeyValueContainer skc = skm.getManualSkillLibrary().findStrContainer(SkillName);
				if(skc != null)
					return skc.getString("Name");
			}
			
			return null;
		}
	}
}
