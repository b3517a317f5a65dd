/*
 * Drives one skill effect object. On the first Update after each enable it sets up by Type:
 * ShowImmediately snaps to the target and gives LifeTimer a hit callback, while ShotBullet and
 * ArtilleryShell build a movement path toward the target. Setup then restarts the first child's
 * particle system. Update moves a projectile each frame and calls OnHitTarget when it arrives.
 * OnHitTarget sends "OnSkillHit" to the targets and, for projectiles, schedules Dispose, which
 * stops the particles and returns the object through Spawner.
 */
using UnityEngine;

public class SkillEmitter : MonoBehaviour
{
    public EProjectileType Type;
    public Transform Target;
    public GameObject[] AoETargets;
    public float Speed;
    public Transform TargetCamera;

    BaseMovement _move;
    /// <summary>
    /// Reset in OnEnable and set on the first Update, so a reused object sets up again with
    /// whatever Target, Type and Speed were assigned after it was enabled.
    /// </summary>
    bool _initialized;
    void OnEnable()
    {
        _initialized = false;
    }

    void Initialize()
    {
        if (_initialized)
        {
            return;
        }
        _initialized = true;

        Vector3 startPos = transform.position;
        Vector3 targetPos = new Vector3();
        if (Type == EProjectileType.ShowImmediately)
        {
            if (Target != null)
            {
                targetPos = Target.position;
                if (TargetCamera != null)
                {
                    // Pulls the point at most 5 units toward the camera. A target 20 units from
                    // the camera ends 15 units away; one closer than 5 lands on the camera
                    // position.
                    targetPos = Vector3.MoveTowards(targetPos, TargetCamera.position, 5);
                }
                transform.position = targetPos;
            }

            LifeTimer life = gameObject.GetComponent<LifeTimer>();
            if (life != null)
            {
                life.CallbackHit = new LifeTimer.OnTimeOut(OnHitTarget);
                if (AoETargets != null && AoETargets.Length > 0)
                {
                    life.HitInterval = 0.2f;
                }
            }
        }
        else
        {
            // If Target is null, targetPos stays at the zero vector, possibly moved toward the
            // camera.
            if (Target != null)
            {
                targetPos = Target.position;
            }
            if (TargetCamera != null)
            {
                targetPos = Vector3.MoveTowards(targetPos, TargetCamera.position, 5);
            }

            if (Type == EProjectileType.ShotBullet)
            {
                _move = new UniformSpeedMoveHorizonal(startPos, targetPos, Speed);
                _move.Prepare();
            }
            else if (Type == EProjectileType.ArtilleryShell)
            {
                _move = new ArtilleryMoveVerticle(startPos, targetPos, Speed);
                _move.Prepare();
                print("ArtilleryShell dest = " + targetPos);
            }
        }

        // The particle system is cleared, stopped, rewound to time 0 and played, so a reused
        // effect starts from the beginning.
        if (gameObject.transform.childCount > 0)
        {
            Transform eff = gameObject.transform.GetChild(0);
            if (eff != null)
            {
                ParticleSystem ps = eff.GetComponent<ParticleSystem>();
                if (ps != null)
                {
                    ps.Clear();
                    ps.Stop();
                    ps.time = 0;
                    ps.Play();
                }
            }
        }
    }

    void Update()
    {
        Initialize();

        // _move is nulled after arrival, so OnHitTarget fires once per flight.
        if (Type == EProjectileType.ArtilleryShell || Type == EProjectileType.ShotBullet)
        {
            if (_move != null)
            {
                transform.position = _move.Update();
                if (_move.Arrived())
                {
                    OnHitTarget();
                    _move = null;
                }
            }
        }
    }

    /// <summary>
    /// For ShowImmediately, each call notifies Target and the first AoE target still in the list,
    /// then nulls that entry, so repeated LifeTimer calls walk the list one per call; it returns
    /// false. Projectiles return true after scheduling Dispose.
    /// </summary>
    bool OnHitTarget()
    {
        if (Target != null)
        {
            Target.SendMessage("OnSkillHit", SendMessageOptions.DontRequireReceiver);
        }

        if (Type == EProjectileType.ShowImmediately)
        {
            for (int i = 0; AoETargets != null && i < AoETargets.Length; i++)
            {
                if (AoETargets[i] != null)
                {
                    AoETargets[i].SendMessage("OnSkillHit", SendMessageOptions.DontRequireReceiver);
                    AoETargets[i] = null;
                    break;
                }
            }
        }
        else
        {
            // Invoke names the method as a string, so renaming Dispose breaks it silently; it runs
            // 0.2 seconds later.
            Invoke("Dispose", 0.2f);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Detaches the LifeTimer callback so a reused object does not call back into this setup, stops
    /// every child particle system and returns the object through Spawner.Destroy.
    /// </summary>
    void Dispose()
    {
        LifeTimer life = gameObject.GetComponent<LifeTimer>();
        if (life != null)
        {
            life.CallbackHit = null;
        }

        ParticleSystem[] systemChildren = gameObject.GetComponentsInChildren<ParticleSystem>();
        if (systemChildren != null)
        {
            for (int i = 0; i < systemChildren.Length; i++)
            {
                if (systemChildren[i] != null)
                {
                    systemChildren[i].Clear();
                    systemChildren[i].Stop();
                }
            }
        }

        Spawner.Destroy(gameObject);
    }
}
