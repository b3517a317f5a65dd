/*
 * Times an effect object from OnEnable and fires CallbackHit at HitTime, once or repeatedly every
 * HitInterval. Past LifeTime it clears child particles and passes the object, or its
 * "explosion"-tagged parent, to Spawner.Destroy. When the callback returns true, the rest of that
 * frame's Update is skipped, including the lifetime check. OnEnable resets the counters, so a
 * reused object is timed from the start again.
 */
using UnityEngine;

public class LifeTimer : MonoBehaviour
{
    public float LifeTime = 0.8f; // 监视的目标物体存活时间
    public float HitTime = 0.2f;
    [HideInInspector]
    public float HitInterval = 0.0f;
    [HideInInspector]
    public OnTimeOut CallbackHit = null; // 回调
    private float _time = 0.0f; // 当前物体存活时间
    private bool _bCallbackCalled = false; // 回调是否触发
    private int _hitTimes = 0; // 当前次数

    public delegate bool OnTimeOut();

    void OnEnable()
    {
        // LifeTime 为0, 强制自动获取动画总时间
        if (LifeTime <= 0.0f && animation != null && animation.isPlaying)
        {
            // This restarts the playing clip's state and adopts its length. The overwritten
            // LifeTime stays positive for later enables.
            AnimationState _animationState = animation[animation.clip.name];
			if(_animationState != null)
			{
				_animationState.time = 0.0f;
			}
            LifeTime = animation.clip.length;

        }

        // A HitTime or HitInterval not below LifeTime is reset to zero. A zero HitTime fires on
        // the first Update.
        if (HitTime >= LifeTime)
        {
            HitTime = 0.0f;
        }

        if (HitInterval >= LifeTime)
        {
            HitInterval = 0.0f;
        }

        _time = UnityEngine.Time.time;
        _bCallbackCalled = false;
        _hitTimes = 0;
    }

    void Update()
    {
        // A LifeTime that is not positive, with no animation to supply one, turns off both the
        // callback and destruction.
        if (LifeTime > 0.0f)
        {
            float _active = Time.time - _time;

            if (CallbackHit != null)
            {
                // A zero interval means a single hit.
                if (Mathf.Approximately(HitInterval, 0.0f))
                {
                    if (!_bCallbackCalled && _active >= HitTime)
                    {
                        _bCallbackCalled = true;
                        if (CallbackHit())
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // Example: with HitTime 0.2 and HitInterval 0.1, _hitTimes becomes 1 at 0.2,
                    // the first call comes at 0.3, and the next at 0.4.
                    if (_active >= HitTime && _hitTimes == 0)
                    {
                        _hitTimes = 1;
                    }

                    if (_active >= HitTime + HitInterval * _hitTimes)
                    {
                        _hitTimes++;
                        if (CallbackHit())
                        {
                            return;
                        }
                    }
                }
            }

            if (_active > LifeTime)
            {
                Destroy();
            }
        }
    }

    private void Destroy()
    {
        // particle
        ParticleEmitter[] particles = GetComponentsInChildren<ParticleEmitter>();
        // Both legacy emitters and ParticleSystems are cleared, so no particles are left behind
        // when the object is removed.
        foreach (ParticleEmitter particle in particles)
        {
            particle.ClearParticles();
        }

        ParticleSystem[] pses = GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem ps in pses)
        {
            ps.Stop();
            ps.Clear();
        }

        Transform transform_parent = transform.parent;
        if (transform_parent != null && transform_parent.gameObject.tag == "explosion")
        {
            // 如果父节点是爆炸节点，则删除父节点
            Spawner.Destroy(transform_parent.gameObject);
        }
        else
        {
            Spawner.Destroy(gameObject);
        }
    }
}
