/*
 * Shows a short burst or dodge sprite animation and removes itself through Spawner 0.8s after
 * ShowEffect is called.
 */
using UnityEngine;

public class FightScoreEffect : MonoBehaviour
{
    private NGUIQuadObject _effect;
    private Animation _anim;

    void Awake()
    {
        _effect = GetComponentInChildren<NGUIQuadObject>();
        if (_effect != null)
        {
            _anim = _effect.GetComponent<Animation>();
        }
    }

    public void SetSpriteSheet(UIAtlas ut)
    {
        if (ut != null && _effect != null)
        {
            _effect.SpriteSheet = ut; 
        }
    }

    public void ShowEffect(EHitAdditionalEffect op, bool dir)
    {
        if (_effect != null)
        {
            // Any effect other than Burst shows the dodge sprite, and dir picks between the "Miss"
            // and "MissOpposite" clips.
            _effect.SpriteName = op == EHitAdditionalEffect.Burst ? "burst" : "dodge";
            _effect.Initialize();
        }
        if (_anim != null)
        {
            _anim.Play(op == EHitAdditionalEffect.Burst ? "Burst" : dir ? "Miss" : "MissOpposite", PlayMode.StopAll);
        }
        // Invoke runs the private Dispose by name after the delay.
        Invoke("Dispose", 0.8f);
    }

    private void Dispose()
    {
        if (_anim != null)
        {
            _anim.Stop();
        }
        Spawner.Destroy(gameObject);
    }
}
