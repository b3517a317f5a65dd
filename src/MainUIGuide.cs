/*
 * Runs the newcomer guide for the main UI. Awake loads guide progress and disables this component
 * once the guide is finished. Otherwise each enable starts a coroutine that waits half a second,
 * registers the main UI buttons as guide steps and then starts the guide.
 */
using UnityEngine;
using System.Collections;

public class MainUIGuide : MonoBehaviour
{
	public GameObject BtnFightPos;
	public GameObject BtnPvE;
	public GameObject BtnSlot;
	public GameObject BtnBuild;
	public GameObject BtnReward;
	// Use this for initialization
	void Awake()
	{
		FresherGuide fg = FresherGuide.Instance;
		if(fg != null)
		{
			fg.LoadGuide();
			if(fg.Finished)
			{
				enabled = false;
				return;
			}
		}
	}

	IEnumerator ShowGuideCo()
	{
		yield return new WaitForSeconds(0.5f);
		
		FresherGuide fg = FresherGuide.Instance;
		if(fg!=null && !fg.Finished)
		{
			// StartGuide is called only after every trigger is registered.
			fg.RegisterTrigger(FresherGuide.E_GuildType.Guild_MainUI, 1, BtnFightPos);	//阵容
			fg.RegisterTrigger(FresherGuide.E_GuildType.Guild_MainUI, 2, BtnPvE);		//战役
			// Steps are keyed by number, not by registration order, and BtnPvE is bound to three
			// of them.
			fg.RegisterTrigger(FresherGuide.E_GuildType.Guild_MainUI, 3, BtnPvE);		//战役区域,没有用,但是同步与服务器
			fg.RegisterTrigger(FresherGuide.E_GuildType.Guild_MainUI, 7, BtnPvE);		//战役关卡
			fg.RegisterTrigger(FresherGuide.E_GuildType.Guild_MainUI, 4, BtnSlot);		//老虎机
			fg.RegisterTrigger(FresherGuide.E_GuildType.Guild_MainUI, 5, BtnReward);	//宝箱
			fg.StartGuide(FresherGuide.E_GuildType.Guild_MainUI);
		}
	}
	
	void OnEnable()
	{
		FresherGuide fg = FresherGuide.Instance;
		if(fg != null && !fg.Finished)
			StartCoroutine(ShowGuideCo());
	}
}
