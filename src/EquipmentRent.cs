/*
 * Runs the panel for renting an equipment item from a friend. Show fills the icon and description,
 * while FindFriendsByEquipment and RentFromFirend start asynchronous requests on the core's
 * IEquipRenting and register a nested listener. The listener's completion callbacks reach
 * UpdateResponse and RentResponse, which clear _waiting, pass the result out through UpdateNotify
 * and RentNotify, and show a hint on a nonzero code. _waiting blocks a new request while one is
 * pending, and _dirty records a successful target refresh and is sent upward with OnRentClosed.
 */
using UnityEngine;
using EvdeRo;

public class EquipmentRent : MonoBehaviour
{
	public UIButton btnOK;
	public UILabel lbDesc;
	public UILabel lbMiss;
	public EquipmentIcon Icon;

	FriendEquipItem _curItem = null;

	// callback
	public delegate void OnRentCallback(FriendEquipItem item, bool success);
	public delegate void OnUpdateCallback(bool success);

	[HideInInspector]
	public OnRentCallback RentNotify;
	[HideInInspector]
	public OnUpdateCallback UpdateNotify;

	EquipRentListener _listener = null;
	bool _waiting = false;
	bool _dirty = false;

	/// <summary>
	/// Forwards renting-system completions to the owning panel and ignores onNotifyRent.
	/// </summary>
	class EquipRentListener : IEquipRentingListener
	{
		EquipmentRent _er = null;

		public EquipRentListener(EquipmentRent er)
		{
			_er = er;
		}


		public override void onUpdateTargetsCompleted(IEquipRenting pEquipRenting, int ErrorCode)
		{
			_er.UpdateResponse(ErrorCode);
		}

		public override void onRentCompleted(IEquipRenting pEquipRenting, int ErrorCode)
		{
			_er.RentResponse(ErrorCode);
		}

		public override void onNotifyRent(IEquipRenting pEquipRenting, string DefineName, int Price)
		{

		}
	}

	/// <summary>
	/// Unregisters the listener so completions no longer call into a destroyed panel; when the
	/// renting system is missing it returns before the flags are reset.
	/// </summary>
	void OnDestroy()
	{
		if (_listener != null)
		{
			IEquipRenting er = EvdeRoCore.getCore().getEquipRenting();
			if (er == null) return;
			er.unregisterListener(_listener);
			_listener = null;
		}

		_waiting = false;
		_dirty = false;
		_curItem = null;
	}

	// Show
	public void Show(string entityName, bool miss)
	{
		if (string.IsNullOrEmpty(entityName)) return;

		NGUITools.SetActive(gameObject, true);

		Icon.EntityName = entityName;
		// Set after EntityName, which sets IsPiece from the definition, so the panel always shows
		// the piece overlay.
		Icon.IsPiece = true;

		string equipName = string.Empty;
		IElementDefine define = EvdeRoCore.getElementSystem().getDefineLibrary().getElementDefine(entityName);
		if (define != null)
		{
			IStrKeyValueContainer equip = define.getPropertyDefaultValues().getStrContainer("Equip");
			equipName = equip.getString("Description");
		}
		lbDesc.text = equipName;

		NGUITools.SetActiveSelf(lbMiss.gameObject, miss);
		// OK stays disabled until RentResponse reports a successful rent.
		btnOK.collider.enabled = false;

		_waiting = false;
		_dirty = false;
	}

	// Hide
	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}


	public void RentFromFirend(FriendEquipItem item)
	{
		if (_waiting)
		{
			return;
		}

		IEquipRenting er = EvdeRoCore.getCore().getEquipRenting();
		if (er == null) return;

	    EquipRentingTarget target = item.Entity;
		// A zero return means the request was accepted and its outcome arrives later through the
		// listener; any other value is reported at once.
		int re = er.rent(target.UserId, Icon.EntityName);
		if (re == 0)
		{
			_waiting = true;

			if ( _listener == null)
			{
				_listener = new EquipRentListener(this);
			}

			// Registered on every accepted request, reusing a single listener instance.
			er.registerListener(_listener);
			// Kept so RentResponse can tell the caller which row was rented.
			_curItem = item;
		}
		else
		{
			_waiting = false;
			ReportError(re);
		}
	}

	// 主动找好友借时，发送应答。成功万事大吉
	public bool FindFriendsByEquipment()
	{
		if (_waiting) return false;

		IEquipRenting er = EvdeRoCore.getCore().getEquipRenting();
		if (er == null) return false;
		int re = er.updateTargets(Icon.EntityName);
		if (re == 0)
		{
			_waiting = true;

			if (_listener == null)
			{
				_listener = new EquipRentListener(this);
			}

			er.registerListener(_listener);

			return true;
		}

		_waiting = false;
		ReportError(re);
		return false;
	}	

	public void UpdateResponse(int code)
	{
		_waiting = false;

		if (code == 0)
		{
			_dirty = true;

			if (UpdateNotify != null)
			{
				UpdateNotify(true);
			}
		}
		else
		{
			if (UpdateNotify != null)
			{
				UpdateNotify(false);
			}

			ReportError(code);
		}
	}

	public void RentResponse(int code)
	{
		_waiting = false;

		if(code == 0)
		{
			// 记住租用成功，把结果告诉我上级；
			if (RentNotify != null)
			{
				RentNotify(_curItem, true);
			}

			Hint.ShowHint("向好友租借成功，3分钟后将自动归还", false);

			btnOK.collider.enabled = true;
			btnOK.UpdateColor(true, true);

			NGUITools.SetActiveSelf(lbMiss.gameObject, false);
		}
		else
		{
			if (RentNotify != null)
			{
				RentNotify(_curItem, false);
			}

			ReportError(code);
		}
	}

	void OnOK(GameObject go)
	{
		SendMessageUpwards("OnRentClosed", _dirty, SendMessageOptions.DontRequireReceiver);
	}

	void OnClosed(GameObject go)
	{
		SendMessageUpwards("OnRentClosed", _dirty, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Codes 9, 10, 11 and 13 get their own message, and every other code shows a generic
	/// unknown-error text.
	/// </summary>
	static void ReportError(int code)
	{
		string errorString = "未知错误";
		if (code == 9)
		{
			errorString = "不能使用租用装备";
		}
		else if (code == 10)
		{
			errorString = "碎片不完整";
		}
		else if (code == 11)
		{
			errorString = "玩家等级不足";
		}
		else if (code == 13)
		{
			errorString = "租用次数不足";
		}

		Hint.ShowHint(errorString, false);
	}
}
