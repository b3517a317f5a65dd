/*
 * Shows a floating signed score as sprite digits, such as a heal or a damage number. ShowScore
 * picks the sign and digit sprites by sign and hit effect, lays them out left to right, plays a
 * heal or lose clip and starts a lifetime timer. Update then removes the object 0.75 seconds
 * later. SetSpriteSheet should run before ShowScore so the sprites resolve against the given
 * atlas.
 */
using UnityEngine;

/// <summary>
/// 动画结算分数
/// </summary>
public class FightScoreObject : MonoBehaviour
{        
    public NGUIQuadObject Sign;
    public NGUIQuadObject[] Numbers;

    /// <summary>
    /// Found in children, so the clip can sit on a child object; all uses check it for null.
    /// </summary>
    private Animation _anim;
    /// <summary>
    /// Seconds since ShowScore; -1 means not started, so Update neither counts nor destroys.
    /// </summary>
    private float _lifeTime;
    private void Awake()
    {        
        this._anim = GetComponentInChildren<Animation>();
        this._lifeTime = -1f;
    }
    // Update is called once per frame
    void Update()
    {
        if (this._lifeTime >= 0f)
        {
            this._lifeTime += Time.deltaTime;
        }
        // With _lifeTime reset to -1 by Destroy, this fires once per ShowScore.
        if (this._lifeTime > 0.75f)
        {
            this.Destroy();
        }
    }

    public void SetSpriteSheet(UIAtlas ut)
    {
        if (ut != null)
        {
            this.Sign.SpriteSheet = ut;
            for (int i = 0; i < this.Numbers.Length; ++i)
            {
                this.Numbers[i].SpriteSheet = ut;
            }
        }
    }
    
    public void ShowScore(int score, EHitAdditionalEffect op)
    {
        bool showPositive = true;
        // Only the magnitude is drawn; the sign survives in showPositive and picks the sprite set.
        if (score < 0)
        {
            showPositive = false;
            score = Mathf.Abs(score);
        }
        else if (score == 0)
        {
            this.Destroy();
            return;
        }
        if (score >= 99999)
        {
            score = 99999;
        }
        // Digit count. Exact powers of ten are set by hand so a Log10 rounding error cannot
        // miscount them; for 345, Log10 is about 2.54, so floor 2 plus 1 gives 3 digits.
        int num = 1;
        if (score == 100)
        {
            num = 3;
        }
        else if (score == 1000)
        {
            num = 4;
        }
        else if (score == 10000)
        {   
            num = 5;
        }
        else
        {
            num = Mathf.FloorToInt(Mathf.Log10(score)) + 1;
        }
        
        this.Sign.gameObject.SetActive(true);
        this.Sign.SpriteName = showPositive ? "plus" : (op == EHitAdditionalEffect.Burst ? "minor_red" : "minor");
        this.Sign.Initialize();
        // Layout on a 0.8 unit grid: sign at -2.4, digit i at (i+1)*0.8-2.4, so digits 0, 1, 2
        // land at -1.6, -0.8, 0.
        float signShift = 0.8f * 3f;
        Vector3 pos = new Vector3(0f, 0f, 0f);
        pos.x = -signShift;
        this.Sign.transform.localPosition = pos;

        string value = score.ToString();
        for (int i = 0; i < this.Numbers.Length; ++i)
        {
            if (i < num)
            {
                // Prefix matches the sign: "jx_" for positive, "bj_" for Burst losses, "js_" for
                // other losses, followed by the digit character.
                string name = showPositive ? "jx_" : (op == EHitAdditionalEffect.Burst ? "bj_" : "js_");
                name += value[i];
                this.Numbers[i].gameObject.SetActive(true);
                this.Numbers[i].SpriteName = name;
                this.Numbers[i].Initialize();
            }
            else
            {
                this.Numbers[i].SpriteName = null;
                this.Numbers[i].Initialize();
                this.Numbers[i].gameObject.SetActive(false);
            }
            pos.x = (i + 1) * 0.8f - signShift;
            this.Numbers[i].transform.localPosition = pos;
        }
        
        if (this._anim != null)
        {
            string clipName = showPositive ?  "Healing" :  "LoseHP";
            // Rewinding and sampling at time 0 before Play restarts the clip from its first frame
            // even if it was already playing.
            this._anim[clipName].time = 0.0f;
            this._anim[clipName].enabled = true;
            this._anim[clipName].speed = 1.0f;
            this._anim.Sample();
            this._anim.Play(clipName);
        }
        
        // Starts the 0.75 second countdown checked in Update.
        this._lifeTime = 0f;
    }

    void Destroy()
    {
        if (this._anim != null)
        {
            this._anim.Stop();
        }
        Spawner.Destroy(this.gameObject);
        this._lifeTime = -1f;
    }
}
