/*
 * Shows one friend row in the rent list with the friend's nickname, level, rent price and main
 * card. After SetRent with positive minutes, it counts down each frame in its description and then
 * reports OnItemExpired to ancestors, while its button reports OnItemRentClicked.
 */
using UnityEngine;
using EvdeRo;

public class FriendEquipItem : MonoBehaviour
{
	public UISprite MainCard;
	public UILabel lbName;
	public UILabel lbLvl;
	public UILabel lbDesc;
	public UIButton FuncButton;

	float _expireTime;
	EquipRentingTarget _entity;

	public EquipRentingTarget Entity
	{
		get
		{
			return _entity;
		}

		set
		{
			_entity = value;
			if (_entity != null)
			{
				lbName.text = _entity.NickName;
				lbLvl.text = "等级：" + _entity.Level;
				lbDesc.text = "租用费用：" + _entity.Price + "金币";
				CardInfoHelper.setupCardSprite(_entity.MainCardName, MainCard);
			}
			else
			{
				lbName.text = string.Empty;
				lbLvl.text = "等级：0";
				lbDesc.text = "租用费用：0金币";
				CardInfoHelper.setupCardSprite(null, MainCard);
			}
		}
	}

	public void Awake()
	{
		_expireTime = -1;
	}

	public void Enable(bool flag)
	{
		FuncButton.collider.enabled = flag;
	}

	public void SetRent(int min)
	{
		// Stored in milliseconds, e.g. 3 minutes gives 180000; a non-positive value stops the
		// countdown and leaves the existing text.
		_expireTime = min * 60 * 1000;
		if (min > 0)
		{
			lbDesc.text = (min*60) + "秒后到期";
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (_expireTime > 0)
		{
			_expireTime -= Time.deltaTime * 1000;

			int sec = (int)(_expireTime / 1000);
			if (sec < 0) sec = 0;
			lbDesc.text = sec + "秒后到期";

			// _expireTime is now non-positive, so the expiry message is sent once and Update stops
			// counting.
			if (_expireTime <= 0)
			{
				SendMessageUpwards("OnItemExpired", this, SendMessageOptions.DontRequireReceiver);
			}
		}
	}


	void OnButtonClick(UnityEngine.GameObject go)
	{
		SendMessageUpwards("OnItemRentClicked", this, SendMessageOptions.DontRequireReceiver); 
	}
}
