using UnityEngine;
using EvdeRo;

/// <summary>
/// Win panel of the fight result scene: the award, a PVE map's stars and spoils, and the knighthood a PVP fight
/// raised. PVPFight records the knighthood before the fight.
/// </summary>
public class WinPanel : MonoBehaviour
{
    public static ushort m_BeforeKnighthood;

    public UILabel m_labCoin;
    public UILabel m_labExp;
    public UILabel m_labGold;
    public UILabel m_labPrestige;
    public UILabel m_labItems;
    public UISprite[] m_spStars;
    public GameObject m_Knighthood;
    public UILabel m_labKnighthood;
    public string m_KnighthoodText;     // {0}: the new knighthood's name

    public void Show(int Coin, int Exp, int Gold, uint Prestige)
    {
        m_labCoin.text = Coin.ToString();
        m_labExp.text = Exp.ToString();
        m_labGold.text = Gold.ToString();
        m_labPrestige.text = Prestige.ToString();
        m_labItems.text = string.Empty;
        for (int i = 0; i < m_spStars.Length; i++)
        {
            NGUITools.SetActive(m_spStars[i].gameObject, false);
        }

        // Only the PVP fight scene records the knighthood before the fight, so only a PVP result compares it.
        ushort Knighthood = PlayerInfoHelpler.getMyPlayerKnighthood();
        bool bRisen = FightResultUI.UseCase != FightResultUI.EFightResultUseCase.frucPVE && Knighthood > m_BeforeKnighthood;
        NGUITools.SetActive(m_Knighthood, bRisen);
        if (bRisen)
        {
            string Name = EvdeRoCore.getCore().getPlayerKnighthoodTable().getName(Knighthood);
            m_labKnighthood.text = string.Format(m_KnighthoodText, Name);
        }
    }

    /// <summary>
    /// The map's award, its stars (e.g. 2 lights the first two) and the names of the cards and equipment it gave.
    /// </summary>
    public void ShowPVE(IPVE PVE)
    {
        Show(PVE.getCurAwardCoin(), PVE.getCurAwardExp(), PVE.getCurAwardGold(), PVE.getCurAwardPrestige());

        int Star = PVE.getCurStar();
        for (int i = 0; i < m_spStars.Length; i++)
        {
            NGUITools.SetActive(m_spStars[i].gameObject, i < Star);
        }

        string Items = string.Empty;
        for (int i = 0; i < PVE.getCurAwardCardCount(); i++)
        {
            Items += PVE.getCurAwardCard(i).findCtrler("CardBaseInfo").getProperty().getString("CardName") + " ";
        }
        for (int i = 0; i < PVE.getCurAwardEquipCount(); i++)
        {
            Items += PVE.getCurAwardEquip(i).findCtrler("EquipBaseInfo").getProperty().getString("EquipName") + " ";
        }
        m_labItems.text = Items.Trim();
    }
}
