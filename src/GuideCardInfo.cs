/*
 * Fills a card detail panel from a card name: the face through CardBagItem, and the text from the
 * card's base config and its skill configs. Show updates both and then activates the panel;
 * OnHideCardInfoFloatTip hides it again.
 */
using UnityEngine;
using EvdeRo;

public class GuideCardInfo : MonoBehaviour
{
    public CardBagItem CardRender;
    public UILabel Title;
    public UILabel Numbers;
    public UILabel Skills;
    public UILabel Description;

    public void Show(string CardName)
    {
        UpdateCardFace(CardName);
        UpdateCardInfo(CardName);

        NGUITools.SetActive(gameObject, true);
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Hides the panel only when a non-null object is passed.
    /// </summary>
    void OnHideCardInfoFloatTip(GameObject go)
    {
        if (go != null)
        {
            NGUITools.SetActive(gameObject, false);
        }
    }

    void UpdateCardFace(string CardName)
    {
        if (CardRender != null)
        {
            CardRender.CardName = CardName;
        }
    }

    /// <summary>
    /// If no base config is found for the name, the labels are left untouched and keep the previous
    /// card's text.
    /// </summary>
    void UpdateCardInfo(string CardName)
    {

        IStrKeyValueContainer baseConfig = CardInfoHelper.getCardBaseInfo(CardName);

        ISkillConfigManager skillConfigManager = EvdeRoCore.getCore().getSkillConfigManager();


        if (baseConfig != null)
        {
            Title.text = baseConfig.getString("CardName");

            // Puts one value per line: level/max level, attack, HP, then four fixed zeros. Level 3
            // of 10 with 120 attack and 800 HP gives 3/10, 120, 800 and four 0 lines.
            string strNumbers = string.Format("{0}/{1}\n{2}\n{3}\n{4}\n{5}\n{6}\n{7}\n",
                baseConfig.getUShort("Level"),
                baseConfig.getUShort("MaxLevel"),
                baseConfig.getUInt("InitialAttack"),
                baseConfig.getUInt("InitialHP"),
                0,0,0,0);

            // Two manual skills come from the manual library and one from the auto library. A name
            // with no config yields an empty entry, so the three sections keep their blank-line
            // layout.
            string strManualSkill1 = baseConfig.getString("ManualSkill1");
            string strManualSkill2 = baseConfig.getString("ManualSkill2");
            string strAutoSkill = baseConfig.getString("AutoSkill");
            IStrKeyValueContainer ManualSkill1Info = skillConfigManager.getManualSkillLibrary().getStrContainer(strManualSkill1);
            IStrKeyValueContainer ManualSkill2Info = skillConfigManager.getManualSkillLibrary().getStrContainer(strManualSkill2);
            IStrKeyValueContainer AutoSkill1Info = skillConfigManager.getAutoSkillLibrary().getStrContainer(strAutoSkill);
            string strSkills = string.Format("{0}\n\n{1}\n\n{2}",
                ((ManualSkill1Info != null) ? ManualSkill1Info.getString("Name") : string.Empty),
                ((ManualSkill2Info != null) ? ManualSkill2Info.getString("Name") : string.Empty),
                ((AutoSkill1Info != null) ? AutoSkill1Info.getString("Name") : string.Empty));
            string strDescription = string.Format("{0}\n\n{1}\n\n{2}",
                ((ManualSkill1Info != null) ? ManualSkill1Info.getString("Descript") : string.Empty),
                ((ManualSkill2Info != null) ? ManualSkill2Info.getString("Descript") : string.Empty),
                ((AutoSkill1Info != null) ? AutoSkill1Info.getString("Descript") : string.Empty));

            Numbers.text = strNumbers;
            Skills.text = strSkills;
            Description.text = strDescription;
        }
    }
}
