/*
 * Lists the ladder players nearest the player's own rank as rows cloned from a prefab. A top-list
 * listener is registered on Start and OnEnable, at most once because of the null check, and it
 * calls Refresh after each top-list update. The listener is removed on destroy or quit.
 */
using UnityEngine;
using EvdeRo;

public class PVPNearestTenUIListener : EvdeRo.IPVPTopListListener
{
	public PVPNearestTenUI m_PVPNearestTenUI = null;
	public override void onAfterUpdatePVPTopList(IPVPTopList pPVPTopList, int Reserve)
	{
		m_PVPNearestTenUI.Refresh();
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

public class PVPNearestTenUI : MonoBehaviour
{
	public PVPTopListItem ItemPrefab;
	PVPNearestTenUIListener m_Listener;

	// Use this for initialization
	void Start ()
	{
		registerListener();
	}

	void registerListener()
	{
		IPVPTopList pPVPTopList = EvdeRoCore.getCore().getPVPTopList();
		if (pPVPTopList != null)
		{
			if (m_Listener == null)
			{
				m_Listener = new PVPNearestTenUIListener();
				m_Listener.m_PVPNearestTenUI = this;
				pPVPTopList.registerListener(m_Listener);
			}
		}
	}

	// Update is called once per frame
	void Update ()
	{

	}

	void onDisable()
	{
	}

	void OnEnable()
	{
		registerListener();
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
		int Count = pPVPTopList.getNearestCount();
		int MyUserId = EvdeRoCore.getCore().getAccount().getUserId();
		for (int c = this.transform.childCount - 1; c >= 0; --c) {
			Transform OldRow = this.transform.GetChild(c);
			if (OldRow.GetComponent<PVPTopListItem>() != null) {
				// Destroy only takes effect at the end of the frame, so the row is detached first
				// to keep it out of the grid layout below.
				OldRow.parent = null;
				Destroy(OldRow.gameObject);
			}
		}
		for (int i = 0; i < Count; ++i) {
			SPVPTopListItem Item = pPVPTopList.getNearestItem(i);
			// The player's own entry is skipped, which leaves a gap in the row names.
			if (MyUserId == Item.UserId)
	            continue;
			GameObject ItemObj = Instantiate(ItemPrefab.gameObject) as GameObject;
			if (ItemObj != null) {
				// The index is zero-padded, e.g. 7 becomes "0007", so alphabetical order of the
				// names matches numeric order; "10" would otherwise sort before "9".
				ItemObj.name = i.ToString("D4");
				ItemObj.transform.parent = this.transform;
				ItemObj.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
				ItemObj.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
				PVPTopListItem TopItemUI = ItemObj.GetComponent<PVPTopListItem>();
				TopItemUI.init(Item, false);
			}
		}
		UIGrid mUIGrid = this.GetComponent<UIGrid>();
		// This flags the grid to lay out its children, which now include only the new rows.
		mUIGrid.repositionNow = true;
	}

	void OnApplicationQuit()
	{
		clearListener();
	}

	void OnDestroy()
	{
		clearListener();
	}
}
