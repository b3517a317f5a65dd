/*
 * Each frame, tints the coin label with the normal colour while coin is below the coffer
 * building's coin limit, and with the alarm colour once coin reaches the limit.
 */
using UnityEngine;

using EvdeRo;


public class PlayerCoinColor : MonoBehaviour {

	public UILabel LabCoin;
	public Color	m_NormalColor;
	public Color	m_AlarmColor;

	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerInfoHelpler.isValidMyPlayer())
		{
			CCtrlerPlayerBaseInfo	pBaseCtrler = EvdeRoCore.getMyPlayerBaseInfoCtrler();
			int iCoinMax = pBaseCtrler.getBuildingLevelItem(BuildingType.btCoffer).CoinUpperLimit;
			
			// With a limit of 5000, 4999 coins gives the normal colour and 5000 gives the alarm
			// colour.
			if (PlayerInfoHelpler.getMyCoin() < iCoinMax)
			{
				LabCoin.color = m_NormalColor;
			}
			else
			{
				LabCoin.color = m_AlarmColor;
			}
		}
	}
}
