/*
 * Lists friends who can lend a given equipment and drives an EquipmentRent panel. Show asks Rent
 * for the target list and shows a waiting indicator if the request starts. OnUpdateCallback then
 * rebuilds the grid from the renting system's targets, reusing cached FriendEquipItem rows before
 * creating new ones from the template. After a successful rent, the rented row counts down three
 * minutes, every row's button is disabled and the remaining rent count is refreshed; when a
 * countdown expires, the list is requested again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using EvdeRo;

public class FriendEquipSelector : MonoBehaviour 
{
	public UILabel lbTitle;
	public UILabel lbNoFriend;
	public UIGrid Grid;
	public GameObject FriendItemTemplate;
	public EquipmentRent Rent;

	IList<FriendEquipItem> _itemCache;

	void Awake()
	{
		// Hooking the callbacks here requires Rent to be assigned before Awake runs.
		Rent.RentNotify = OnRentCallback;
		Rent.UpdateNotify = OnUpdateCallback;

		_itemCache = new List<FriendEquipItem>();
	}

	void OnDestroy()
	{
		if (Rent != null)
		{
			Rent.RentNotify = null;
			Rent.UpdateNotify = null;
		}

		Rent = null;

		if (_itemCache != null)
		{
			_itemCache.Clear();
			_itemCache = null;
		}
	}

	// Show
	public void Show(string entityName)
	{
		if (string.IsNullOrEmpty(entityName)) return;

		 if (Rent.FindFriendsByEquipment())
		 {
			 Waiting.Show();

             NGUITools.SetActive(gameObject, true);

			 int remainTimes = EvdeRoCore.getMyPlayerActivityCtrler().getRemainderEquipRentTimes();
			 lbTitle.text = "剩余租用次数: " + remainTimes;

			 NGUITools.SetActiveSelf(lbNoFriend.gameObject, false);
		}
	}

	 // Hide
	public void Hide()
	{
		Clear();

		NGUITools.SetActive(gameObject, false);
	}

	void Clear()
	{
		Transform tf = null;
		FriendEquipItem fei = null;

		int i = 0;
		int count = Grid.transform.childCount;
		for (; i < count; i++)
		{
			tf = Grid.transform.GetChild(i);
			fei = tf.GetComponent<FriendEquipItem>();

			if (fei == null)
			{
				NGUITools.SetActive(tf.gameObject, false);
				continue;
			}

			fei.Entity = null;
			// Rows are cleared, parked in the cache and deactivated, then detached below so the
			// grid no longer counts them.
			_itemCache.Add(fei);	// push to cache
			NGUITools.SetActive(tf.gameObject, false);
		}

		if (count > 0)
		{
			// DetachChildren removes every child, including those without FriendEquipItem, which
			// were only deactivated.
			Grid.transform.DetachChildren();
		}
	}

	void OnItemRentClicked(FriendEquipItem item)
	{
		if (item != null)
		{
			 Rent.RentFromFirend(item);
		}
	}

	void OnItemExpired(FriendEquipItem item)
	{
		if (Rent.FindFriendsByEquipment())
		{
			Waiting.Show();
		}
	}

	void OnUpdateCallback(bool success)
	{
		Waiting.Hide();

		if (!success)
		{
			NGUITools.SetActiveSelf(lbNoFriend.gameObject, true);
			Clear();
			return;
		}

		IEquipRenting er = EvdeRoCore.getCore().getEquipRenting();
		if (er == null) return;
		Clear();

		GameObject go = null;

		int targetCount = er.getTargetCount();
		for (int i = 0; i < targetCount; ++i )
		{
			if (_itemCache.Count > 0)
			{
				// Reuses the first cached row by reparenting it under the grid before any new row
				// is instantiated.
				go = _itemCache[0].gameObject;
				go.transform.parent = Grid.transform;
				NGUITools.SetActive(go, true);
				_itemCache.RemoveAt(0);
			}
			else
			{
				go = NGUITools.AddChild(Grid.gameObject, FriendItemTemplate);
			}

			FriendEquipItem fei = go.GetComponent<FriendEquipItem>();
			if (fei != null)
			{
				fei.Entity = er.getTarget(i);
				fei.Enable(true);
				// -1 stops any earlier countdown, so the row keeps the price text just set.
				fei.SetRent(-1);
			}
		}

		if (targetCount > 0)
		{
			Grid.Reposition();
		}
		else
		{
			NGUITools.SetActiveSelf(lbNoFriend.gameObject, true);
		}
	}

	void OnRentCallback(FriendEquipItem item, bool success)
	{
		if (item != null && success)
		{
			int num = Grid.transform.childCount;
			for (int i = 0; i < num; i++)
			{
				Transform obj = Grid.transform.GetChild(i);
				FriendEquipItem child = obj.gameObject.GetComponent<FriendEquipItem>();
				if (child == null) continue;

				if (item == child)
				{
					// The rented row starts a 3-minute countdown, and all other rows stop theirs.
					child.SetRent(3);
				}
				else
				{
					child.SetRent(-1);
				}

				child.Enable(false);
			}

			int remainTimes = EvdeRoCore.getMyPlayerActivityCtrler().getRemainderEquipRentTimes();
			lbTitle.text = "剩余租用次数: " + remainTimes;
		}
	}
}
