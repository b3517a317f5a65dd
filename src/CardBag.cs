/*
 * Fills an NGUI grid with one child object for each card entity in the local player's card bag
 * container, and keeps the grid in sync with that container. InitializeData walks the container
 * once with CardBagVisitor. The visitor applies the bag's filter flags and either adds each card
 * at once or caches it so all cards are added together when sorting. InitializeData then registers
 * CardBagListener, so later container additions and removals add or remove grid items. Sorting
 * works through object names: each item is named with a zero-padded score before the entity name,
 * and the grid sorts its children by name. SellCards and RemoveCard share a pending counter that
 * finishes a sale when the last sold card leaves the bag.
 */
using System;
using UnityEngine;
using EvdeRo;

/// <summary>
/// Visits each entity of the bag container during the first InitializeData. Its filter checks match
/// CardBagListener.onAfterAddEntity, so cards present at load time and cards added later pass the
/// same rules.
/// </summary>
class CardBagVisitor : IEntityVisitor
{
	public CardBagVisitor(CardBag cb)
	{
		_CardBag = cb;
		// The cache exists only when a sort mode is set, and RefreshUI uses its absence to skip
		// the batch step.
		if (cb.DataSortMode != CardBag.SortMode.None) 
		{
			_cache = new System.Collections.Generic.List<IEntity>();
		}
	}
	
	/// <summary>
	/// Returns true in every case, whether the entity was skipped or added.
	/// </summary>
	public override bool onAccept (IEntity pEntity)
	{
		EvdeRo.CCtrlerCardBaseInfo pCtrl = EvdeRo.EvdeRoCore.getCardBaseInfoCtrler(pEntity);
		// Each filter flag is tested by masking, so flags can be combined. A skipped entity gets
		// no grid item at all.
		if ((_CardBag.DataFilterMode & CardBag.FilterMode.ExcludeFighting) == CardBag.FilterMode.ExcludeFighting
		&& pCtrl.isFighting()) 
		{
			return true;
		}
		if ((_CardBag.DataFilterMode & CardBag.FilterMode.ExcludeFullLevel) == CardBag.FilterMode.ExcludeFullLevel
		&& pCtrl.isFullLevel()) 
		{
			return true;
		}
		// The quality filter has no effect while MinQuality is 0 or below, even if its flag is
		// set. Example: with MinQuality 3, a card whose Quality is 2 is dropped and one with 3 is
		// kept.
		if ((_CardBag.DataFilterMode & CardBag.FilterMode.ExcludeLessThanQuality) == CardBag.FilterMode.ExcludeLessThanQuality
		&& _CardBag.MinQuality > 0)
		{
			if (CardInfoHelper.getCardBaseInfo(pEntity).getUShort("Quality") < _CardBag.MinQuality) 
			{
				return true;
			}
		}
		
		// Without sorting, each card is added directly. With sorting, cards are held so that they
		// are all added in RefreshUI.
		if (_CardBag.DataSortMode == CardBag.SortMode.None) 
		{
			_CardBag.AddCard (pEntity);
		}
		else 
		{
			_cache.Add(pEntity);
		}
		
		return true;
	}
		
	/// <summary>
	/// Adds every cached card with updateNow left false, clears the cache and sends OnBagChanged.
	/// In the unsorted case it returns at once, so this path sends no OnBagChanged.
	/// </summary>
	public void RefreshUI() 
	{
		if (_cache == null) 
		{
			return;
		}
		for (int i = _cache.Count, j = 0; j < i; j++) 
		{
			_CardBag.AddCard(_cache[j]);
		}
		
		_cache.Clear();
		
		_CardBag.NotifyCardBagUpdate();
	}
	
	
	private CardBag _CardBag;
	private System.Collections.Generic.List<IEntity> _cache;
}

/// <summary>
/// Keeps the grid in step with the container after the initial load. It is registered in
/// InitializeData and unregistered in CardBag.Dispose.
/// </summary>
class CardBagListener : IEntityContainerListener
{
	public CardBagListener(CardBag cb) 
	{
		_CardBag = cb;
	}
	
	public override void onAfterInitEntity (IEntityContainer pContainer, IEntity pEntity)
	{
	}
	
	/// <summary>
	/// Applies the same filters as CardBagVisitor. A card that passes is added, and the grid is
	/// repositioned at once only when a sort mode is set; OnBagChanged is then sent.
	/// </summary>
	public override void onAfterAddEntity (IEntityContainer pContainer, IEntity pEntity)
	{
		Debug.Log("add card " + pEntity.getName());
		
		EvdeRo.CCtrlerCardBaseInfo pCtrl = EvdeRo.EvdeRoCore.getCardBaseInfoCtrler(pEntity);
		if ((_CardBag.DataFilterMode & CardBag.FilterMode.ExcludeFighting) == CardBag.FilterMode.ExcludeFighting
		&& pCtrl.isFighting()) 
		{
			return;
		}
		if ((_CardBag.DataFilterMode & CardBag.FilterMode.ExcludeFullLevel) == CardBag.FilterMode.ExcludeFullLevel
		&& pCtrl.isFullLevel()) 
		{
			return;
		}
		if ((_CardBag.DataFilterMode & CardBag.FilterMode.ExcludeLessThanQuality) == CardBag.FilterMode.ExcludeLessThanQuality
		&& _CardBag.MinQuality > 0)
		{
			if (CardInfoHelper.getCardBaseInfo(pEntity).getUShort("Quality") < _CardBag.MinQuality) 
			{
				return;
			}
		}
		
		_CardBag.AddCard(pEntity, _CardBag.DataSortMode != CardBag.SortMode.None);
		_CardBag.NotifyCardBagUpdate();
	}
	
	/// <summary>
	/// Removal is not filtered. RemoveCard matches by entity name and does nothing when no item
	/// exists for the entity, but OnBagChanged is still sent.
	/// </summary>
	public override void onBeforeRemoveEntity (IEntityContainer pContainer, IEntity pEntity)
	{
		Debug.Log("remove card " + pEntity.getName());
		_CardBag.RemoveCard(pEntity);
		_CardBag.NotifyCardBagUpdate();
	}
	
	private CardBag _CardBag;
}

public class CardBag : MonoBehaviour 
{
	public enum CardSize 
	{
		Default,
		Small,
		Smallest
	}
	
	public enum SortMode
	{
		None,
		Price,
		Quality,
		Star,
		QualityAndStar,
		ExtraExp,
		EvolveCap
	}
	
	public enum FilterMode 
	{
		None = 0,
		ExcludeFighting = 0x01,
		ExcludeFullQuality = 0x02,
		ExcludeFullLevel = 0x04,
		ExcludeFightingFullQuality = ExcludeFighting | ExcludeFullQuality,
		ExcludeFightingFullLevel = ExcludeFighting | ExcludeFullLevel,
		ExcludeNotEvlove = 0x08,
		ExcludeLessThanQuality = 0x10,
	}
	
	/// <summary>
	/// Receiver of OnCardItemClicked, passed to registerClickController each time an item is shown.
	/// </summary>
	public GameObject CardSelectedListener;
	/// <summary>
	/// Instantiated under this object once per card; GetComponent&lt;CardBagItem&gt; is called on
	/// each copy.
	/// </summary>
	public GameObject CardTemplate;
	public FilterMode DataFilterMode;
	public SortMode DataSortMode;
	/// <summary>
	/// Passed to UIGrid.ascend, so it reverses the name-based order produced by the sort prefixes.
	/// </summary>
	public bool Ascending = true;
	public CardSize Size = CardSize.Default;
	/// <summary>
	/// Passed to CardBagItem.UpdateTip, whose result decides whether an item is shown.
	/// TIPMODE_EVOLVE also changes the bonus rules in FormatSortName.
	/// </summary>
	public int TipMode = 0;
	public const int TIPMODE_DISABLE = -1;
	public const int TIPMODE_SALE = 0;
	public const int TIPMODE_SYNTHESIS = 1;
	public const int TIPMODE_EVOLVE = 2;
	public const int TIPMODE_TEAM = 3;
	public const int TIPMODE_QUICK_SETTING_TEAM = 4;
	public int MinQuality = 0;
	
	/// <summary>
	/// When this is set before a later InitializeData call, items get fresh sort names and the grid
	/// is repositioned; the flag is cleared afterwards.
	/// </summary>
	[HideInInspector]
	public bool Resort = false;
		
	/// <summary>
	/// True from a sent sale request until the last sold card is removed, and it blocks further
	/// SellCards calls meanwhile.
	/// </summary>
	private bool _salePending; //ASYNC
	internal int _saleCount; //the count need to sale
	
	/// <summary>
	/// Holds every built item, including hidden and detached ones, so Count can exceed
	/// VisibleCount.
	/// </summary>
	private System.Collections.Generic.List<CardBagItem> _cards;
	
	private CardBagListener _CardBagListener;
	private IEntityContainer _MyCardBagContainer;

	private bool _inited;
		
	private static Vector3 SmallCardScale = new Vector3(0.6f, 0.6f, 1f);
	private static Vector3 SmallestCardScale = new Vector3(0.5f, 0.5f, 1f);
	private EvdeRo.ICardEvolver _evolveCtrl;

	public int Count 
	{
		get 
		{
			if (_cards == null) 
			{
				return 0;
			}
			return _cards.Count;
		}
	}
	
	/// <summary>
	/// Counts only active direct children. Items whose tip check failed are detached from this
	/// transform and are not counted.
	/// </summary>
	public int VisibleCount 
	{
		get 
		{
			int count = 0;
			for (int i = transform.childCount, j = 0; j < i; j++) 
			{
				if (transform.GetChild(j).gameObject.activeSelf) 
				{
					count++;
				}
			}
			
			return count;
		}
	}
	
	void Awake() 
	{
		Resort = false;
		_salePending = false;
		_saleCount = 0;
		_cards = new System.Collections.Generic.List<CardBagItem>();
		this.Dirty = false;
		_inited = false;
		_evolveCtrl = EvdeRoCore.getCore().getCardEvolver();
	}
	
	void OnDestroy() 
	{
		Dispose();
	}
	
	/// <summary>
	/// Also reached from OnDestroy. The listener is unregistered from a container fetched again
	/// from the player manager, because the stored container reference is cleared just before.
	/// </summary>
	public void Dispose() 
	{
		CardTemplate = null;
		if (_cards != null) 
		{
			_cards.Clear();
			_cards = null;
		}
		
		_evolveCtrl = null;

		_MyCardBagContainer = null;
		if (_CardBagListener != null) 
		{	
			IPlayerManager pm = EvdeRoCore.getCore().getPlayerManager();
			if (pm != null) 
			{
				IEntity pme = pm.getMyPlayerEntity();
				IEntityContainer container = pm.getCardBagContainer(pme);
				if (container != null) 
				{
					container.unregisterListener(_CardBagListener);
				}
			}
			
			_CardBagListener = null;
		}
	}

	private bool _dirty;
	public bool Dirty 
	{
		get 
		{
			return _dirty;
		}
		set 
		{
			if (_dirty == value) 
			{
				return;
			}
			_dirty = value;
		}
	}
	
	/// <summary>
	/// UIGrid with sorted set orders its children by name, which is why sorted items carry a
	/// zero-padded score prefix.
	/// </summary>
	public void RepositionGrid() 
	{
		UIGrid grid = GetComponent<UIGrid>();
		grid.sorted = true;
		grid.ascend = Ascending;
		grid.Reposition();
	}
	
	/// <summary>
	/// updateNow asks for an immediate grid reposition. It is dropped when there is no sort mode,
	/// or when the item is hidden because its tip check failed.
	/// </summary>
	public void AddCard(IEntity pEntity, bool updateNow=false) 
	{
		if (DataSortMode == SortMode.None) 
		{
			updateNow = false;
		}
		
		if (_evolveCtrl == null) 
		{
			_evolveCtrl = EvdeRoCore.getCore().getCardEvolver();
		}
		
		// NGUITools.AddChild instantiates the template as a child of this object.
		GameObject go = NGUITools.AddChild(gameObject, CardTemplate);
		if (gameObject.layer != CardTemplate.layer) 
		{
			//关联限定父对象的层
			NGUITools.SetLayer(go, gameObject.layer);
		}
		if (go != null) 
		{
			if (DataSortMode == SortMode.None) 
			{
				go.name = pEntity.getName();
			}
			else 
			{
				// Example: a card sorted by Quality with quality 3 and level 25, not in a fight
				// position and not leader, is named "0325" plus its define name, a dot and its
				// entity name.
				go.name = FormatSortName(pEntity) + "." + pEntity.getName();
			}
	
			if (Size == CardSize.Small) 
			{
				go.transform.localScale = SmallCardScale;
			}
			else if (Size == CardSize.Smallest) 
			{
				go.transform.localScale = SmallestCardScale;
			}
			else 
			{
				go.transform.localScale = Vector3.one;
			}
				
			CardBagItem ci = go.GetComponent<CardBagItem>();
			ci.InitializeCard(pEntity);
			// A failed tip check hides the item and detaches it from the grid. The item still goes
			// into _cards, so a later InitializeData call can show it again.
			if (ci.UpdateTip(TipMode, _evolveCtrl))
			{
				ci.registerClickController(CardSelectedListener, "OnCardItemClicked");
				go.transform.parent = transform;
			}
			else 
			{
				NGUITools.SetActive(go, false);
				go.transform.parent = null;
				updateNow = false;
			}
			
			
			_cards.Add(ci);
			
			if (updateNow) 
			{
				RepositionGrid();
			}
		}
	}
	
	/// <summary>
	/// Removes the first item whose entity name matches and destroys its object at once. A detached
	/// item needs no reposition.
	/// </summary>
	public void RemoveCard(IEntity pEntity, bool updateNow=false) 
	{
		bool find = false;
		for (int i = 0; i < _cards.Count; i++) 
		{
			if (_cards[i].m_CardEntity.getName() == pEntity.getName()) 
			{
				if (_cards[i].transform.parent == null) 
				{
					updateNow = false;
				}
				DestroyImmediate(_cards[i].gameObject);
				_cards.RemoveAt(i);
				find = true;
				break;
			}
		}
		
		if (!find) 
		{
			return;
		}
		
		// Each removal while a sale is pending counts down. Example: selling 3 cards sets the
		// counter to 3, and the third removal completes the sale and forces a reposition.
		if (_saleCount > 0) 
		{
			_saleCount--;
			if (_saleCount == 0) 
			{
				updateNow = true;
				SellCardsCompleted();
			}
		}
		
		if (updateNow) 
		{
			RepositionGrid();
		}
	}
		
	/// <summary>
	/// Returns false for a null or empty list, or while a previous sale is pending. If the request
	/// is not sent, the counter and the pending flag are reset. Otherwise RemoveCard finishes the
	/// sale as the cards leave the bag.
	/// </summary>
	public bool SellCards(System.Collections.Generic.List<GameObject>cards) 
	{
		if (cards == null || cards.Count == 0)
		{
			return false;
		}
		
		if (_salePending) 
		{
			return false;
		}
		_salePending = true;

		_saleCount = cards.Count;

		StringVector names = new StringVector(_saleCount);
		CardBagItem ci = null;
		for (int i = 0; i < _saleCount; i++) 
		{
			// Objects without a CardBagItem or an entity add no name, yet _saleCount was already
			// set from the full list length.
			ci = cards[i].GetComponent<CardBagItem>();
			if (ci == null || ci.m_CardEntity == null) 
			{
				continue;
			}
			names.Add(ci.m_CardEntity.getName());
		}
	
		bool sent = EvdeRoCore.getCore().getPlayerManager().saleCard(names);
		if (!sent) 
		{
			_salePending = false;
			_saleCount = 0;
		}
		return sent;
	}
	
	public void MoveToFirst() 
	{
		StartCoroutine(MoveToFirstCo());
	}
	
	/// <summary>
	/// Sends OnSellCardCompleted with true up the hierarchy; a receiver is not required.
	/// </summary>
	private void SellCardsCompleted() 
	{
		_salePending = false;
		_saleCount = 0;
		gameObject.SendMessageUpwards ("OnSellCardCompleted", true,  SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Checks each item in list order, first by entity name and then by unique id. Returns null
	/// when both arguments are null or nothing matches. Hidden items are searched too.
	/// </summary>
	public GameObject FindCard(IEntity pEntity, IUniqueId uid) 
	{
		if (pEntity == null && uid == null) 
		{
			return null;
		}
		
		CardBagItem ci = null;
		for (int i = Count, j = 0; j < i; j++)
		{
			ci = _cards[j];
			if (ci == null) 
			{
				continue;
			}
			
			if (ci.m_CardEntity != null && pEntity != null 
			&& ci.m_CardEntity.getName() == pEntity.getName()) 
			{
				return ci.gameObject;
			}
			
			if (uid != null && uid.equal(ci.uid))
			{
				return ci.gameObject;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Indexes _cards, which includes hidden items, so the index does not follow the visible grid
	/// order.
	/// </summary>
	public GameObject FindCard(int index) 
	{
		if ((_cards == null) || (index < 0) || (index >= _cards.Count)) 
		{
			return null;
		}
		return _cards[index].gameObject;
	}
	
	/// <summary>
	/// Only the first successful call loads from the container and registers the listener. It
	/// returns without setting _inited when the player manager or container is missing, so a later
	/// call tries again.
	/// </summary>
	public void InitializeData(IEntity excludeCard=null) 
	{
		// Later calls reapply the current TipMode to items already built, without reading the
		// container again.
		if (_inited) 
		{
			CardBagItem ci = null;
			for (int i = Count, j = 0; j < i; j++)
			{
				ci = _cards[j];
				if (ci == null) 
				{
					continue;
				}
				
				// Here the excluded card is hidden and detached, whereas the first load only
				// deactivates it.
				if ((excludeCard != null) 
				&& (ci.m_CardEntity != null) 
				&& (ci.m_CardEntity.getName() == excludeCard.getName())) 
				{
					NGUITools.SetActive(ci.gameObject, false);
					ci.transform.parent = null;
				}
				else 
				{
					if (ci.UpdateTip(TipMode, _evolveCtrl))
					{
						ci.UpdateQuality();
						ci.registerClickController(CardSelectedListener, "OnCardItemClicked");
						NGUITools.SetActive(ci.gameObject, true);
						ci.transform.parent = transform;
					}
					else 
					{
						NGUITools.SetActive(ci.gameObject, false);
						ci.transform.parent = null;
					}

					if (Resort && (DataSortMode != SortMode.None)) 
					{
						ci.gameObject.name = FormatSortName(ci.m_CardEntity) + "." + ci.m_CardEntity.getName();
					}
				}
			}
			
			if (Resort) 
			{
				Resort = false;
				RepositionGrid();
			}
			return;
		}
		
		IPlayerManager pm = EvdeRoCore.getCore().getPlayerManager();
		if (pm == null) 
		{
			return;
		}
		
		IEntity pme = pm.getMyPlayerEntity();
		_MyCardBagContainer = pm.getCardBagContainer(pme);
		if (_MyCardBagContainer == null) 
		{
			return;
		}
		
		CardBagVisitor visitor = new CardBagVisitor(this);
		// With a sort mode the visitor only caches entities, so RefreshUI must run before FindCard
		// and RepositionGrid can see any items.
		_MyCardBagContainer.iterator(visitor);
		
		visitor.RefreshUI();
		
		GameObject go = FindCard(excludeCard, null);
		if (go != null) 
		{
			NGUITools.SetActive(go, false);
		}
		
		RepositionGrid();
		
		// Registered only on this first-load path, which _inited blocks afterwards.
		_CardBagListener = new CardBagListener(this);
		_MyCardBagContainer.registerListener(_CardBagListener);
		
		_inited = true;
		Resort = false;
	}
	
	/// <summary>
	/// Updates tips only. Unlike InitializeData it ignores UpdateTip's result, so visibility and
	/// parenting stay as they were.
	/// </summary>
	public void RereshAllCardTips() 
	{
		if (!_inited) 
		{
			return;
		}
		
		CardBagItem ci = null;
		for (int i = Count, j = 0; j < i; j++)
		{
			ci = _cards[j];
			if (ci == null) 
			{
				continue;
			}
			ci.UpdateTip(TipMode, _evolveCtrl);
		}
	}

	/// <summary>
	/// Sets ShowChecker on each item by comparing its entity name with every entity in list. Items
	/// not found in the list are unchecked.
	/// </summary>
	public void UpdateSelection(System.Collections.ArrayList list) 
	{
		if (!_inited) 
		{
			return;
		}
		
		CardBagItem ci = null;
		int count = Count;
		bool bFind = false;
		for (int i = 0; i < count; i++)
		{
			ci = _cards[i];
			bFind = false;
			if (ci != null) 
			{
				foreach (IEntity ti in list) 
				{
					if (ci.m_CardEntity != null 
					&& ci.m_CardEntity.getName() == ti.getName()) 
					{
						bFind = true;
						break;
					}
				}
				ci.ShowChecker = bFind;
			}
		
		}
	}
	
	public void NotifyCardBagUpdate() 
	{
		gameObject.SendMessageUpwards ("OnBagChanged", Count,  SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Returns null on an empty bag. Otherwise it returns the BOSS-type cards whose FightPos is
	/// negative, in _cards order, hidden items included.
	/// </summary>
	public System.Collections.Generic.IList<CardBagItem> AutoSelect() 
	{
		int count = Count;
		if (count == 0) 
		{
			return null;
		}
		
		System.Collections.Generic.IList<CardBagItem> result = new System.Collections.Generic.List<CardBagItem>();
		
		CardBagItem ci = null;
		
		for (int i = 0; i < count; i++)
		{
			ci = _cards[i];
			if (ci == null || ci.m_CardEntity == null) 
			{
				continue;
			}
			
			IStrKeyValueContainer baseInfo = CardInfoHelper.getCardBaseInfo(ci.m_CardEntity);
			if (baseInfo == null) 
			{
				continue;
			}

			// A FightPos of 0 or more excludes the card here. FormatSortName uses the same test
			// for its fight bonus.
			if (baseInfo.getShort("FightPos") >= 0) 
			{
				continue;
			}
			
			if (baseInfo.getUShort("Type") == (ushort)CardType.BOSS)
			{
				//不要在这里排序，因为同时会对卡牌背包themeDB的卡牌信息进行排序
				result.Add(ci);
			}
		}
		
		return result;
	}
	
	/// <summary>
	/// Builds the prefix that drives the grid's name sort: a zero-padded score followed by the card
	/// define's name. Modes without a case, such as EvolveCap, score 0 before bonuses.
	/// </summary>
	private string FormatSortName(IEntity pEntity) 
	{
		if (pEntity == null) 
		{
			return string.Empty;
		}
		
		IStrKeyValueContainer cardBaseInfo = CardInfoHelper.getCardBaseInfo(pEntity);
		if (cardBaseInfo == null) 
		{
			return string.Empty;
		}
		
		string name = pEntity.getDefine().getName();
		string column = string.Empty;
		int value = 0;
		ushort level = cardBaseInfo.getUShort("Level");

		switch (DataSortMode) 
		{
		case SortMode.Price:
			value = cardBaseInfo.getInt("Price");
			break;
		case SortMode.Quality:
		case SortMode.Star:
			column = DataSortMode == SortMode.Star ? "Star" : "Quality"; 
			// Example: quality 4 and level 30 give 430. In Star mode, the star value takes the
			// place of quality.
			value = 100 * cardBaseInfo.getUShort(column) + level;
			break;
		case SortMode.QualityAndStar:
			// Example: quality 4, star 2 and level 30 give 400 + 20 + 30 = 450.
			value = 100* cardBaseInfo.getUShort("Quality") + 10 * cardBaseInfo.getUShort("Star") + level;
			break;
		case SortMode.ExtraExp:
			value = (int)cardBaseInfo.getUInt("ExtraExp");
			break;
		}

		if (DataSortMode != SortMode.Price && DataSortMode != SortMode.ExtraExp) 
		{
			// In evolve tip mode, a card at MaxLevel whose evolve relation and stuff cards are
			// complete gains 5000. In other tip modes, a card in a fight position gains 1000, and
			// a leader card gains another 1000.
			if (TipMode == TIPMODE_EVOLVE)
			{
				IUniqueId uid = EvdeRo.EvdeRoCore.getCardUniqueId(pEntity);
				if (_evolveCtrl.hasEvolveRelation(uid) 
				&& _evolveCtrl.isStuffCardComplete(uid))
				{
					ushort maxLevel = cardBaseInfo.getUShort("MaxLevel");
					if (level == maxLevel) 
					{
						value += 5000;
					}
				}
			}
			else 
			{
				if (cardBaseInfo.getShort("FightPos") >= 0)
				{
					value += 1000;
				}
				
				if (cardBaseInfo.getBool("IsLeader"))
				{
					value += 1000;
				}
			}
			
		
			
			// D4 pads to at least four digits: 450 becomes "0450" and 2450 stays "2450". Price and
			// ExtraExp use seven digits below, so a price of 1200 becomes "0001200".
			return value.ToString("D4") + name;
		}
		
		return value.ToString("D7") + name;
	}

	/// <summary>
	/// Does nothing when there are no items. Otherwise it resets the panel to its start position
	/// after the wait.
	/// </summary>
	private System.Collections.IEnumerator MoveToFirstCo() 
	{
		if ((_cards == null) || (_cards.Count == 0))
		{
			yield break;
		}
		
		//等待拖动条更新
		yield return new WaitForSeconds(0.5f);
			
		UIDraggablePanel panel = GetComponent<UIDraggablePanel>();
		if (panel != null) 
		{
			panel.ResetPosition();
		}
	}
}
