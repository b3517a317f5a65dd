/*
 * Renders one card face, either as a textured mesh when the object has a Renderer or as NGUI
 * sprites and labels for the portrait, quality frame, type icon, title, level and stars.
 * InitializeCard stores the entity and pushes its definition name through the CardName setter,
 * which picks the branch; a null entity goes to ResetDefaultCard, which shows an empty slot.
 * UpdateQuality reads quality, level, stars and type from the entity's base info, or from the
 * definition defaults named by _cardName when there is no entity, and shows or hides each widget
 * accordingly.
 */
using UnityEngine;
using EvdeRo;

public class CardFaceRender : MonoBehaviour {

    /// <summary>
    /// Applied as the local scale of cardFront each time its sprite is set up.
    /// </summary>
    public Vector3 cardSize = new Vector3(182, 256, 1);
	public UISprite cardFrameTop;
	public UISprite cardType;
	public UILabel cardTitle;
	public Transform levelStars;
	public UILabel lvlName;
	public GameObject lvlFrame;
    public UISprite cardFront;
    //卡牌基础信息
    public IEntity m_CardEntity;

    //卡牌的ID
    string _cardName;

    public string CardName
    {
        get
        {
            return _cardName;
        }

        set
        {
            // Assigning the current name does nothing, so InitializeCard clears _cardName first to
            // force a redraw.
            if (_cardName == value)
            {
                return;
            }
            _cardName = value;
            // A null or empty name is stored but draws nothing, leaving the previous visuals in
            // place.
            if (string.IsNullOrEmpty(_cardName))
            {
                return;
            }
            // The Renderer branch only sets the material; frame, stars, level and title are not
            // touched there.
            Renderer render = gameObject.GetComponent<Renderer>();
            if (render != null)
            {
                //Render图片
                CardInfoHelper.renderCardPlan(render, _cardName);
            }
            else
            {
                string tmpCardName=string.Empty;
                if(cardFront!=null)
                {
                    // With an entity present, its definition name takes precedence over the
                    // assigned value.
                    if(m_CardEntity!=null)
                    {
                        tmpCardName=m_CardEntity.getDefine().getName();
                    }else{
                        tmpCardName= _cardName;
                    }
                    CardInfoHelper.setupCardSprite(tmpCardName, cardFront);
                    cardFront.transform.localScale = cardSize;
                }

                UpdateQuality();
                // If cardFront is null, tmpCardName stays empty and the title lookup uses an empty
                // name.
                string displayName=CardInfoHelper.getCardDisplayName(tmpCardName);
                // The title is only ever switched on here; it is hidden in ResetDefaultCard.
                if(!string.IsNullOrEmpty(displayName) && cardTitle != null)
                {
                    NGUITools.SetActiveSelf(cardTitle.gameObject, true);
                    cardTitle.text = displayName;
                }
            }
        }
    }

    public override string ToString()
    {
        string CardEntityID = (m_CardEntity != null) ? m_CardEntity.ToString() : string.Empty;
        return string.Format("CardFaceRender{0}, Name{1}, Entity{2}", GetInstanceID(), _cardName, CardEntityID);
    }

    public override int GetHashCode()
    {
        int entityHash = (m_CardEntity != null) ? m_CardEntity.GetHashCode() : 0;
        // A null entity contributes 0, so the hash is then just the instance ID.
        return GetInstanceID() ^ entityHash;
    }

    void OnDestroy()
    {
        m_CardEntity = null;
    }

    //初始化渲染卡牌[CardFaceRender对象设置为正面对象时使用]
    public virtual void InitializeCard(IEntity entity)
    {
        // Passing the same entity again, including null twice, changes nothing.
        if (entity == m_CardEntity)
        {
            return;
        }
        m_CardEntity = entity;

        if(entity == null)
        {
            ResetDefaultCard();
            return;
        }

        _cardName = null;
        CardName = m_CardEntity.getDefine().getName();
    }

    public void ResetDefaultCard()
    {
        m_CardEntity = null;
        _cardName = null;

        // cardFront may be null, for example on a Renderer-based face.
        UISprite UISprite = cardFront != null ? cardFront.GetComponent<UISprite>() : null;
        if (UISprite != null)
        {
            UISprite.atlas = CardInfoHelper.getCardUIAtlas("CardAtlas/Card1");
            UISprite.spriteName = "CardSlot";
        }
        //UI 控制
        if (cardFrameTop != null)
        {
            NGUITools.SetActiveSelf(cardFrameTop.gameObject, false);
        }
        if (cardType != null)
        {
            NGUITools.SetActiveSelf(cardType.gameObject, false);
        }
        if (cardTitle != null)
        {
            NGUITools.SetActiveSelf(cardTitle.gameObject, false);
        }

        // With entity and name both cleared, UpdateQuality finds no base info and hides the stars,
        // level, frame and type icon.
        UpdateQuality();
    }

    public virtual void UpdateQuality()
    {
        // These defaults stand when no base info is found: zero quality, level and stars, and
        // cardKind -1, which hide every widget below.
        ushort quality = 0;
        ushort cardLevel = 0;
        ushort stars = 0;
        int cardKind = -1;
        IStrKeyValueContainer cardBaseInfo = null;
        if (m_CardEntity != null)
        {
            cardBaseInfo = CardInfoHelper.getCardBaseInfo(m_CardEntity);
        }
        else if (!string.IsNullOrEmpty(_cardName))
        {
            IElementDefine elementDef = EvdeRoCore.getElementSystem().getDefineLibrary().getElementDefine(_cardName);
            if(elementDef != null)
            {
                IStrKeyValueContainer propCtner = elementDef.getPropertyDefaultValues().getStrContainer("Card");
                cardBaseInfo = propCtner.getStrContainer("CardBaseInfo");
            }
        }

        if (cardBaseInfo != null)
        {
            quality = cardBaseInfo.getUShort("Quality");
            cardLevel = cardBaseInfo.getUShort("Level");
            stars = cardBaseInfo.getUShort("Star");
            // getUShort never yields a negative value, so cardKind is -1 only when there was no
            // base info.
            cardKind = cardBaseInfo.getUShort("Type");
        }

		if(levelStars != null)
		{
            // A star strip rotated to within 1 degree of 90 grows vertically at 54 units per star,
            // otherwise horizontally at 57; for example, 3 stars give 162 or 171.
            if (Mathf.Abs(levelStars.localEulerAngles.z - 90.0f) < 1.0f)
            {	//按向上计算星星大小
                // Zero stars uses a scale of 0.1 rather than 0, and the strip is then hidden
                // below.
                levelStars.localScale = new Vector3(levelStars.localScale.x, stars > 0 ? stars*54 : 0.1f, 1);
            }
            else
            {	//按横向计算星星大小
                levelStars.localScale = new Vector3(stars > 0 ? stars*57 : 0.1f, levelStars.localScale.y, 1);
            }
            
            //放在这里主要是为了处理两张面
            NGUITools.SetActiveSelf(levelStars.gameObject, stars > 0);
		}
		
		if(lvlName != null)
		{
			if(cardLevel > 0)
			{
				lvlName.text = cardLevel.ToString();
				NGUITools.SetActiveSelf(lvlName.gameObject, true);
				if(lvlFrame != null)
				{
					NGUITools.SetActiveSelf(lvlFrame, true);
				}
			}
			else
			{
				NGUITools.SetActiveSelf(lvlName.gameObject, false);
				if(lvlFrame != null)
				{
					NGUITools.SetActiveSelf(lvlFrame, false);
				}
			}
		}
		
        if (cardFrameTop != null)
        {
            // Quality 1 to 4 map to green, blue, purple and gold, any other value falls back to
            // green, and the frame shows only when quality is above 0.
            if (quality == 1)
            {
                cardFrameTop.spriteName = "green";
            }
            else if (quality == 2)
            {
                cardFrameTop.spriteName = "blue";
            }
            else if (quality == 3)
            {
                cardFrameTop.spriteName = "purple";
            }
            else if (quality == 4)
            {
                cardFrameTop.spriteName = "gold";
            } else {
                cardFrameTop.spriteName = "green";
            }
            //放在这里主要是为了处理两张面
            NGUITools.SetActiveSelf(cardFrameTop.gameObject, quality > 0);
        }

		if(cardType != null)
		{
            // Kinds 0 to 4 each have an icon and any other kind uses stuff; the icon is hidden
            // only for -1.
            if (cardKind == 0)
            {
                cardType.spriteName = "power";
            }
            else if (cardKind == 1)
            {
                cardType.spriteName = "smooth";
            }
            else if (cardKind == 2)
            {
                cardType.spriteName = "smart";
            }
            else if (cardKind == 3)
            {
                cardType.spriteName = "monster";
            }
            else if (cardKind == 4)
            {
                cardType.spriteName = "stuff";
            } else {
                cardType.spriteName = "stuff";
            }
            //放在这里主要是为了处理两张面
            NGUITools.SetActiveSelf(cardType.gameObject, cardKind >= 0);
		}
    }
}
