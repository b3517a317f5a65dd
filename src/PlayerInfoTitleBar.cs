/*
 * Holds label and slider references for a title bar, plus a listener type that maps coin, gold,
 * power and level changes onto its own widgets. The MonoBehaviour here creates and registers no
 * listener.
 */
using UnityEngine;
using EvdeRo;

public class PlayerPropertyListenerForTitleBar : IStrKeyValueContainerListener
{
	public UILabel		LabCoin;
	public UILabel		LabGold;
	public UILabel		LabPower;
	public UILabel		labFriendlyBean;
	public UILabel		labNickName;
	public UILabel		labLevel;
	public int			m_MaxPower;
	public UISlider	pbExp;
	public UISlider	pbPower;
	
	public override void onChangeInt(IStrKeyValueContainer pContainer, SStrKeyValuePairInt Pair)
	{
		if (Pair.Key == EntityCtrlerPropertyNames.PlayerBaseInfo.Coin)
		{
			LabCoin.text = Pair.Value.ToString();
			return;
		}
		
		if (Pair.Key == EntityCtrlerPropertyNames.PlayerBaseInfo.Gold)
		{
			LabGold.text = Pair.Value.ToString();
			return;
		}
		
		if (Pair.Key == EntityCtrlerPropertyNames.PlayerBaseInfo.Power)
		{
			// Power is shown against the listener's m_MaxPower. A value of 30 with a max of 120
			// shows 30/120 and a slider of 0.25.
			LabPower.text = Pair.Value.ToString() + @"/" + m_MaxPower.ToString();
			pbPower.sliderValue = (float)Pair.Value / (float)m_MaxPower;
			return;
		}
		
		if (Pair.Key == EntityCtrlerPropertyNames.PlayerBaseInfo.Level)
		{
			labLevel.text = "LV " + Pair.Value.ToString();
			return;
		}
	}
}

public class PlayerInfoTitleBar : MonoBehaviour 
{
	public UILabel		LabCoin;
	public UILabel		LabGold;
	public UILabel		LabPower;
	public UILabel		labNickName;
	public UILabel		labLevel;
	public int			m_MaxPower;
	public UISlider		pbExp;
	public UISlider		pbPower;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
