/*
 * Draws one card as a textured quad and drives its visual effects. Render picks the card's atlas
 * and sprite, using the default card sprite when either is missing. The animation helpers track
 * the current clip by name so that repeated requests are ignored. PlayCardDisappear swaps in a
 * dissolve material and fades it out. PlayShockwave swaps in a distortion material, scrubs the
 * "Shockwave" clip by hand and then restores the saved material.
 */
using System.Collections;
using UnityEngine;
using EvdeRo;


public class FightCardRender : NGUIQuadObject
{
    public float PitchAngle = 0f;
    public Material DissovleMaterial = null;
    public Material ShockwaveMaterial = null;
    public float ShockwaveForce = 0;
    public float ShockwaveRadius = 0;
    /// <summary>
    /// Name of the card last passed to Render; it is stored before the renderer check, so a call
    /// made while there is no renderer still counts for later duplicate checks.
    /// </summary>
    private string _cardName = null;
    private string _currentAnimation = null;

    private TrailRenderer[] _trails = null;
    private Material _originalMaterial = null;

    void Awake()
    {
        _cardName = null;
        _currentAnimation = null;
        _trails = gameObject.GetComponentsInChildren<TrailRenderer>();
    }

    public void Render(string cardName)
    {
        if (cardName == _cardName)
        {
            return;
        }
        _cardName = cardName;
        if (renderer == null)
        {
            return;
        }

        UIAtlas atlas = null;
        IStrKeyValueContainer assetInfo = CardInfoHelper.getCardAssetInfo(cardName);
        // Both a missing asset entry and a missing atlas fall back to the default atlas and
        // sprite.
        if (assetInfo != null)
        {
            string atlasName = CardInfoHelper.getCardAtlasName(assetInfo);
            atlas = CardInfoHelper.getCardUIAtlas(atlasName);
            if (atlas != null)
            {
                SpriteName = CardInfoHelper.getCardSpriteName(assetInfo);
            }
            else
            {
                atlas = CardInfoHelper.getCardUIAtlas(CardInfoHelper.DEFAULT_CARD_ATLAS);
                SpriteName = CardInfoHelper.DEFAULT_CARD_SPRITE;
            }
        }
        else
        {
            atlas = CardInfoHelper.getCardUIAtlas(CardInfoHelper.DEFAULT_CARD_ATLAS);
            SpriteName = CardInfoHelper.DEFAULT_CARD_SPRITE;
        }

        if (atlas != null)
        {
            SpriteSheet = atlas;
            // The sprite is resolved from whichever atlas was chosen before the quad is
            // reinitialized.
            _sprite = atlas.GetSprite(SpriteName);
            Initialize();
        }
        else
        {
            Debug.LogError("Can not render card " + cardName);
        }
    }

    public void ResetPos()
    {
        // The yaw is always reset to 90 degrees; only the pitch is configurable.
        transform.localEulerAngles = new Vector3(PitchAngle, 90f, 0f);
        transform.localScale = Vector3.one;
        gameObject.renderer.material.color = Color.white;
    }

    public void EnableTrail(bool flag)
    {
        if (_trails == null)
        {
            return;
        }
        for (int i = 0; i < _trails.Length; ++i)
        {
            if (_trails[i] != null)
            {

                _trails[i].gameObject.SetActive(flag);
            }
        }
    }

    public bool PlayAnimation(string name, bool fade, bool reverse = false)
    {
        if (animation == null)
        {
            return false;
        }

        // An empty name or "None" stops playback and reports false.
        if (string.IsNullOrEmpty(name) || name == "None")
        {
            StopAnimation();
            return false;
        }

        // Asking again for the clip already recorded as current returns true without restarting
        // it.
        if (_currentAnimation == name)
        {
            return true;
        }

        _currentAnimation = name;
        if (reverse)
        {
            // Reverse only rewinds the clip and does not play it, but it still becomes the
            // recorded current clip.
            animation.Rewind(name);
            return true;
        }

        if (!fade)
        {
            return animation.Play(name, PlayMode.StopAll);
        }

        // Cross-fades over 0.2s and stops all other clips.
        animation.CrossFade(name, 0.2f, PlayMode.StopAll);
        return true;
    }

    public string CurrentAnimation
    {
        get { return _currentAnimation; }
    }

    public void StopAnimation(bool end = false)
    {
        // With end set, the current clip is jumped to its last frame and sampled, so the object
        // keeps the final pose after Stop.
        if (end && _currentAnimation != null)
        {
            AnimationState state = animation[_currentAnimation];
            if (state != null)
            {
                state.normalizedTime = 1.0f;
            }
            animation.Sample();
        }
        _currentAnimation = null;
        animation.Stop();
    }

    public void PlayCardDisappear()
    {
        if (DissovleMaterial == null)
        {
            return;
        }
        // The dissolve material copies the texture and its offset and scale, so it shows the same
        // sprite region as the current material.
        DissovleMaterial.mainTexture = renderer.material.mainTexture;
        DissovleMaterial.mainTextureOffset = renderer.material.mainTextureOffset;
        DissovleMaterial.mainTextureScale = renderer.material.mainTextureScale;
        renderer.material = DissovleMaterial;

        StartCoroutine(DisappearCo());
    }

    private IEnumerator DisappearCo()
    {
        // Alpha starts at 247/255 (about 0.969) and drops by a seventieth of that each frame
        // (about 0.0138), reaching zero after 70 frames; the renderer is then disabled.
        float alpha = 247f / 255f;
        int frameCount = 70;
        for(int i = 0; i < frameCount; ++i)
        {
            alpha -= (247f / 255f) / 70f;
            alpha = Mathf.Clamp01(alpha);
            renderer.material.color = new Color(1f, 1f, 1f, alpha);
            yield return null;
        }
        if (frameCount >= 70)
        {
            renderer.enabled = false;
        }
    }

    public void PlayShockwave()
    {
        if (ShockwaveMaterial == null)
        {
            return;
        }

        // Needs both the material and a "Shockwave" clip; otherwise the card is left unchanged.
        if (animation == null || animation["Shockwave"] == null)
        {
            return;
        }

        ShockwaveMaterial.mainTexture = renderer.material.mainTexture;
        ShockwaveMaterial.mainTextureOffset = renderer.material.mainTextureOffset;
        ShockwaveMaterial.mainTextureScale = renderer.material.mainTextureScale;

        // Saved so that ShockwaveCo can restore it when the clip ends.
        _originalMaterial = renderer.material;
        renderer.material = ShockwaveMaterial;
        renderer.material.SetFloat("_HeatForce" , ShockwaveForce);
        renderer.material.SetFloat("_Radius", ShockwaveRadius);

        // Fits the noise texture to the sprite's outer rectangle in UV space, so the distortion
        // covers only the card's region of the atlas.
        Rect r = NGUIMath.ConvertToTexCoords(_sprite.outer, _tex.width, _tex.height);
        renderer.material.SetTextureOffset("_NoiseTex", new Vector2(r.xMin, r.yMin));
        renderer.material.SetTextureScale("_NoiseTex", new Vector2(r.width, r.height));
        StartCoroutine(ShockwaveCo());
    }

    private IEnumerator ShockwaveCo()
    {
        AnimationClip ac = animation["Shockwave"].clip;
        if (ac == null)
        {
            yield break;
        }
        float duration = ac.length;
        float _time = 0.0f;
        // One frame passes before sampling begins.
        yield return null;
        while (_time <= duration)
        {
            _time = _time + Time.deltaTime;
            // The clip is advanced by hand using deltaTime and sampled one frame at a time; it is
            // enabled only during the sample so it never plays on its own.
            animation["Shockwave"].time = _time;
            animation["Shockwave"].enabled = true;
            animation.Sample();
            // Force and radius are pushed again after each sample, so any change the clip makes to
            // these fields reaches the shader.
            renderer.material.SetFloat("_HeatForce", ShockwaveForce);
            renderer.material.SetFloat("_Radius", ShockwaveRadius);
            animation["Shockwave"].enabled = false;
            yield return null;
        }
        renderer.material = _originalMaterial;
    }

}
