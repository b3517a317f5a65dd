/*
 * Static helpers that read card and equipment data out of the EvdeRo property tree and turn it
 * into assets. Base info lives under Card/CardBaseInfo and asset info under Card/CardAsset, read
 * either from a live entity's root property or from an element definition's default values. Asset
 * names from that data are prefixed with resource folders (CardAtlas/, UnitAudio/, Equipment/) and
 * loaded through three lazily created ResourcePool caches, one each for card atlases, card sounds
 * and equipment atlases. Sprite setup falls back to a default slot sprite when the configured one
 * is missing.
 */
using System;
using UnityEngine;
using EvdeRo;
/// <summary>
/// 卡牌属性的一些辅助函数
/// </summary>
public class CardInfoHelper : MonoBehaviour{

    /// <summary>
    /// Used by setupCardSprite for cards with an empty name or an unresolvable sprite.
    /// </summary>
    public static string DEFAULT_CARD_ATLAS = "Card1";
    public static string DEFAULT_CARD_SPRITE = "CardSlot";

    /// <summary>
    /// Each pool stays null until the first request that needs it.
    /// </summary>
    static ResourcePool _CardAtlasCache;
    static ResourcePool _CardSoundCache;
    static ResourcePool _EquipmentAtalsCache;

	/// <summary>
	/// Gets the card qualitity. 判断卡牌的品质
	/// </summary>
	/// <returns>The card qualitity.</returns>
	/// <param name="cardEntity">Card entity.</param>
	public static int getCardQualitity(IEntity cardEntity)
    {
		// Reads Quality from the base info that getCardBaseInfo finds for the entity.
		IStrKeyValueContainer baseInfo = getCardBaseInfo(cardEntity);
        return baseInfo.getUShort("Quality");
    }

	/// <summary>
	/// Gets the card base info. 获取卡牌的基础信息
	/// </summary>
	/// <returns>The card base info.</returns>
	/// <param name="cardEntity">Card entity.</param>
	public static IStrKeyValueContainer getCardBaseInfo(IEntity cardEntity)
	{
		if(cardEntity == null)
		{
			return null;
		}
		
        string CardInnerName = cardEntity.getDefine().getName();
		//属性结构里面找到配置属性
		IStrKeyValueContainer cardProps = cardEntity.getRootProperty().getStrContainer(CardInnerName).getStrContainer("Card");
        return cardProps.getStrContainer("CardBaseInfo");
	}

    /// <summary>
    /// Gets the card base info. 获取卡牌的基础信息
    /// </summary>
    /// <returns>The card base info.</returns>
    /// <param name="innerName">Card inner name.</param>
    public static IStrKeyValueContainer getCardBaseInfo(string innerName)
    {
        // Null or empty names return null before the definition library is consulted.
        if (innerName == null || innerName == string.Empty)
        {
            return null;
        }
        IElementDefine elementDef = EvdeRoCore.getElementSystem().getDefineLibrary().getElementDefine(innerName);
        if (elementDef != null)
        {
            //属性结构里面找到配置属性
            IStrKeyValueContainer cardProps = elementDef.getPropertyDefaultValues().getStrContainer("Card");
            return cardProps.getStrContainer("CardBaseInfo");
        }
        return null;
    }

    public static string getCardDisplayName(string CardName)
    {
        IElementDefine ElementDef = EvdeRoCore.getElementSystem().getDefineLibrary().getElementDefine(CardName);
        if (ElementDef != null)
        {
            IStrKeyValueContainer cardDefaultProp = ElementDef.getPropertyDefaultValues().getStrContainer("Card");
            IStrKeyValueContainer cardBaseInfo = cardDefaultProp.getStrContainer("CardBaseInfo");
            return cardBaseInfo.getString("CardName");
        }
        // A missing definition yields the literal text Error rather than null or empty, so callers
        // that only test for empty will display it.
        return "Error";
    }

    /// <summary>
    /// Gets the card asset info.
    /// </summary>
    /// <returns>The card asset info.</returns>
    /// <param name="CardName">Card name.</param>
    public static IStrKeyValueContainer getCardAssetInfo(string CardName)
    {
        IElementDefine ElementDef = EvdeRoCore.getElementSystem().getDefineLibrary().getElementDefine(CardName);
        if (ElementDef != null)
        {
            IStrKeyValueContainer cardDefaultProp = ElementDef.getPropertyDefaultValues().getStrContainer("Card");
            return cardDefaultProp.getStrContainer("CardAsset");
        }

        // Null when the name has no definition; the sound, atlas and sprite helpers below treat
        // that as nothing to load.
        return null;
    }

    /// <summary>
    /// Gets the name of the card sound. 获取2号声音
    /// </summary>
    /// <returns>The card sound.</returns>
    /// <param name="CardAssetInfo">Card asset info.</param>
    public static string getCardSoundName2(IStrKeyValueContainer CardAssetInfo)
    {
        if(CardAssetInfo != null)
        {
            // Produces a path relative to the resources root, so a Sound2 value of hit becomes
            // UnitAudio/hit; without asset info the result is empty, which getAudioClip turns into
            // a null clip.
            string SoundName = "UnitAudio/";
            SoundName += CardAssetInfo.getString("Sound2");
            return SoundName;
        }
        return string.Empty;
    }

	/// <summary>
	/// 获取卡牌声音
	/// </summary>
	/// <returns>The card sound name.</returns>
	/// <param name="CardAssetInfo">Card asset info.</param>
	public static string getCardSoundName(IStrKeyValueContainer CardAssetInfo)
	{
		if(CardAssetInfo != null)
		{
			string SoundName = "UnitAudio/";
			SoundName += CardAssetInfo.getString("Sound");
			return SoundName;
		}
		return string.Empty;
	}

    /// <summary>
    /// 获取卡牌资源Atlas的名字(相对于Resource目录的路径)
    /// </summary>
    /// <param name="CardAssetInfo"></param>
    /// <returns></returns>
    public static string getCardAtlasName(IStrKeyValueContainer CardAssetInfo)
    {
        if (CardAssetInfo != null)
        {
            // The atlas name is prefixed with CardAtlas/ so it matches the default atlas path
            // checked in getCardUIAtlas.
            return "CardAtlas/" + CardAssetInfo.getString("Altas");
        }
        return string.Empty;
    }

    /// <summary>
    /// 获取卡牌资源Sprite的名字
    /// </summary>
    /// <param name="CardAssetInfo"></param>
    /// <returns></returns>
    public static string getCardSpriteName(IStrKeyValueContainer CardAssetInfo)
    {
        if (CardAssetInfo != null)
        {
            return CardAssetInfo.getString("Sprite");
        }
        return string.Empty;
    }

    public static AudioClip getAudioClip(string AudioClipName)
    {
        // 初始化pool
        if (_CardSoundCache == null)
        {
            _CardSoundCache = ResourcePool.CreateInstance(5, 0.3f, 1f);
        }

        AudioClip clip = null;
        // An empty name returns null without touching the pool.
        if (!string.IsNullOrEmpty(AudioClipName))
        {
            clip = _CardSoundCache.LoadResource(AudioClipName, typeof(AudioClip)) as AudioClip;
        }
        return clip;
    }

    public static UIAtlas getCardUIAtlas(string atlasName)
    {
        // 初始化cache
        if (_CardAtlasCache == null)
        {
            _CardAtlasCache = ResourcePool.CreateInstance(6, 0.5f, 2f);
        }


        UIAtlas atlas = null;
        // Empty names return null with no fallback to the default atlas.
        if (!string.IsNullOrEmpty(atlasName))
        {
            GameObject UIAtlasObj = _CardAtlasCache.LoadResource(atlasName, typeof(GameObject)) as GameObject;
            if(UIAtlasObj != null)
            {
                atlas = UIAtlasObj.GetComponent<UIAtlas>();
            }
            // 如果在cache里找不到要的atlas,则用默认的.
            // 避免默认的Atlas也找不到
            if (atlas == null)
            {
                // A failed default load logs an error and returns null; any other failed name
                // retries once with the default path, so the recursion is at most one level deep.
                if (atlasName == "CardAtlas/Card1")
                {
                    Debug.LogError("Can not load default card atlas!");
                    return atlas;
                }
                else
                {
                    return getCardUIAtlas("CardAtlas/Card1");
                }
            }
        }
        return atlas;
    }  

    public static AudioClip getCardSoundClip(string CardName)
    {
        IStrKeyValueContainer assetInfo = getCardAssetInfo(CardName);
        if (assetInfo != null)
        {
            string AudioName = getCardSoundName(assetInfo);

            return getAudioClip(AudioName);
        }

        return null;
    }

    //随机得到1号或者2号声音.
    public static AudioClip getCardSoundClipRandom(string CardName)
    {
        // The integer overload excludes the upper bound, so rand is 0 or 1 with equal odds and
        // each sound slot plays about half the time.
        int rand = UnityEngine.Random.Range(0, 2);
        if(rand == 0)
        {
            return getCardSoundClip(CardName);
        }
        return getCardSoundClip2(CardName);
    }

    //获取2号声音.
    public static AudioClip getCardSoundClip2(string CardName)
    {
        IStrKeyValueContainer assetInfo = getCardAssetInfo(CardName);
        if (assetInfo != null)
        {
            string AudioName = getCardSoundName2(assetInfo);

            return getAudioClip(AudioName);
        }
        return null;
    }
	/// <summary>
    /// 装配Sprite
	/// </summary>
	/// <param name="CardName">Card name.</param>
	/// <param name="spCard">Sp card.</param>
	public static void setupCardSprite(string CardName, UISprite spCard)
	{
        if (string.IsNullOrEmpty(CardName))
        {
            // DEFAULT_CARD_ATLAS has no CardAtlas/ prefix, so if Card1 does not load by that name,
            // getCardUIAtlas falls back to CardAtlas/Card1.
            spCard.atlas = getCardUIAtlas(DEFAULT_CARD_ATLAS);
            spCard.spriteName = DEFAULT_CARD_SPRITE;
            return;
        }
		
        IStrKeyValueContainer assetInfo = getCardAssetInfo(CardName);
		// Without asset info the sprite keeps whatever atlas and sprite it had.
		if(assetInfo != null)
		{
			string AtlasName = getCardAtlasName(assetInfo);
			spCard.atlas = getCardUIAtlas(AtlasName);
			spCard.spriteName = getCardSpriteName(assetInfo);

            // A configured atlas or sprite name that does not resolve to a sprite gets the default
            // slot image instead.
            if (spCard.GetAtlasSprite() == null)
            {
                // logic code 防止配置错误资源,使用兜底资源
                spCard.atlas = getCardUIAtlas(DEFAULT_CARD_ATLAS);
                spCard.spriteName = DEFAULT_CARD_SPRITE;
            }
		}
	}

    /// <summary>
    /// 渲染卡牌形象
    /// 主要是半身或者全身像
    /// </summary>
    public static void renderCardPlan(Renderer render, string cardName)
    {
        // Every early return leaves the material unchanged.
        if(render == null || string.IsNullOrEmpty(cardName))
        {
            return;
        }

        IStrKeyValueContainer assetInfo = getCardAssetInfo(cardName);
        if(assetInfo == null)
        {
            return;
        }

        string atlasName=getCardAtlasName(assetInfo);
        string spriteName=getCardSpriteName(assetInfo);

        // mainuv
        UIAtlas atlas = getCardUIAtlas(atlasName);
        if (atlas != null && atlas.texture != null)
        {
            UIAtlas.Sprite sprite = atlas.GetSprite(spriteName);
            if ( sprite != null)
            {
                render.material.mainTexture = atlas.texture;
                // Only pixel-coordinate atlases get an offset and scale, converting the sprite's
                // outer rectangle into 0 to 1 texture space; for example, an outer x of 256 in a
                // 1024-wide texture gives an offset x of 0.25. Other atlases keep the material's
                // previous offset and scale.
                if (atlas.coordinates == UIAtlas.Coordinates.Pixels)
                {
                    Rect uv = NGUIMath.ConvertToTexCoords(sprite.outer, atlas.texture.width, atlas.texture.height);
                    render.material.mainTextureOffset = new Vector2(uv.x, uv.y);
                    render.material.mainTextureScale = new Vector2(uv.width, uv.height);
                }
            }
        }
    }

	public static void setupEquipmentSprite(string innerName, UISprite equipSprite)
	{
        // An empty name clears the sprite, whereas a failed lookup further down leaves it
        // unchanged.
        if (string.IsNullOrEmpty(innerName))
        {
            // equip为空的情况,则把sprite置空
            equipSprite.atlas = null;
            equipSprite.spriteName = string.Empty;
            return;
        }
        if (_EquipmentAtalsCache == null)
        {
            _EquipmentAtalsCache = ResourcePool.CreateInstance(3, 0.5f, 1f);
        }
		
        UIAtlas atlas = null;
		string spriteName = string.Empty;
        IElementDefine ElementDef = EvdeRoCore.getElementSystem().getDefineLibrary().getElementDefine(innerName);
        if(ElementDef != null)
        {
			IStrKeyValueContainer equipProps = ElementDef.getPropertyDefaultValues().getStrContainer("Equip");
			IStrKeyValueContainer assetInfo = equipProps.getStrContainer("EquipAsset");
			if(assetInfo != null)
			{
                string AtlasName = "Equipment/" + assetInfo.getString("Altas");
                spriteName = assetInfo.getString("Sprite");
		
                GameObject UIAtlasObj = _EquipmentAtalsCache.LoadResource(AtlasName, typeof(GameObject)) as GameObject;
                if(UIAtlasObj != null)
                {
                    atlas = UIAtlasObj.GetComponent<UIAtlas>();
                }
			}
        }
        // Both the atlas and the sprite name must resolve before anything is assigned.
        if (atlas != null && !string.IsNullOrEmpty(spriteName))
        {
            equipSprite.atlas = atlas;
            equipSprite.spriteName = spriteName;
        }
	}
    /// <summary>
    /// 根据品质计算卡牌等级
    /// </summary>
    static public char calculateLevelFromQuality(ushort quality)
    {
        // Quality 0 or 1 gives A, 2 gives B, 3 gives C and anything above gives S.
        if (quality <= 1) return 'A';
        else if (quality <= 2) return 'B';
        else if (quality <= 3) return 'C';
        else return 'S';
    }
    /// <summary>
    /// 判断卡牌是否在战场上
    /// </summary>
    /// <param name="card"></param>
    /// <returns></returns>
    static public bool IsInFighting(IEntity card)
    {
        if (card != null)
        {
            ICtrler ctrler=card.findCtrler("CardBaseInfo");
            if (ctrler==null)
                return false;
            short fightPos=ctrler.getProperty().getShort("FightPos");
            // Any FightPos of 0 or more counts as on the battlefield; a null card or a missing
            // CardBaseInfo controller counts as not.
            if (fightPos>-1)
                return true;
        }
        return false;
    }

    static public string FormatEquipProps(EquipAbility ea)
    {
        // ea.Type indexes this seven-entry table directly, so it must be 0 to 6.
        string[] equipPropNames = new string[]{" 无", "暴击", "闪避", "幸运", "攻击", "生命", "抗性"};

        int type = (int)ea.Type;
        float val = ea.Value;
        string ret = equipPropNames[type]+"+";
        // Types 4 and 5 show a truncated whole number, so 120.7 gives +120; the others are
        // fractions shown as a percentage, so 0.125 gives +12.5%.
        if (type == 4 || type == 5)
        {
            ret += ((int)val).ToString();
        }
        else
        {
            ret += (val * 100).ToString("F1") + "%";
        }
        return ret;
    }
}
