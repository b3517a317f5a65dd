using UnityEngine;
using EvdeRo;

/// <summary>
/// Level-up panel of the fight result scene: the player values the fight scenes captured before the fight against
/// those now. It shows only when the fight raised the level; closing it shows the feature the new level opens.
/// </summary>
public class FightUpgrade : MonoBehaviour
{
    public static ushort LvBeforeFight;
    public static uint ExpBeforeFight;
    public static int CardBagCapacity;
    public static int FriendUpperLimit;
    public static uint Cost;

    public UILabel m_labLevel;
    public UILabel m_labExp;
    public UILabel m_labCost;
    public UILabel m_labCardBag;
    public UILabel m_labFriend;
    public string m_ChangeText;         // {0} before the fight, {1} now
    public AudioClip m_Sound;

    /// <summary>
    /// True when the level rose. The exp label shows what the fight added, e.g. 1200 before and 1230 now gives "+30".
    /// </summary>
    public bool Show()
    {
        IStrKeyValueContainer BaseInfo = PlayerInfoHelpler.getMyPlayerBaseInfoProperty();
        ushort Level = BaseInfo.getUShort("Level");
        if (Level <= LvBeforeFight)
        {
            NGUITools.SetActive(gameObject, false);
            return false;
        }

        m_labLevel.text = string.Format(m_ChangeText, LvBeforeFight, Level);
        m_labExp.text = "+" + ((uint)BaseInfo.getInt("Exp") - ExpBeforeFight).ToString();
        m_labCost.text = string.Format(m_ChangeText, Cost, EvdeRoCore.getMyPlayerBaseInfoCtrler().getCost());
        m_labCardBag.text = string.Format(m_ChangeText, CardBagCapacity, BaseInfo.getInt("CardBagCapacity"));
        m_labFriend.text = string.Format(m_ChangeText, FriendUpperLimit, BaseInfo.getInt("FriendUpperLimit"));
        NGUITools.SetActive(gameObject, true);
        NGUITools.PlaySound(m_Sound);
        return true;
    }

    void OnClickClose()
    {
        NGUITools.SetActive(gameObject, false);
        DialogFunctionOpen.ShowDialog();
    }
}
