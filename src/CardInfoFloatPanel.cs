/*
 * Floating panel that shows one card's art, title, stats, evolvability, description and skills,
 * either from a card entity or from a card name alone. Setting target, or calling ShowCardDetails
 * or ShowCardByName, fills the labels and then calls Show, which animates the panel in when it has
 * an Animation. When that animation ends, OnMoveOut plays the card's sound and restarts the card
 * art's own animation. Hide animates the panel out only while a card name is set; otherwise it
 * deactivates it at once.
 */
using UnityEngine;
using EvdeRo;

public class CardInfoFloatPanel : MonoBehaviour
{
	public CardBagItem CardRender;
	public UILabel Title;
	public UILabel Upgradable;
	public UILabel Numbers1;
	public UILabel Numbers2;
	public UILabel Skills;
	public UILabel Description1;
	public UILabel Description2;
	public UILabel Description3;
	public UILabel Description4;
	public UILabel Desc;

	/// <summary>
	/// Object whose card is shown. Only target sets it, and only for items with an entity.
	/// </summary>
	private GameObject _card;
	public bool DefaultHide = true;

	/// <summary>
	/// Setting null or the current object just shows the panel again. Items without an entity are
	/// shown by name; otherwise the object is stored and the face and stats are refreshed from its
	/// entity.
	/// </summary>
	public GameObject target
	{
		get { return _card; }
		set 
		{
			if (value == null || _card == value)
			{
				Show();
				return;
			}

			CardBagItem cbi = value.GetComponent<CardBagItem>();
			if (cbi.m_CardEntity == null)
			{
				ShowCardByName(cbi.CardName);
			}
			else
			{
				if (_card != null && _card != value)
				{
					CardBagItem cbt = _card.GetComponent<CardBagItem>();
					if (cbt == cbi)
					{
						Show();
						return;
					}
				}

				_card = value;
				Show();

				UpdateCardFace(cbi.m_CardEntity);
				UpdateCardInfo(cbi.m_CardEntity);
			}
		}
	}

	/// <summary>
	/// With an Animation, the panel is enabled and moved in, and the card sound waits for
	/// OnMoveOut; without one, the sound plays at once.
	/// </summary>
	private void Show()
	{
		Animation a = gameObject.GetComponent<Animation>();
		if (a != null)
		{
			ActiveAnimation.Play(a, "MoveCenter2", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
			ActiveAnimation aa = gameObject.GetComponent<ActiveAnimation>();
			if (aa != null)
			{
				aa.onFinished = this.OnMoveOut;
			}
		}
		else
		{
			NGUITools.SetActive(gameObject, true);
			if (CardRender != null && CardRender.CardName != null)
			{
				CardSound.getCardSound().Play(CardRender.CardName);
			}
		}
	}

	private void Hide()
	{
		// An empty name is the hidden state set by ShowCardDetails(null), so the panel is switched
		// off without animation.
		if (CardRender != null && CardRender.CardName != null && CardRender.CardName != string.Empty)
		{
			Animation a = gameObject.GetComponent<Animation>();
			if (a != null)
			{
				ActiveAnimation.Play(a, "MoveLeft2", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterForward);
				ActiveAnimation aa = gameObject.GetComponent<ActiveAnimation>();
				if (aa != null)
				{
					// Cleared so OnMoveOut does not play the sound while moving out.
					aa.onFinished = null;
				}
			}
			else
			{
				NGUITools.SetActive(gameObject, false);
			}
		}
		else
		{
			NGUITools.SetActive(gameObject, false);
		}
	}

	/// <summary>
	/// Hides the panel at start unless a target or a card name is already set.
	/// </summary>
	public void Start()
	{
		if (DefaultHide && _card == null)
		{
			if (CardRender != null)
			{
				if (string.IsNullOrEmpty(CardRender.CardName))
				{
					ShowCardDetails(null);
				}
			}
			else
			{
				ShowCardDetails(null);
			}
		}
	}

	/// <summary>
	/// While the panel's animation plays, z is forced to -500 after each frame's animation update,
	/// whatever the clips set.
	/// </summary>
	private void LateUpdate()
	{
		if (animation != null && animation.isPlaying)
		{
			Vector3 pos = transform.localPosition;
			transform.localPosition = new Vector3(pos.x, pos.y, -500);
		}
	}

	public void ShowCardDetails(IEntity card)
	{
		if (card == null)
		{
			// Clearing the name first makes Hide take the direct deactivate path.
			if (CardRender != null)
			{
				CardRender.CardName = string.Empty;
			}
			Hide ();
			return;
		}

		UpdateCardFace(card);
		UpdateCardInfo(card);
		Show();
	}

	public void ShowCardByName(string innerName)
	{
		if (string.IsNullOrEmpty(innerName))
		{
			return;
		}

		if (CardRender != null)
		{
			CardRender.CardName = innerName;
		}

		// Name-only display: stats come from the base definition, and fields with no source there
		// are shown as 0.
		IStrKeyValueContainer cih = CardInfoHelper.getCardBaseInfo(innerName);
		if (cih != null)
		{
			Title.text = cih.getString("CardName");
			if (CardRender.levelStars != null)
			{
				// Level stars follow the title at 32 units per character plus 10, so a 4-character
				// title at x 0 puts them at x 138.
				float x = Title.transform.localPosition.x + Title.text.Length * 32.0f + 10.0f;
                CardRender.levelStars.transform.parent.localPosition = new Vector3(x, 352.0f, 0);
			}
			Numbers1.text = string.Format(
				"{0}/{1}\n{2}\n{3}\n{4}", 
				new object[] { cih.getUShort("Level"), cih.getUShort("MaxLevel"), cih.getUInt("InitialHP"), 0, 0}
				);
			Numbers2.text = string.Format(
				"{0}\n{1}\n{2}\n{3}", 
				new object[] { cih.getUInt("Cost"), cih.getUInt("InitialAttack"), 0, 0 }
				);

			IElementDefine define = EvdeRoCore.getElementSystem().getDefineLibrary().getElementDefine(innerName);
			if (define != null)
			{
				Desc.text = define.getDescription();
			}

            if (EvdeRoCore.getCore().getCardEvolveTable().hasEvolveRelation(innerName))
            {
                Upgradable.text = "[00FF00]可进化[-]";
            }
            else
            {
                Upgradable.text = "[FF0000]不可进化[-]";
            }

			UpdateSkillInfo(cih);
		}
		Show();
	}

	private void UpdateCardFace(IEntity item)
	{
		if (CardRender != null && item !=null)
		{
			CardRender.InitializeCard(item);
		}
	}

    private void UpdateCardInfo(IEntity item)
    {
        if (item == null)
        {
            return;
        }

        CCtrlerCardBaseInfo cbic = EvdeRoCore.getCardBaseInfoCtrler(item);
        IStrKeyValueContainer cih = CardInfoHelper.getCardBaseInfo(item);
        IUniqueId id = EvdeRoCore.getCardUniqueId(item);
        // Evolvability is updated only for cards with a unique id; otherwise the label keeps its
        // previous text.
        if (id != null)
        {
            bool ok = EvdeRoCore.getCore().getCardEvolveTable().hasEvolveRelation(item.getDefine().getName());
            if (ok)
            {
                Upgradable.text = "[00FF00]可进化[-]";
            }
            else
            {
                Upgradable.text = "[FF0000]不可进化[-]";
            }
        }

        if (cbic != null && cih != null)
        {
            Title.text = cih.getString("CardName");
            if (CardRender.levelStars != null)
            {
                float x = Title.transform.localPosition.x + Title.text.Length * 32.0f + 10.0f;
                CardRender.levelStars.transform.parent.localPosition = new Vector3(x, 352.0f, 0);
            }
            // Rates are scaled to percent and truncated, e.g. 0.157 shows 15%.
            string szNumbers = string.Format(
                "{0}/{1}\n{2}\n{3}%\n{4}%",
                new object[] { cih.getUShort("Level"), 
								cih.getUShort("MaxLevel"), 
								cbic.getHP(), 
								(int)(100.0f * cbic.getCurMis()), 
								(int)(100.0f * cbic.getCurFastness()) }
                );
            Numbers1.text = szNumbers;

            szNumbers = string.Format(
                "{0}\n{1}\n{2}%\n{3}%",
                new object[] { cih.getUInt("Cost"), 
								 cbic.getAttack(), 
								 (int)(100.0f * cbic.getCurBreakOut()), 
								 (int)(100.0f * cbic.getCurLuck()) }
                );
            Numbers2.text = szNumbers;

            Desc.text = item.getDefine().getDescription();

            UpdateSkillInfo(cih);
        }
    }


	/// <summary>
	/// Fills skill names and descriptions from the card's skill keys. Missing skills show empty
	/// text, except a missing component skill, whose name shows a fixed text.
	/// </summary>
	private void UpdateSkillInfo(IStrKeyValueContainer cih)
	{
		ISkillConfigManager manager = EvdeRoCore.getCore().getSkillConfigManager();
		if (manager == null)
		{
			return;
		}

		string manual1 = cih.getString("ManualSkill1");
		string manual2 = cih.getString("ManualSkill2");
		string auto = cih.getString("AutoSkill");
        string comp1 = cih.getString("ComponentSkill1");

		IStrKeyValueContainer manualSkill1 = manager.getManualSkillLibrary().getStrContainer(manual1);
		IStrKeyValueContainer manualSkill2 = manager.getManualSkillLibrary().getStrContainer(manual2);
		IStrKeyValueContainer autoSkill = manager.getAutoSkillLibrary().getStrContainer(auto);
        IStrKeyValueContainer componentSkill = manager.getAutoSkillLibrary().getStrContainer(comp1);

        string subcolor = "-";
        short qua = 1;
        // A missing auto skill counts as quality 1. Qualities 1 to 3 map to their own colors and
        // any other value to FF6400; the color wraps the auto skill name as NGUI markup.
        if (autoSkill != null) qua = autoSkill.getShort("Quality");
        if (qua == 1)
        {
            subcolor = "E82CFF";
        }
        else if (qua == 2)
        {
            subcolor = "2059FF";
        }
        else if (qua == 3)
        {
            subcolor = "F918E0";
        }
        else
        {
            subcolor = "FF6400";
        }

		string text = string.Format(
			"{0}\n\n\n{1}\n\n\n[{2}]{3}[-]\n\n\n{4}",
            new object[] { manualSkill1 != null ? manualSkill1.getString("Name") : string.Empty,
							manualSkill2 != null ? manualSkill2.getString("Name") : string.Empty,
                            subcolor,
							autoSkill != null ? autoSkill.getString("Name") : string.Empty, 
							componentSkill != null ? componentSkill.getString("Name") : "无"}
			);
		Skills.text = text;

		Description1.text = manualSkill1 != null ? manualSkill1.getString("Descript") : string.Empty;
		Description2.text = manualSkill2 != null ? manualSkill2.getString("Descript") : string.Empty;
		Description3.text = autoSkill != null ? autoSkill.getString("Descript") : string.Empty;
        Description4.text = componentSkill != null ? componentSkill.getString("Descript") : string.Empty;
	}


	// Message from parent panel
	private void OnHideCardInfoFloatTip(GameObject go)
	{
		// Private, so it is reached only by name through Unity messaging.
		Hide();
	}


	/// <summary>
	/// Finish callback of the move-in animation. It unhooks itself so it runs once per Show, plays
	/// the card's sound and restarts the card art's default clip from the start.
	/// </summary>
	private void OnMoveOut(ActiveAnimation aa)
	{
		if (aa != null)
		{
			aa.onFinished = null;
		}

		if (CardSound.getCardSound() != null)
		{
			if (CardRender != null && CardRender.CardName != null)
			{
				CardSound.getCardSound().Play(CardRender.CardName);
			}

			Animation anim = CardRender.animation;
			if (anim != null && anim.clip != null)
			{
				anim[anim.clip.name].time = 0.0f;
				anim.Play(anim.clip.name);
			}
		}

	}

}
