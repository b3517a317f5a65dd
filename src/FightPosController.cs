/*
 * Keeps the five formation slots on the fight-position tab in step with the server-side fight card
 * bag, and lets the player edit and submit them. Bag events arrive through the nested listener
 * registered in Start and are mirrored into the slot objects by AddCard, RemoveCard and
 * ChangeLeader. Player clicks change the picked list items and mark the formation dirty.
 * OnConfirmClicked then submits the bag, and the result comes back through RequestCompleted. Slot
 * 0 is the leader slot and slots 1 to 4 hold the other cards; a snapshot taken before each leader
 * pick lets an unfinished pick be rolled back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using EvdeRo;

public class FightPosController : MonoBehaviour
{
	/// <summary>
	/// Slot objects, each carrying a CardBagItem. Index 0 is the leader slot used by
	/// FindEmptySlot(true) and ChangeLeader, and indexes 1 to 4 take the other cards. Loops read it
	/// up to MAX_FIGHT_POS, so it needs at least five entries.
	/// </summary>
	public		GameObject[]		FightCards;  
	/// <summary>
	/// Add prompts parallel to FightCards: ShowAddInstruct shows AddInstructs[i] while
	/// FightCards[i] is empty and hides it once a card is placed there.
	/// </summary>
	public GameObject[] AddInstructs;
	public		UILabel				lbCost;
	public		UILabel				lbCombat;
	public		CardSelectController	CardSelect;

	// 历史出战阵型数据
	private Dictionary<IEntity, uint>	_historyFightPos;
	/// <summary>
	/// FightPos of the card that was leader when RecordHistoryStatus ran, or -1 when there was
	/// none; RestoreHistory makes the card with this FightPos leader again.
	/// </summary>
	private int							_historyCaptain;
	/// <summary>
	/// Number of slots walked by every slot loop here, and the length of _memberCardsCache.
	/// </summary>
	private static int					MAX_FIGHT_POS = 5;

	// 服务器端出战阵型数据
	private CCtrlerFightCardBag			m_FightCardBag;

	// 出战阵型数据监听回调对象
	private FightBagListener			m_Listener;

	// 顶部页签控制脚本
	private CardBagTabController		_cbtc;

	/// <summary>
	/// Set from OnConfirmClicked's submit until RequestCompleted. While it is set, further confirms
	/// are ignored and AddCard puts returning cards back by ArmyPos or by the cached members.
	/// </summary>
	private bool						_requestPending;
	/// <summary>
	/// Cost limit reread from the player's base info on each tab activation; it is the right half
	/// of the cost label and the base of every remaining-cost figure.
	/// </summary>
	private uint						_myCost;
	/// <summary>
	/// Set by player edits in OnCardItemClicked; cleared after the initial fill, after a rollback
	/// and after any submit result. OnConfirmClicked sends a request only while it is set.
	/// </summary>
	private bool						_dirty;
	private bool						_inited;
	/// <summary>
	/// True after OnCaptainClicked opens the leader picker and false after the ordinary picker
	/// opens; it decides how clicks and AddCard choose between slot 0 and slots 1 to 4.
	/// </summary>
	private bool						_selectCaptain;
	// 请求阵型时，记录出战的卡牌，以便不会对未开启的阵型坐标可能发生的数据错误作出判断
	private IEntity[]					_memberCardsCache;

	/// <summary>
	/// Finds the tab controller on this object's grandparent, so the object must sit two levels
	/// below the CardBagTabController. The new-player guide gets FightCards[1] as its trigger for
	/// the formation stage.
	/// </summary>
	private void Awake()
	{
		_historyFightPos = new Dictionary<IEntity, uint>();
		_historyCaptain = -1;
		m_FightCardBag = null;
		m_Listener = null;

		_requestPending = false;
		_myCost = 0;
		_inited = false;

		var tabs = gameObject.transform.parent.parent.gameObject;
		_cbtc = tabs.GetComponent<CardBagTabController>();
		_memberCardsCache = new IEntity[MAX_FIGHT_POS];

		if (FresherGuide.Instance != null)
		{
			FresherGuide.Instance.RegisterTrigger(FresherGuide.Stage.FormationSet, 1, FightCards[1]);
		}
	}

	/// <summary>
	/// Registers with the server bag once all Awake calls have run. From here on, bag adds,
	/// removals, leader changes and submit results reach this controller through FightBagListener.
	/// Without a player manager no listener is set and m_FightCardBag stays null.
	/// </summary>
	private void Start()
	{
		var playerMgr = EvdeRoCore.getCore().getPlayerManager();
		if (playerMgr != null)
		{
			m_FightCardBag = playerMgr.getFightCardBag();
			m_Listener = new FightBagListener(this);
			m_FightCardBag.registListener(m_Listener);
		}
	}

	private void OnTabActived()
	{
		// Only the first activation clears the slots and fills them from the bag; later
		// activations keep what the slots show and only reread the cost limit.
		if (!_inited)
		{
			CardBagItem card = null;
			for (int i = 0; i < MAX_FIGHT_POS; ++i)
			{
				card = FightCards[i].GetComponent<CardBagItem>();
				card.ResetDefaultCard();
			}

			StartCoroutine(IntializePosCo());

			_inited = true;
		}

		_myCost = EvdeRoCore.getMyPlayerBaseInfoCtrler().getCost();
		RefreshCost();

		if (FresherGuide.Instance != null)
		{
			FresherGuide.Instance.StartGuide(FresherGuide.Stage.FormationSet);
		}
	}

	private void OnDestroy()
	{
		Dispose();
	}

	public void Dispose()
	{
		_cbtc = null;
		_memberCardsCache = null;
		m_FightCardBag = null;
		if (_historyFightPos != null)
		{
			_historyFightPos.Clear();
			_historyFightPos = null;
		}
		_historyCaptain = -1;

		// m_FightCardBag was already cleared above, so the bag is looked up again through the
		// player manager to unregister the listener.
		if (m_Listener != null)
		{
			IPlayerManager playerMgr = EvdeRoCore.getCore().getPlayerManager();
			if (playerMgr != null)
			{
				CCtrlerFightCardBag bag = playerMgr.getFightCardBag();
				if (bag != null) 
				{
					bag.unregistListener(m_Listener);
				}
			}

			m_Listener = null;
		}
	}

	public void AddCard(IEntity card)
	{
		if (card == null)
		{
			return;
		}

		// Cards are matched by name, so a card already shown is refused, and so is a different
		// entity with the same name.
		GameObject go = FindSlot(card);
		if (go != null) // already in fight pos
		{
			Debug.LogError("Card " + card.getName() + " already in fight position.");
			return;
		}

		ICtrler ctrlBaseInfo = card.findCtrler("CardBaseInfo");
		bool isLeader = ctrlBaseInfo.getProperty().getBool("IsLeader");
		print("Add card " + card.getName() + ", is leader " + isLeader);

		short pos = ctrlBaseInfo.getProperty().getShort("ArmyPos");
		// While a submit is in flight, a re-added card goes back to its ArmyPos slot or, failing
		// that, to the slot it held in the snapshot taken by OnConfirmClicked. This path does not
		// set MainCard.
		if (_requestPending)
		{
			if (pos >= 0)
			{
				ShowCardInFightPos(card, FightCards[pos]);
				CardSelect.Select(card);
				return;
			}

			for (int i = 0; i < MAX_FIGHT_POS; ++i)
			{
				if (_memberCardsCache[i] == null)
					continue;

				if (_memberCardsCache[i].getName() == card.getName())
				{
					ShowCardInFightPos(card, FightCards[i]);
					CardSelect.Select(card);
					return;
				}
			}
		}

		if (pos >= 0)
		{
			go = FightCards[pos];
		}
		else
		{
			// With no ArmyPos the card takes the first empty slot of the kind being picked, then
			// falls back to the other kind. For example, in leader mode with slot 0 taken, it goes
			// to the first free slot among 1 to 4.
			go = FindEmptySlot(_selectCaptain);
			if (go == null)
			{
				go = FindEmptySlot(!_selectCaptain);
				if (go == null)
				{
					Debug.LogError("Can not find slot for this card " + card.getName());
					return;
				}
			}
		}

		ShowCardInFightPos(card, go);
		CardSelect.Select(card);

		if (isLeader)
		{
			CardSelect.MainCard = card;
		}
	}

	public void RemoveCard(IEntity card)
	{
		if (card == null)
		{
			return;
		}

		print("Remove card " + card.getName());

		GameObject go = FindSlot(card);
		// FindSlot returns null for a card that is not shown; ResetCardInFight then does nothing,
		// but the card is still deselected.
		ResetCardInFight(go);
		CardSelect.DeSelect(card);
	}

	public void ChangeLeader(IEntity card, bool flag)
	{
		if (card == null)
		{
			return;
		}

		print("Change leader " + card.getName() + ", isLeader " + flag);

		GameObject go = FindSlot(card);
		if (go == null)
		{
			return;
		}

		CardBagItem oldCard = null;
		CardBagItem blankCard = FightCards[0].GetComponent<CardBagItem>();
		// Becoming leader moves the card into slot 0, overwriting what that slot shows, and
		// empties the card's old slot. If the card already sits in slot 0, only MainCard changes.
		if (flag)
		{
			if (go != FightCards[0])
			{
				// change leader slot
				ShowCardInFightPos(card, FightCards[0]);

				oldCard = go.GetComponent<CardBagItem>();
				oldCard.ResetDefaultCard();

				ShowAddInstruct(go, true);
			}

			CardSelect.MainCard = card;
		}
		else
		{
			ICtrler ctrlBaseInfo = card.findCtrler("CardBaseInfo");
			short pos = ctrlBaseInfo.getProperty().getShort("FightPos");
			// Losing leadership moves the card out of slot 0 only when its FightPos is not -1, it
			// is in slot 0, and one of slots 1 to 4 is free; otherwise it stays where it is.
			if (pos != -1 && go == FightCards[0] && FindEmptySlot(false) != null)
			{
				// set back to normal position
				blankCard.ResetDefaultCard();
				ShowAddInstruct(FightCards[0], true);

				go = FindEmptySlot(false);
				oldCard = go.GetComponent<CardBagItem>();
				oldCard.InitializeCard(card);

				ShowAddInstruct(go, false);
			}

			// MainCard is compared by name, so it is cleared only when this card is the current
			// leader.
			if (CardSelect.MainCard != null && CardSelect.MainCard.getName() == card.getName())
			{
				CardSelect.MainCard = null;
			}
		}
	}

	public void RequestCompleted(int code)
	{
		// Every result ends the pending state, clears the dirty flag and empties the member
		// snapshot. This includes codes other than 0, 1 and 2, which show no hint.
		_requestPending = false;
		_dirty = false;
		Waiting.Hide();

		if (_memberCardsCache != null)
		{
			for (int i = 0; i < MAX_FIGHT_POS; ++i)
				_memberCardsCache[i] = null;
		}

		// Code 0 shows the saved hint and resumes an unfinished guide's formation stage. Codes 1
		// and 2 refresh the labels and send an unfinished guide back to step 0 of that stage.
		if (code == 0)
		{
			Hint.ShowHint("队伍信息已保存", false);

			if (FresherGuide.Instance != null && !FresherGuide.Instance.Finished)
			{
				FresherGuide.Instance.StartGuide(FresherGuide.Stage.FormationSet);
			}
		}
		else if (code == 1)	// net error
		{
			Hint.ShowHint("网络错误，请稍后再试", false);
			RefreshCost();

			if (FresherGuide.Instance != null && !FresherGuide.Instance.Finished)
			{
				FresherGuide.Instance.Goto(FresherGuide.Stage.FormationSet, 0);
			}
		}
		else if (code == 2)	// server error
		{
			Hint.ShowHint("服务器错误，请稍后再试", false);
			RefreshCost();

			if (FresherGuide.Instance != null && !FresherGuide.Instance.Finished)
			{
				FresherGuide.Instance.Goto(FresherGuide.Stage.FormationSet, 0);
			}
		}
	}

	private IEnumerator IntializePosCo()
	{
		// Waits for the end of the current frame, after the slot resets done in OnTabActived,
		// before reading the bag.
		yield return new WaitForEndOfFrame();

		if (m_FightCardBag != null)
		{
			int cnt = m_FightCardBag.getFightCount();
			// An empty bag leaves every slot at its default and only refreshes the labels.
			if (cnt == 0)
			{
				RefreshCost();
				yield break;
			}

			IEntity card = null;
			GameObject slot = null;
			CCtrlerCardBaseInfo cctrl = null;
			for (int i = 0; i < cnt; ++i)
			{
				card = m_FightCardBag.getFightEntity(i);
				cctrl = EvdeRoCore.getCardBaseInfoCtrler(card);
				// Leaders go to slot 0. Other cards go to their ArmyPos slot, or to the first free
				// slot among 1 to 4 when ArmyPos is negative. A card with no slot is logged and
				// skipped.
				if (cctrl != null && cctrl.isLeader())
				{
					slot = FindEmptySlot(true);
				}
				else
				{
					ICtrler ctrlBaseInfo = card.findCtrler("CardBaseInfo");
					short pos = ctrlBaseInfo.getProperty().getShort("ArmyPos");
					if (pos >= 0)
					{
						slot = FightCards[pos];
					}
					else
					{
						slot = FindEmptySlot(false);
					}
				}

				if (slot == null)
				{
					Debug.LogWarning("Can not find an empty slot for this fighting card " + card.getName());
					continue;
				}

				ShowCardInFightPos(card, slot);
				CardSelect.Select(card);

				if (cctrl.isLeader())
				{
					CardSelect.MainCard = card;
				}
			}
		}

		RefreshCost();
		// The initial fill is not a player edit, so the formation starts out unchanged.
		_dirty = false;
	}

	private void OnCardItemClicked(GameObject go)
	{
		if (go == null)
		{
			return;
		}
		// Clicks count only while the FightPos tab is selected.
		if (_cbtc == null || _cbtc.selected != CardBagTabName.FightPos)
		{
			return;
		}

		CardBagItem card = go.GetComponent<CardBagItem>();
		if (card == null || card.m_CardEntity == null)
		{
			return;
		}

		CardBagItem fightCard = null;
		bool cutLeader = false;
		bool cutSubCard = false;

		// Looks for the clicked card among the slots by name. If it is found, the click removes
		// it: its fight position and slot become -1, its checker is hidden, and if it was leader,
		// leadership and MainCard are cleared.
		for (int i = 0; i < MAX_FIGHT_POS; ++i)
		{
			if (FightCards[i] == null)
				continue;

			fightCard = FightCards[i].GetComponent<CardBagItem>();
			if (fightCard != null && fightCard.m_CardEntity != null && fightCard.m_CardEntity.getName() == card.m_CardEntity.getName())
			{
				// 出战引导中，有可能用户会点击已出战卡牌，进入时重建卡牌列表
				if (FresherGuide.Instance != null && !FresherGuide.Instance.Finished)
				{
					return;
				}

				cutSubCard = true;

				card.FightPositoin = -1;
				card.FightSlot = -1;
				card.ShowChecker = false;

				if (card.IsLeader)
				{
					card.IsLeader = false;
					CardSelect.MainCard = null;

					cutLeader = true;
				}
				break;
			}
		}

		bool skipAdd = false;
		// In leader mode, clicking the current leader only removes it; otherwise the existing
		// MainCard's FightPos is set to -1 and the clicked card is added below as leader. In
		// ordinary mode, a card that was just removed is not added back.
		if (_selectCaptain)
		{
			if (cutLeader)
			{
				skipAdd = true;
			}
			else if (CardSelect.MainCard != null)
			{
				ICtrler ctrlBaseInfo = CardSelect.MainCard.findCtrler("CardBaseInfo");
				ctrlBaseInfo.getProperty().setShort("FightPos", -1);
			}
		}
		else if (cutSubCard)
		{
			skipAdd = true;
		}

		if (!skipAdd)
		{
			// The bag's empty position is used for both FightPositoin and FightSlot; a negative
			// index shows the cannot-join hint instead.
			int posIndex = m_FightCardBag.getEmptyPos();
			if (posIndex >= 0 && posIndex <= MAX_FIGHT_POS)
			{
				card.FightPositoin = (short)posIndex;
				card.FightSlot = (short)posIndex;

				if (_selectCaptain)
				{
					card.IsLeader = true;
				}

				card.ShowChecker = true;
			}
			else
			{
				Hint.ShowHint("无法加入到出战阵型中", false);
			}
		}

		// Remaining cost is the limit minus the bag's cost count, and in leader mode the clicked
		// card's own cost is added back. Example: limit 50, bag cost 42 and clicked card cost 6
		// give 50 - 42 + 6 = 14.
		int nextCost = (int)_myCost - m_FightCardBag.getCostCount();
		if (_selectCaptain && !cutLeader)
		{
			ICtrler cardBaseInfo = card.m_CardEntity.findCtrler("CardBaseInfo");
			nextCost += (int)(cardBaseInfo.getProperty().getUInt("Cost"));
		}
		CardSelect.UpdateSelectFight(nextCost);

		RefreshCost();
		_dirty = true;
	}

	private void OnCaptainClicked(GameObject go)
	{
		// Snapshots the formation before the leader picker opens, so OnConfirmClicked can roll
		// back to it if no leader ends up chosen.
		_selectCaptain = true;
		RecordHistoryStatus();

		CardSelect.Show(gameObject, CardSelectBagType.FightPosLeader, true);

		// The current leader's cost is added back to the remaining figure; for example, limit 50,
		// bag cost 42 and leader cost 9 give 17.
		int nextCost = (int)_myCost - m_FightCardBag.getCostCount();
		if (CardSelect.MainCard != null)
		{
			ICtrler ctrlBaseInfo = CardSelect.MainCard.findCtrler("CardBaseInfo");
			nextCost += (int)(ctrlBaseInfo.getProperty().getUInt("Cost"));
		}

		CardSelect.UpdateSelectFight(nextCost);
	}

	private void OnSubCardItemClicked(GameObject go)
	{
		// Leaves leader mode, so later clicks fill slots 1 to 4 and the remaining cost is just the
		// limit minus the bag's cost count.
		_selectCaptain = false;
		CardSelect.Show(this.gameObject, CardSelectBagType.Fight, true);

		int nextCost = (int)_myCost - m_FightCardBag.getCostCount();
		CardSelect.UpdateSelectFight(nextCost);
	}

	private void OnConfirmClicked(GameObject go)
	{
		if (_requestPending)
		{
			return;
		}

		// Nothing changed since the last fill, save or rollback, so the saved hint is shown and no
		// request is sent.
		if (!_dirty)
		{
			Hint.ShowHint("队伍信息已保存", false);
			return;
		}

		// A leader pick that ended with no leader is not submitted; the snapshot from
		// OnCaptainClicked is put back instead.
		if (_selectCaptain && CardSelect.MainCard == null)
		{
			// 女兵未点击之前可能点击了刷新
			_requestPending = false;
			RestoreHistory();
			Hint.ShowHint("队伍信息恢复到初始状态", false);
			return;
		}

		CardBagItem card = null;
		// Records what each slot shows, so AddCard can place cards by name while the request is
		// pending, and stamps each slot item with its index as FightSlot.
		for (int i = 0; i < MAX_FIGHT_POS; ++i)
		{
			card = FightCards[i].GetComponent<CardBagItem>();

			_memberCardsCache[i] = card.m_CardEntity;
			card.FightSlot = (short)i;
		}

		_requestPending = true;
		Waiting.Show();
		// The answer arrives through FightBagListener.onSubmitResult, which calls
		// RequestCompleted.
		m_FightCardBag.submit();
	}

	private int ShowCardInFightPos(IEntity card, GameObject slot)
	{
		if (card == null || slot == null)
		{
			return -1;
		}

		ICtrler ctrlBaseInfo = card.findCtrler("CardBaseInfo");
		CardBagItem cbi = slot.GetComponent<CardBagItem>();
		cbi.InitializeCard(card);

		ShowAddInstruct(slot, false);

		// Returns the card's FightPos, or -1 when either argument is null.
		return ctrlBaseInfo.getProperty().getShort("FightPos");
	}

	private void ResetCardInFight(GameObject slot)
	{
		if (slot == null)
		{
			return;
		}

		CardBagItem cbi = slot.GetComponent<CardBagItem>();
		cbi.ResetDefaultCard();

		ShowAddInstruct(slot, true);
	}

	private void RefreshCost()
	{
		if (m_FightCardBag == null)
		{
			return;
		}

		int costCount = m_FightCardBag.getCostCount();
		// The cost label reads used/limit; for example, bag cost 30 and limit 45 show 30/45. The
		// combat label sums fighting capacity over the bag's entities, skipping null entities and
		// cards without base info.
		lbCost.text = costCount.ToString() + "/" + _myCost.ToString();

		IEntity fightCard = null;
		CCtrlerCardBaseInfo ccbi = null;
		int totalCapacity = 0;
		for (int i = 0, max = m_FightCardBag.getFightCount(); i < max; ++i)
		{
			fightCard = m_FightCardBag.getFightEntity(i);
			if (fightCard == null)
				continue;

			ccbi = EvdeRoCore.getCardBaseInfoCtrler(fightCard);
			if (ccbi != null)
			{
				totalCapacity += (int)ccbi.getFightingCapacity();
			}
		}
		lbCombat.text = totalCapacity.ToString();
	}

	private void RecordHistoryStatus()
	{
		if (m_FightCardBag == null)
		{
			return;
		}

		// Each snapshot replaces the previous one; an empty bag leaves no entries and no leader.
		_historyFightPos.Clear();
		_historyCaptain = -1;

		int count = m_FightCardBag.getFightCount();
		if (count == 0)
		{
			return;
		}

		// store the fight pos data
		int fightPos = -1;
		IEntity card = null;
		ICtrler ictrl = null;
		for (int i = 0; i < count; ++i)
		{
			card = m_FightCardBag.getFightEntity(i);
			if (card == null)
			{
				continue;
			}

			ictrl = card.findCtrler("CardBaseInfo");
			fightPos = ictrl.getProperty().getShort("FightPos");

			CardBagItem attachedCard = null;
			bool flag = false;
			for (int j = 0; j < MAX_FIGHT_POS; ++j)
			{
				attachedCard = FightCards[j].GetComponent<CardBagItem>();
				if (attachedCard.m_CardEntity != null && attachedCard.m_CardEntity.getName() == card.getName())
				{
					// Packs the slot index into the high 16 bits and FightPos into the low 16
					// bits; for example, slot 2 with FightPos 3 gives (2 << 16) | 3 = 131075. A
					// FightPos of -1 is stored as 0xffff, which RestoreHistory reads back as -1
					// and skips.
					_historyFightPos[card] = (uint)((j << 16) | (fightPos & 0xffff));
					flag = true;
					break;
				}
			}

			// A bag card that no slot shows gets no entry, so a rollback leaves it out.
			if (!flag)
			{
				Debug.LogError("Fight card data inconsistent : " + card.getDefine().getName() + " is not in current formation.");
			}

			if (ictrl.getProperty().getBool("IsLeader"))
			{
				_historyCaptain = fightPos;
			}
		}
	}

	private void RestoreHistory()
	{
		if (_historyFightPos == null)
		{
			return;
		}

		if (m_FightCardBag != null && m_Listener != null)
		{
			// The listener is off while the slots are cleared and refilled, and it is registered
			// again at the end.
			m_FightCardBag.unregistListener(m_Listener);
		}

		for (int i = 0; i < MAX_FIGHT_POS; ++i)
		{
			if (FightCards[i] == null)
				continue;

			CardBagItem card = FightCards[i].GetComponent<CardBagItem>();
			if (card != null && card.m_CardEntity != null)
			{
				// clear setting
				card.FightPositoin = -1;
				ResetCardInFight(FightCards[i]);
			}
		}
		CardSelect.ClearSelect();

		var cnt = _historyFightPos.Count;
		if (cnt != 0)
		{
			// restore history data
			IEntity card = null;
			int pos = -1;	// low 16 bit
			uint i = 0;		// slot pos, high 16 bit
			foreach (KeyValuePair<IEntity, uint> it in _historyFightPos)
			{
				card = it.Key;
				// Unpacks the RecordHistoryStatus values. The low 16 bits are read as a signed
				// FightPos, and the slot index comes from the byte above them; for example, 131075
				// gives FightPos 3 in slot 2.
				pos = (short)(it.Value & 0xffff);
				i = ((it.Value >> 16) & 0xff);

				if (card == null || pos < 0)
				{
					continue;
				}

				// show data in UI now
				ICtrler ictrl = card.findCtrler("CardBaseInfo");
				ictrl.getProperty().setShort("FightPos", (short)pos);

				// The card whose FightPos matches the recorded leader is flagged as leader again
				// and becomes MainCard.
				if (pos == _historyCaptain)
				{
					ictrl.getProperty().setBool("IsLeader", true);
					CardSelect.MainCard = card;
				}

				ShowCardInFightPos(card, FightCards[i]);
				CardSelect.Select(card);
			}
		}

		if (m_FightCardBag != null && m_Listener != null)
		{
			m_FightCardBag.registListener(m_Listener);
		}

		// The slots now match the snapshot, so the formation counts as unchanged.
		_dirty = false;

		RefreshCost();
	}

	private GameObject FindSlot(IEntity card)
	{
		if (card == null)
		{
			return null;
		}

		// Matches by name rather than by reference, so any entity with the same name as a shown
		// card finds that card's slot.
		string name = card.getName();
		CardBagItem slot = null;
		for (int i = 0; i < MAX_FIGHT_POS; ++i)
		{
			if (FightCards[i] == null)
				continue;

			slot = FightCards[i].GetComponent<CardBagItem>();
			if (slot != null && slot.m_CardEntity != null && slot.m_CardEntity.getName() == name)
			{
				return FightCards[i];
			}
		}

		return null;
	}

	private GameObject FindEmptySlot(bool isLeader)
	{
		CardBagItem slot = null;
		for (int i = 0; i < MAX_FIGHT_POS; ++i)
		{
			if (FightCards[i] == null)
				continue;

			// Leader search looks only at slot 0 and stops at slot 1. Ordinary search skips slot 0
			// and returns the first of slots 1 to 4 whose item has no card. A null slot 0
			// therefore gives null in leader mode.
			if (isLeader && i > 0)
			{
				break;
			}

			if (!isLeader && i == 0)
				continue;
			
			slot = FightCards[i].GetComponent<CardBagItem>();
			if (slot != null && slot.m_CardEntity == null)
			{
				return FightCards[i];
			}
		}

		return null;
	}

	private void ShowAddInstruct(GameObject slot, bool flag)
	{
		if (slot == null)
			return;
		
		// Maps the slot object back to its index to reach the matching AddInstructs entry; an
		// object not in FightCards changes nothing.
		for (int i = 0; i < MAX_FIGHT_POS; ++i)
		{
			if(FightCards[i] == slot)
			{
				NGUITools.SetActive(AddInstructs[i], flag);
				break;
			}
		}
	}

	/// <summary>
	/// True while the slots hold player edits that have not been submitted or rolled back.
	/// </summary>
	public bool Dirty
	{
		get
		{
			return _dirty;
		}
	}

	// 出战阵型数据监听类
	internal class FightBagListener : IFightCardBagListener
	{
		private FightPosController  _ctrl;
		public FightBagListener(FightPosController ctrl)
		{
			_ctrl = ctrl;
		}

		/// <summary>
		/// Each callback forwards straight to the controller: adds go to AddCard, removals to
		/// RemoveCard, leader changes to ChangeLeader with arg2 as the leader flag, and submit
		/// results to RequestCompleted.
		/// </summary>
		public override void onAfterAddFightCard (CCtrlerFightCardBag pFightCardBag, IEntity pCard)
		{
			_ctrl.AddCard(pCard);
		}

		public override void onBeforeRemoveFightCard(CCtrlerFightCardBag pFightCardBag, IEntity pCard)
		{
			_ctrl.RemoveCard(pCard);
		}

		public override void onChangeLeader(CCtrlerFightCardBag pFightCardBag, IEntity pCard, bool arg2)
		{
			_ctrl.ChangeLeader(pCard, arg2);
		}

		public override void onSubmitResult(CCtrlerFightCardBag pFightCardBag, int ErrorCode)
		{
			_ctrl.RequestCompleted(ErrorCode);
		}
	}
}
