/*
 * Runs the battle screen overlay. Awake hides optional panels and adjusts the round label on 16:10
 * screens. Start decides from the player level whether skipping is allowed and shows the skip
 * button after a 3 second delay. During the fight the caller plays round intros, updates the round
 * counter, shakes the camera and shows special skill banners. At the end, PlayFinishAnimation
 * spawns the win or lose prefab, lights earned stars in steps and uses timed Invoke calls to show
 * the glow effect and then the quit mask. The lose panel buttons load another level, and the skip
 * and close buttons stop the fight through _fight.
 */
using System;
using System.Collections;
using UnityEngine;
using EvdeRo;

public class FightUI : MonoBehaviour
{
    public GameObject RoundAnim1;   // 回合动画1
    public GameObject RoundAnim2;   // 回合动画2
    
    public UILabel LblRound;        // 回合数
    
    public UIButton SkipButton;
    public GameObject Mask;
    public GameObject LoseActionPanel;
    public GameObject PrefabWinAnimation;
    public GameObject PrefabLoseAnimation;
    public GameObject PrefabWinEffect;
    public GameObject PrefabLoseEffect;
    public GameObject SpecialSkillAnimation1;
    public GameObject SpecialSkillAnimation2;
    
    public UIPanel UIRoot;

    public AudioClip WinMusic;
    public AudioClip LoseMusic;
    public AudioClip StarMusic;
    public AudioClip RoundMusic;

    /// <summary>
    /// Hidden from the Inspector and set by other code; the skip and close handlers do nothing
    /// while it is null.
    /// </summary>
    [HideInInspector]
    public Fight _fight;
    
    /// <summary>
    /// Kept from PlayFinishAnimation so the later Invoke callbacks ShowLightEffect and ShowQuitMask
    /// pick the win or lose variant.
    /// </summary>
    private bool _win;
    /// <summary>
    /// True only when the player level is strictly above the SkipFightLevel config value.
    /// </summary>
    private bool _canSkip;

    void Awake()
    {
        if (this.Mask != null)
        {
            NGUITools.SetActive(this.Mask, false);
        }
        if(this.SpecialSkillAnimation1)
        {
            NGUITools.SetActive(this.SpecialSkillAnimation1, false);
        }
        if (this.SpecialSkillAnimation2)
        {
            NGUITools.SetActive(this.SpecialSkillAnimation2, false);
        }
        
        // On a 16:10 screen (width/height close to 1.6), the parent of the round label is moved to
        // y = 40.
        if (Mathf.Approximately((float)Screen.width / Screen.height, 1.6f))
        {
            if (this.LblRound != null)
            {
                Vector3 pos = this.LblRound.transform.parent.localPosition;
                this.LblRound.transform.parent.localPosition =
                    new Vector3(pos.x, 40f, pos.z);
            }
        }
        if (this.LoseActionPanel != null)
        {
            NGUITools.SetActive(this.LoseActionPanel, false);
        }
    }

    void Start()
    {
        CCtrlerPlayerBaseInfo baseInfo = EvdeRoCore.getMyPlayerBaseInfoCtrler();
        if(baseInfo != null && this.SkipButton != null)
        {
            bool flag = true;
            int skipLevel = EvdeRoCore.getCore().getMiscConfig().getInt("SkipFightLevel");
            // For example, with SkipFightLevel 10, level 11 may skip and level 10 may not.
            if (skipLevel < PlayerInfoHelpler.getMyPlayerLevel())
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            this._canSkip = flag;
            if (this.SkipButton != null)
            {
                // The button starts hidden and EnableSkip shows it 3 seconds later even when
                // skipping is not allowed; OnSkipClicked then answers with a hint instead.
                NGUITools.SetActive(this.SkipButton.gameObject, false);
                base.Invoke("EnableSkip", 3f);
            }
        }
    }

    /// <summary>
    /// 播放回合动画
    /// </summary>
    /// <param name="index">动画 0 或 1</param>
    /// <returns></returns>
    public float PlayRoundAnimation(int index)
    {
        // Any index other than 0 selects the second animation.
        GameObject prefab = index == 0 ? this.RoundAnim1 : this.RoundAnim2;
        // The sound plays only when the prefab has a clip with positive length; the returned
        // length lets the caller wait for the intro to finish.
        float delayTime = this.PlayPrefab(prefab);
        if (delayTime > 0f)
        {
            NGUITools.PlaySound(this.RoundMusic);
        }
        return delayTime;
    }

    public void ShowSkipButton(bool flag)
    {
        // Requests to show the button are turned into hide when skipping is not allowed.
        if (!this._canSkip)
        {
            flag = false;
        }
        if (this.SkipButton != null)
        {
            NGUITools.SetActive(this.SkipButton.gameObject, flag);
        }
    }

    public void UpdateRound(int round)
    {
        if (this.LblRound != null)
        {
            // The maximum shown is the fixed value 20.
            this.LblRound.text = round.ToString() + " / 20";
        }
    }

    public void ShakeMainCamera()
    {
        // Takes the camera that renders layer 0 and plays its "CameraShake1" clip once, stopping
        // any other clip on that camera first.
        Camera cam = NGUITools.FindCameraForLayer(0);
        if (cam == null || cam.animation == null)
        {
            return;
        }
        string animName = "CameraShake1";
        AnimationState anim = cam.animation[animName];
        if (anim != null)
        {
            if (anim.clip == null)
            {
                cam.animation.clip = anim.clip;
            }
            anim.time = 0f;
            anim.enabled = true;
            anim.wrapMode = WrapMode.Once;
        }
        if (!cam.animation.Play(animName, PlayMode.StopAll))
        {
            Debug.LogError("Shake main camera failed!");
        }
    }

    public bool PlaySpecialSkillAnimation(string cardName, string skillName, bool isPlayer)
    {
        // Returns true only when the banner was activated and, if it has a sprite, the card art
        // was found in its atlas.
        if(String.IsNullOrEmpty(cardName))
        {
            return false;
        }
        
        // The player's banner is SpecialSkillAnimation1 and the opponent's is
        // SpecialSkillAnimation2.
        GameObject go = isPlayer ? this.SpecialSkillAnimation1 : this.SpecialSkillAnimation2;
        if(go == null)
        {
            return false;
        }
        NGUITools.SetActive(go, true);
        
        UILabel label = go.GetComponentInChildren<UILabel>();
        if(label != null)
        {
            label.text = skillName;
        }
        UISprite sprite = go.GetComponentInChildren<UISprite>();
        if (sprite != null)
        {   
            IStrKeyValueContainer cardInfo = CardInfoHelper.getCardAssetInfo(cardName);
            if(cardInfo != null)
            {
                string atlasName = CardInfoHelper.getCardAtlasName(cardInfo);
                sprite.atlas = CardInfoHelper.getCardUIAtlas(atlasName);
                sprite.spriteName = CardInfoHelper.getCardSpriteName(cardInfo);
                
                if (sprite.GetAtlasSprite() == null)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        // Plays the banner's default clip from the start.
        Animation anim = go.animation;
        if (anim != null && anim.clip != null)
        {
            string aniName = anim.clip.name;
            anim[aniName].time = 0f;
            anim.Play(aniName);
        }            
        
        // The skip button stays disabled until StopSpecialSkillAnim re-enables it.
        this.SkipButton.isEnabled = false;
        return true;
    }    

    public void StopSpecialSkillAnim(bool isPlayer)
    {
        GameObject go = isPlayer ? this.SpecialSkillAnimation1 : this.SpecialSkillAnimation2;
        if(go != null)
        {
            Animation anim = go.animation;
            if(anim != null)
            {
                anim.Stop();
            }            
            NGUITools.SetActive(go, false);    
            this.SkipButton.isEnabled = true;
        }
    }
    
    /// <summary>
    /// 开始播放胜利动画
    /// </summary>
	public void PlayFinishAnimation(bool win)
	{
	    if (this.SkipButton != null)
	    {
	        NGUITools.SetActive(this.SkipButton.gameObject, false);
	    }
        
        // Stored for ShowQuitMask and ShowLightEffect, which run later through Invoke.
        this._win = win;
        NGUITools.PlaySound(win ? this.WinMusic : this.LoseMusic);

		NGUITools.SetActive(this.SkipButton.gameObject, false);
		
        int star = 0;
        // Stars exist only in PvE, taken from the current PvE state; any other case shows none.
        if (FightResultUI.UseCase == EFightCase.Pve)
        {
            IPVE pve = EvdeRoCore.getCore().getPVE();
            if (pve != null)
            {
                star = pve.getCurStar();
            }
        }
        
		float time = 0f;
        // Both prefabs must be set, even though only one is spawned.
        if (this.PrefabWinAnimation != null && this.PrefabLoseAnimation != null)
        {
            GameObject effect = NGUITools.AddChild(this.gameObject, win ? this.PrefabWinAnimation : this.PrefabLoseAnimation);
            if (effect != null)
            {
                NGUITools.SetLayer(effect, this.gameObject.layer);
                
                // The finish timing uses a fixed 2.5 seconds rather than the clip length.
                time = 2.5f;
                //show star
                int count = effect.transform.childCount;
                Transform t = null;
                string name = null;
                for(int i = 0; i < count; i++)
                {
                    t = effect.transform.GetChild(i);
                    name = t.gameObject.name;
                    // With no stars, the gray and lit star children are both hidden; with stars,
                    // only the lit ones are hidden so the gray outlines show until
                    // ShowYellowStarCo lights them.
                    if(star <= 0)
                    {
                        if (name.IndexOf("GrayStar") != -1)
                        {
                            NGUITools.SetActive(t.gameObject, false);
                        }
                        else if (name.IndexOf("LightStar") != -1)
                        {
                            NGUITools.SetActive(t.gameObject, false);
                        }
                    }
                    else
                    {
                        if (name.IndexOf("LightStar") != -1)
                        {
                            NGUITools.SetActive(t.gameObject, false);
                        }
                    }
                }
                if (star > 0)
                {
                    base.StartCoroutine(this.ShowYellowStarCo(effect, star));
                    base.StartCoroutine(this.PlayYellowStarSoundCo(star));
                }
            }
        }
        // With the finish prefab, the glow appears at 1.25 s and the quit mask at 2.7 s; without
        // it, the mask appears after 1 s.
        if (time > 0f)
        {
            base.Invoke("ShowLightEffect", time * 0.5f);
            base.Invoke("ShowQuitMask", time + 0.2f);
        }
        else
        {
            base.Invoke("ShowQuitMask", 1f);
        }
	}
    
    /// <summary>
    /// Waits 0.5 s, then activates children named "LightStar1" through "LightStar" + star, 0.2 s
    /// apart, restarting each one's clip; for 2 stars that is 0.5 s and 0.7 s.
    /// </summary>
    private IEnumerator ShowYellowStarCo(GameObject effect, int star)
    {
        if (effect == null || star <= 0)
        {
            yield break;
        }
        
        yield return new WaitForSeconds(0.5f);
        
        int count = effect.transform.childCount;
        Transform t = null;
        for (int i = 1; i <= star; ++i)
        {
            for(int j = 0; j < count; j++)
            {
                t = effect.transform.GetChild(j);
                if (t.gameObject.name == "LightStar" + i)
                {
                    if (t.gameObject != null)
                    {   
                        NGUITools.SetActive(t.gameObject, true);
                        Animation anim = t.gameObject.animation;
                        if (anim != null && anim.clip != null)
                        {
                            anim.Stop();
                            anim[anim.clip.name].time = 0f;
                            anim.Play(anim.clip.name);
                        }
                    }
                    break;
                }
            }        
            yield return new WaitForSeconds(0.2f);
        }
        yield break;
    }

    /// <summary>
    /// Runs in parallel with ShowYellowStarCo: one star sound at 1.6 s and then every 0.6 s, once
    /// per star.
    /// </summary>
    private IEnumerator PlayYellowStarSoundCo(int star)
    {
        yield return new WaitForSeconds(1.6f);
        for (int i = 0; i < star; ++i)
        {
            NGUITools.PlaySound(this.StarMusic);
            yield return new WaitForSeconds(0.6f);
        }
    }

	private void ShowQuitMask()
	{
	    if (this.Mask != null)
	    {
	        NGUITools.SetActive(this.Mask, true);
	    }
        // The lose panel, hidden in Awake, is shown only after a loss.
        if (!this._win && this.LoseActionPanel != null)
        {
            NGUITools.SetActive(this.LoseActionPanel, true);                
        }
	}
	
	private void ShowLightEffect()
	{
		this.PlayPrefab(this._win ? this.PrefabWinEffect : this.PrefabLoseEffect);
	}
	
	/// <summary>
	/// Ends the fight only when the level check in Start allowed skipping; otherwise it shows a
	/// hint that the player's level is too low to skip.
	/// </summary>
	private void OnSkipClicked(GameObject go)
	{
	    if (this._canSkip)
	    {
	        if (this._fight != null)
	        {
	            this._fight.StopFight();
	        }
	    }
	    else
	    {
	        Hint.ShowHint("等级还不够，不能跳过", false);
	    }
	}
	
	private void OnClickClose(GameObject go)
	{
	    if (this._fight != null)
	    {
	        this._fight.StopFight();
	    }
	}
	
	private void EnableSkip()
	{
		if (this.SkipButton != null)
		{
		    NGUITools.SetActive(this.SkipButton.gameObject, true);
		}
	}

	/// <summary>
	/// Spawns the prefab under UIRoot and returns its default clip length in seconds, or 0 when
	/// nothing was spawned or it has no clip. The layer is copied only in the clip case.
	/// </summary>
	private float PlayPrefab(GameObject prefab)
	{
	    if (prefab == null)
	    {
	        return 0f;
	    }
        
	    GameObject obj = NGUITools.AddChild(this.UIRoot.gameObject, prefab);
	    if (obj == null)
	    {
	        return 0f;
	    }
	    if (obj.animation != null && obj.animation.clip != null)
	    {
	        NGUITools.SetLayer(obj, this.gameObject.layer);
	        return obj.animation.clip.length;
	    }
	    return 0f;
	}

    private void OnLoseAction(GameObject go)
    {
        string level = string.Empty;
        string module = string.Empty;
        // The clicked button's name picks the target level and module; any name other than Btn1 to
        // Btn3 leads to Equipment with module "0".
        if (go.name == "Btn1")
        {
            level = "door";
        }
        else if (go.name == "Btn2")
        {
            level = "Upgrade";
            module = "0";
        }
        else if (go.name == "Btn3")
        {
            level = "Upgrade";
            module = "1";
        }
        else
        {
            level = "Equipment";
            module = "0";
        }
        // PvE state is cleared before the level loads.
        IPVE pve = EvdeRoCore.getCore().getPVE();
        if (pve != null)
        {
            pve.clear();
        }
        LevelLoading.LoadLevel(level, module);
    }
}
