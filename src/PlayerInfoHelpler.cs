/*
 * Static shortcuts for reading the local player's base-info values and bag state. Most value reads
 * go through getMyPlayerBaseInfoProperty, which walks from the manager to the own player entity to
 * the PlayerBaseInfo controller and returns null if any link is missing. The gold, bean, coin and
 * level getters then return 0.
 */
using UnityEngine;

using EvdeRo;

public class PlayerInfoHelpler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	static public int getMyGold()
	{
		IStrKeyValueContainer prop = PlayerInfoHelpler.getMyPlayerBaseInfoProperty();
		if (prop != null)
		{
			return prop.getInt(EntityCtrlerPropertyNames.PlayerBaseInfo.Gold);
		}
		return 0;
	}
	
	static public int getMyFriendlyBean()
	{
		IStrKeyValueContainer prop = PlayerInfoHelpler.getMyPlayerBaseInfoProperty();
		
		if (prop != null)
		{
			return prop.getInt(EntityCtrlerPropertyNames.PlayerBaseInfo.FriendlyBean);
		}
		return 0;
	}
	
	static public int getMyCoin()
	{
		IStrKeyValueContainer prop = PlayerInfoHelpler.getMyPlayerBaseInfoProperty();
		
		if (prop != null)
		{
			return prop.getInt(EntityCtrlerPropertyNames.PlayerBaseInfo.Coin);
		}
		return 0;
	}
	
	static public int getCardBagCapacity()
	{
		// Unlike the other getters this has no null fallback, so it relies on the player existing.
		// IsFullMyCardBag checks isValidMyPlayer before calling it.
		return PlayerInfoHelpler.getMyPlayerBaseInfoProperty().getInt(EntityCtrlerPropertyNames.PlayerBaseInfo.CardBagCapacity);
	}

	
	static public IStrKeyValueContainer getMyPlayerBaseInfoProperty()
	{
		IPlayerManager eMgr = EvdeRoCore.getCore().getPlayerManager();
		if (eMgr != null)
		{
			IEntity	pEntity = eMgr.getMyPlayerEntity();
			if (pEntity != null)
			{
				ICtrler pCtrler = pEntity.findCtrler("PlayerBaseInfo");
				if (pCtrler != null)
				{
					return pCtrler.getProperty();
				}
			}
		}

		return null;
	}

	static public bool IsFullMyEquipBag()
	{
		if (isValidMyPlayer())
		{
			return	EvdeRoCore.getMyEquipBagCtrler().isFull();
		}
		
		// With no player, both bag checks report full, so callers treat an absent player as having
		// no room.
		return true;
	}
	
	static public bool IsFullMyCardBag()
	{
		if (isValidMyPlayer())
		{
			int capacity = PlayerInfoHelpler.getCardBagCapacity();
			// Full when the card bag container's count is at or above the stored capacity; 50
			// cards with a capacity of 50 counts as full.
			return	EvdeRoCore.getCore().getPlayerManager().getCardBagContainer(
							EvdeRoCore.getCore().getPlayerManager().getMyPlayerEntity()).getCount() >= capacity;
		}
		
		return true;
	}

	/// <summary>
	/// Checks only the manager and own entity, not the base-info controller.
	/// </summary>
	static public bool isValidMyPlayer()
	{
		IPlayerManager	playerMgr = EvdeRoCore.getCore().getPlayerManager();
		if (playerMgr != null)
		{
			IEntity playerEntity = playerMgr.getMyPlayerEntity();
			return playerEntity != null;
		}
		return false;
	}
	
	static public ushort getMyPlayerKnighthood()
	{
		var mbinCtrler = EvdeRoCore.getMyPlayerBaseInfoCtrler();
		return mbinCtrler.getKnighthood();
	}

	static public ushort getMyPlayerLevel()
	{
		IStrKeyValueContainer prop = PlayerInfoHelpler.getMyPlayerBaseInfoProperty();
		if (prop != null)
		{
			return prop.getUShort(EntityCtrlerPropertyNames.PlayerBaseInfo.Level);
		}
		return 0;
	}
}
