/*
 * Shows the nicknames of the ladder's top entries in a fixed set of labels, refreshed by a
 * listener after each top-list update. The listener exists only while the component is enabled.
 * OnEnable and Start register it at most once, and OnDisable, OnDestroy and OnApplicationQuit
 * remove it.
 */
using UnityEngine;
using EvdeRo;

public class PVPTopTenUIListener : EvdeRo.IPVPTopListListener
{
	public PVPTopTenUI m_PVPTopTenUI = null;
	public override void onAfterUpdatePVPTopList(IPVPTopList pPVPTopList, int Reserve)
	{
		m_PVPTopTenUI.Refresh();
	}

	public override void onStartPVPPK(IPVPTopList pPVPTopList, int TargetIndex, int Result)
	{
		
	}

	public override void onGoPVPPK(IPVPTopList pPVPTopList, int Result, int NewIndex, IIntKeyValueContainer pReplayData)
	{
		
	}

	public override void onQuitPVPPK(IPVPTopList pPVPTopList, int TargetIndex)
	{
		
	}

	public override void onCleanCoolingResult(IPVPTopList pPVPTopList, int Result)
	{
		
	}
}

public class PVPTopTenUI : MonoBehaviour
{
	public UILabel[] m_labHeros;
	public string m_NullText;
	PVPTopTenUIListener m_Listener;
	// Use this for initialization
	void Start ()
	{
	    registerListener();
	}

	// Update is called once per frame
	void Update ()
	{

	}

	void registerListener()
	{
		IPVPTopList pPVPTopList = EvdeRoCore.getCore().getPVPTopList();
		if (m_Listener == null)
		{
			if (pPVPTopList != null)
			{
				m_Listener = new PVPTopTenUIListener();
				m_Listener.m_PVPTopTenUI = this;
				pPVPTopList.registerListener(m_Listener);
			}
		}
	}

	void clearListener()
	{
		if (m_Listener != null)
		{
			IPVPTopList pPVPTopList = EvdeRoCore.getCore().getPVPTopList();
			pPVPTopList.unregisterListener(m_Listener);
			m_Listener = null;
		}
	}
	
	public void Refresh()
	{
        IPVPTopList pPVPTopList = EvdeRoCore.getCore().getPVPTopList();
		int Count = pPVPTopList.getTopTenCount();
		for (int i = 0; i < m_labHeros.Length; ++i)
		{
			// Labels beyond the number of entries get m_NullText, so 3 entries and 10 labels leave
			// 7 showing it. Entries beyond the label count are not shown.
			if (i < Count)
			{
				SPVPTopListItem Item = pPVPTopList.getTopTenItem(i);
				m_labHeros[i].text = Item.NickName;
			}
			else
			{
				m_labHeros[i].text = m_NullText;
			}
		}
	}

	void OnApplicationQuit()
	{
		clearListener();
	}

	void OnDestroy()
	{
		clearListener();
	}

	void OnEnable()
	{
		registerListener();
	}

	void OnDisable()
	{
		clearListener();
	}
}
