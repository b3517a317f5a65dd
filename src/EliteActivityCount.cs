/*
 * Shows, once at Start, how many elite activity entries the player has left: the MaxEliteTimes
 * config value minus the player's recorded EliteActivity count, so 5 and 2 give 3. The label does
 * not change afterwards.
 */
using UnityEngine;
using EvdeRo;

public class EliteActivityCount : MonoBehaviour
{
    public UILabel m_lbActivityCount;
	// Use this for initialization
	void Start()
	{
        if (m_lbActivityCount != null)
        {
            IPlayerManager pMgrPlayer = EvdeRoCore.getCore().getPlayerManager();
            if (pMgrPlayer != null)
            {
                IEntity pMyPlayer = pMgrPlayer.getMyPlayerEntity();
                ICtrler pPARCtrler = pMyPlayer.findCtrler("PlayerActivityRecord");
                int remainderEnterSweepTimes = pPARCtrler.getProperty().getInt("EliteActivity");
                remainderEnterSweepTimes = EvdeRoCore.getCore().getMiscConfig().getInt("MaxEliteTimes") - remainderEnterSweepTimes;
                m_lbActivityCount.text = remainderEnterSweepTimes.ToString();
            }
        }
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
}
