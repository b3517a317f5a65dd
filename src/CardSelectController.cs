/*
 * Drives a card-picking panel over a CardBag grid: Show opens or closes it for a numbered mode,
 * which sets the grid's tip and sort style, whether picking is single or multiple, and who hears
 * the confirm. Selections are kept as IEntity items matched by getName, and the UpdateSelect
 * methods turn that list plus MainCard into each grid cell's enabled and checked state. Opening
 * starts InitializeDataLate, which fills the grid, waits for layout, then applies the refresh for
 * the current mode; while it runs, _moving makes UpdateSelectFight only store its cost. Confirming
 * hides the panel and forwards the click to the stored listener.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using EvdeRo;

public class CardSelectController : MonoBehaviour
{
	public CardBag ItemGrid;
	public GameObject Mask;
	public GameObject NoCardText;
	public GameObject ButtonOK;
	/// <summary>
	/// Card that the refresh methods treat specially by name; in modes 0 and 2 it is also left out
	/// of the grid data.
	/// </summary>
	[HideInInspector]
	public IEntity MainCard;

	/// <summary>
	/// Object that receives OnConfirmClicked when the panel is confirmed; in modes 2 and 3 it is
	/// null when the guide is absent or finished.
	/// </summary>
	private GameObject _closeListener;

	private bool _singleSelect;
	/// <summary>
	/// Selected IEntity objects in pick order; entries are compared by getName, so two entities
	/// with the same name count as one.
	/// </summary>
	private ArrayList _selection;
	/// <summary>
	/// Current mode, -1 when hidden; Show redoes mode setup only when the requested mode differs
	/// from this value.
	/// </summary>
	private int _mode;

	/// <summary>
	/// True from Show until InitializeDataLate has waited for cell positions; it stays true if the
	/// grid turns out empty.
	/// </summary>
	private bool _moving;

	/// <summary>
	/// Cost handed to UpdateSelectFight while moving, replayed by InitializeDataLate when
	/// non-negative and then set to -1.
	/// </summary>
	private int _leftCost;

	void Awake ()
	{
		_mode = -1;
		_selection = new ArrayList();
		_moving = false;

		_leftCost = 0;
	}

	void LateUpdate()
	{
		Vector3 pos = gameObject.transform.position;
		// Keeps the mask at world x and y zero at the panel's own depth, wherever the panel sits
		// in x and y.
		Mask.transform.position = new Vector3(0.0f, 0.0f, pos.z);
	}

	void OnDestroy()
	{
		NoCardText = null;
		Mask = null;
		ItemGrid = null;
		MainCard = null;
		if (_selection != null)
		{
			_selection.Clear();
		}
	}

	public void Show(GameObject go, int mode, bool flag)
	{
		// Asking for the state the first child already has does nothing, even if the mode differs.
		if (transform.GetChild(0).gameObject.activeSelf == flag)
		{
			return;
		}
		if (mode != _mode)
		{
			if (mode == -1) // hide
			{
				_singleSelect = false;
			}
			else
			{
				ItemGrid.Resort = true;
				FresherGuide guide = FresherGuide.Instance;
				if (mode == 0 || mode == 4) // for fight
				{
					ItemGrid.TipMode = CardItemDefine.TipMode.FIGHTPROP;
					_closeListener = go;
				}
				else if (mode == 1 || mode == 2) // for upgrade
				{
					if (mode == 1)
					{
						ItemGrid.TipMode = CardItemDefine.TipMode.STARLEVEL;
						ItemGrid.DataSortMode = CardBag.SortMode.QualityAndStar;
						_closeListener = go;
					}
					else
					{// materials for upgrade
						ItemGrid.TipMode = CardItemDefine.TipMode.EXP;
						ItemGrid.DataSortMode = CardBag.SortMode.ExtraExp;
						// Without an active guide no confirm listener is kept, so OnConfirmClicked
						// only hides the panel.
						_closeListener = (guide == null || guide.Finished) ? null : go;
					}
				}
				else if (mode == 3) // for evolve, 卡牌界面的进化
				{
					ItemGrid.TipMode = CardItemDefine.TipMode.EVOLVE;
					ItemGrid.DataSortMode = CardBag.SortMode.QualityAndStar;
					_closeListener = (guide == null || guide.Finished) ? null : go;
				}
				// Modes 1, 3 and 4 make each Select replace the single selection; modes 0 and 2
				// collect several.
				if (mode == 1 || mode == 3 || mode == 4)
				{
					_singleSelect = true;
				}
				else
				{
					_singleSelect = false;
				}
			}
			_mode = mode;
		}
		// Set on every call, so hiding through OnConfirmClicked sets it to null.
		ItemGrid.CardSelectedListener = go;
		Animation ani = GetComponent<Animation>();
		// show all
		if (flag)
		{
			if (ani != null)
			{
				// Showing plays the clip forward from the start; hiding plays the same clip
				// backward from its end with speed -1.
				ani[ani.clip.name].speed = 1.0f;
				ani[ani.clip.name].time = 0.0f;
				ani.Play(ani.clip.name);
			}
			for (int i = 0; i < transform.childCount; ++i)
			{
				NGUITools.SetActive(transform.GetChild(i).gameObject, true);
			}
			// Keeps UpdateSelectFight from touching cells until InitializeDataLate has laid them
			// out.
			_moving = true;
			StartCoroutine(InitializeDataLate());
			NGUITools.SetActive(NoCardText, false);
		}
		else
		{
			if (ani != null)//如果有动画，就播放隐藏动画
			{
				ani[ani.clip.name].speed = -1.0f;
				ani[ani.clip.name].time = ani.clip.length;
				ani.Play(ani.clip.name);
			}
			_moving = true;
			//延迟0.3秒后，hide所有节点。这0.3秒就是隐藏动画的时间.
			StartCoroutine(HideAllLate());
		}
	}

	/// <summary>
	/// Returns true for any non-null entity. In single mode a pick with one entry overwrites slot
	/// 0; with an empty list it falls through and is appended. A name already present is not added
	/// again.
	/// </summary>
	public bool Select(IEntity e)
	{
		if (e == null)
		{
			return false;
		}

		int count = SelectedCount;
		if (_singleSelect && count == 1)
		{
			_selection[0] = e;
			return true;
		}

		for (int i = 0; i < count; ++i)
		{
			// avoid duplicate selection for multi touch
			if ((_selection[i] as IEntity).getName() == e.getName())
				return true;
		}
		_selection.Add(e);
		return true;
	}

	public void DeSelect(IEntity e)
	{
		if (e == null)
		{
			return;
		}
		// Removes only the first entry whose name matches; a name not in the list leaves it
		// unchanged.
		int count = SelectedCount;
		for (int i = 0; i < count; ++i)
		{
			if ((_selection[i] as IEntity).getName() == e.getName())
			{
				_selection.RemoveAt(i);
				break;
			}
		}
	}

	public bool IsSelected(IEntity e)
	{
		if (e == null || _selection == null || SelectedCount == 0)
		{
			return false;
		}
		int count = SelectedCount;
		for (int i = 0; i < count; ++i)
		{
			if ((_selection[i] as IEntity).getName() == e.getName())
			{
				return true;
			}
		}
		return false;
	}

	public void ClearSelect()
	{
		MainCard = null;
		if (_selection != null)
		{
			_selection.Clear();
		}
	}

	public void MarkBagDataResort()
	{
		ItemGrid.Resort = true;
	}

	public void UpdateSelectFight(int leftCost)
	{
		// While the panel is still moving the cost is only stored, for InitializeDataLate to
		// replay.
		if (_moving)
		{
			_leftCost = leftCost;
			return;
		}

		int count = ItemGrid.Count;
		if (_mode == 0) // in lineup system
		{
			for (int i = 0; i < count; ++i)
			{
				GameObject item = ItemGrid.FindCard(i);
				if (item == null)
				{
					continue;
				}
				CardBagItem cbi = item.GetComponent<CardBagItem>();
				// Mode 0: the main card is disabled, picked cards stay enabled and checked, and
				// the rest are enabled or disabled by DisableSelectExceedCost against leftCost.
				if (MainCard != null && cbi.m_CardEntity != null && MainCard.getName() == cbi.m_CardEntity.getName())
				{
					cbi.DisableSelect(true);
				}
				else if (IsSelected(cbi.m_CardEntity))
				{
					cbi.DisableSelect(false);
					cbi.ShowChecker = true;
				}
				else
				{
					cbi.DisableSelectExceedCost(leftCost);
					cbi.ShowChecker = false;
				}
			}
			// At exactly five picks, every active card whose checker the loop above left off is
			// disabled.
			if (_selection != null && SelectedCount == 5)
			{
				DisableNoneSelected(false);
			}
		}
		else if (_mode == 4)// in line up system, can select multi cards to put off
		{

			for (int i = 0; i < count; ++i)
			{
				GameObject item = ItemGrid.FindCard(i);
				if (item == null)
				{
					continue;
				}
				CardBagItem cbi = item.GetComponent<CardBagItem>();
				// Unlike mode 0, mode 4 keeps the main card enabled and checked, and leaves picked
				// cards' checker as it was.
				if (MainCard != null && cbi.m_CardEntity != null && MainCard.getName() == cbi.m_CardEntity.getName())
				{
					cbi.DisableSelect(false);
					cbi.ShowChecker = true;
				}
				else if (IsSelected(cbi.m_CardEntity))
				{
					cbi.DisableSelect(false);
				}
				else
				{
					// support multi select
					cbi.DisableSelectExceedCost(leftCost);
					cbi.ShowChecker = false;
				}
			}
		}
	}

	public void UpdateSelectUpgrade()
	{
		int count = ItemGrid.Count;
		if (_mode == 1) // upgrade main card
		{
			for (int i = 0; i < count; ++i)
			{
				GameObject item = ItemGrid.FindCard(i);
				if (item == null)
				{
					continue;
				}
				CardBagItem cbi = item.GetComponent<CardBagItem>();
				if (cbi.m_CardEntity == null)
				{
					continue;
				}
				cbi.DisableSelect(false);
				if (MainCard != null && MainCard.getName() == cbi.m_CardEntity.getName())
				{
					cbi.ShowChecker = true;
				}
				else
				{
					cbi.ShowChecker = false;
				}
			}
		}
		else if (_mode == 2) // supply cards
		{
			// The limit counts MainCard too: with no main card six picks make it full, with one it
			// takes seven; when full, unpicked cards are disabled while picked ones stay usable.
			bool full = MainCard == null ? (SelectedCount == 6) : (SelectedCount == 7);
			for (int i = 0; i < count; ++i)
			{
				GameObject item = ItemGrid.FindCard(i);
				if (item == null)
				{
					continue;
				}
				CardBagItem cbi = item.GetComponent<CardBagItem>();
				if (cbi.m_CardEntity == null)
				{
					continue;
				}
				if (MainCard != null && cbi.m_CardEntity != null && MainCard.getName() == cbi.m_CardEntity.getName())
				{
					cbi.DisableSelect(true);
				}
				else if (cbi.FightPositoin >= 0) // materials can not be the card in the lineup
				{
					cbi.DisableSelect(true);
				}
				else if (full)
				{
					if (IsSelected(cbi.m_CardEntity))
					{
						cbi.DisableSelect(false);
						cbi.ShowChecker = true;
					}
					else
					{
						cbi.DisableSelect(true);
					}
				}
				else if (IsSelected(cbi.m_CardEntity))
				{
					cbi.DisableSelect(false);
					cbi.ShowChecker = true;
				}
				else
				{
					cbi.DisableSelect(false);
					cbi.ShowChecker = false;
				}
			}
		}
	}

	public void UpdateSelectEvolve()
	{
		// Evolve mode hands the selection list itself to the grid to mark its cells.
		ItemGrid.UpdateSelection(_selection);
	}

	/// <summary>
	/// Relies on ShowChecker having been set by the caller. With no selection, checkers are cleared
	/// and cells are enabled only if selectable is true; otherwise every active unchecked cell is
	/// disabled.
	/// </summary>
	private void DisableNoneSelected(bool selectable)
	{
		bool flag = false;
		if (_selection == null || SelectedCount == 0)
		{
			flag = true;
		}
		int count = ItemGrid.Count;
		GameObject item = null;
		CardBagItem cbi = null;
		for (int i = 0; i < count; ++i)
		{
			item = ItemGrid.FindCard(i);
			if (item == null || !item.activeSelf)
			{
				continue;
			}
			cbi = item.GetComponent<CardBagItem>();
			if (cbi == null)
			{
				continue;
			}

			if (flag) // no selection
			{
				if (selectable)
				{
					cbi.DisableSelect(false);
				}
				cbi.ShowChecker = false;
			}
			else if (!cbi.ShowChecker) // if card is not selected after total card selected
			{
				cbi.DisableSelect(true);
			}
		}
	}

	void OnConfirmClicked(GameObject go)
	{
		// Hides first, which also sets the grid's listener to null, then forwards the clicked
		// object to the stored listener if there is one.
		Show(null, -1, false);
		if (_closeListener != null)
		{
			_closeListener.SendMessage("OnConfirmClicked", go, SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Zero when _selection is null.
	/// </summary>
	public int SelectedCount
	{
		get
		{
			if (_selection != null)
			{
				return _selection.Count;
			}
			return 0;
		}
	}

	IEnumerator InitializeDataLate()
	{
		_moving = true;
		yield return new WaitForEndOfFrame();
		if(FresherGuide.Instance != null && !FresherGuide.Instance.Finished)
			FresherGuide.Instance.ShowMask(EventHandle.CARD_SELECT_BAG_SHOW);

		// Modes 0 and 2 leave MainCard out of the grid; other modes show every card.
		IEntity exclude = null;
		if (_mode == 0)
		{
			exclude = MainCard;
		}
		else if (_mode == 2)
		{
			exclude = MainCard;
		}
		ItemGrid.InitializeData(exclude);

		// An empty grid shows the no-card text and stops here, so _moving stays true and no
		// refresh or guide step runs.
		if (ItemGrid.VisibleCount == 0)
		{
			NGUITools.SetActive(NoCardText, true);
			yield break;
		}

		// waiting for cell positions
		yield return new WaitForSeconds(0.4f);

		_moving = false;
		// Replays the cost stored by an UpdateSelectFight call made while moving; afterwards
		// _leftCost is -1 until another call stores one.
		if (_mode == 0 || _mode == 4)//上阵和下阵
		{
			if (_leftCost >= 0) // called "UpdateSelectFight" before
			{
				UpdateSelectFight(_leftCost);
				_leftCost = -1;
			}
		}
		else if (_mode == 1 || _mode == 2) //升级模式
		{
			UpdateSelectUpgrade();
		}
		else if (_mode == 3) // 进化模式
		{
			UpdateSelectEvolve();
		}

		ItemGrid.MoveToFirst();

		// waiting for cell moving to first cell
		yield return new WaitForSeconds(0.55f);
		// For an unfinished guide, active cells are sorted left to right by local x; the two
		// leftmost get the selection triggers, and ButtonOK gets the confirm triggers before the
		// guide starts.
		if(FresherGuide.Instance != null && !FresherGuide.Instance.Finished)
		{
			Transform card = null;
			List<Transform> cards = new List<Transform>();
			for(int i = ItemGrid.gameObject.transform.childCount - 1; i >= 0; --i)
			{
				card = ItemGrid.gameObject.transform.GetChild(i);
				if(!card.gameObject.activeInHierarchy)
					continue;
				cards.Add(card);
			}
			cards.Sort(SortByX);

			for(int i = 0; i < 2 && i < cards.Count; ++i)
			{
				card = cards[i];
				if(i == 0)
				{
					FresherGuide.Instance.RegisterTrigger(EventHandle.CARD_SELECT_BAG_SHOW, EventHandle.CARD_SELECT_BAG_SELECT1, card.gameObject);
					FresherGuide.Instance.RegisterTrigger(EventHandle.CARD_SELECT_BAG_SHOW, EventHandle.CARD_SELECT_BAG_SELECT_FEED1_COM, card.gameObject);
					FresherGuide.Instance.RegisterTrigger(EventHandle.CARD_SELECT_BAG_SHOW, EventHandle.CARD_SELECT_BAG_SELECT_FEED2, card.gameObject);
					FresherGuide.Instance.RegisterTrigger(EventHandle.CARD_SELECT_BAG_SHOW, EventHandle.CARD_SELECT_BAG_SELECT_FEED2_COM, card.gameObject);
				}
				else if(i == 1)
				{
					FresherGuide.Instance.RegisterTrigger(EventHandle.CARD_SELECT_BAG_SHOW, EventHandle.CARD_SELECT_BAG_SELECT2, card.gameObject);
				}
			}

			FresherGuide.Instance.RegisterTrigger(EventHandle.CARD_SELECT_BAG_SHOW, EventHandle.CARD_SELECT_BAG_SELECT1_COM, ButtonOK);
			FresherGuide.Instance.RegisterTrigger(EventHandle.CARD_SELECT_BAG_SHOW, EventHandle.CARD_SELECT_BAG_SELECT_FEED1, ButtonOK);
			FresherGuide.Instance.RegisterTrigger(EventHandle.CARD_SELECT_BAG_SHOW, EventHandle.CARD_SELECT_BAG_SELECT_FEED2_COM_COM, ButtonOK);
			FresherGuide.Instance.RegisterTrigger(EventHandle.CARD_SELECT_BAG_SHOW, EventHandle.CARD_SELECT_BAG_SELECT_FEED2_COM_Detail, ButtonOK);
			FresherGuide.Instance.StartGuide(EventHandle.CARD_SELECT_BAG_SHOW);
		}
	}

	/// <summary>
	/// Orders transforms by ascending local x; identical or null pairs compare as equal.
	/// </summary>
	public static int SortByX(Transform a, Transform b)
	{
		if(a == b)
			return 0;
		if(a == null || b == null)
			return 0;

		if(a.localPosition.x < b.localPosition.x)
			return -1;
		else if(Mathf.Approximately(a.localPosition.x - b.localPosition.x, 0.001f))
			return 0;
		return 1;
	}

	IEnumerator HideAllLate()
	{
		// Children stay active until the reversed clip has had 0.3 seconds to play.
		yield return new WaitForSeconds(0.3f);
		for (int i = 0; i < transform.childCount; ++i)
		{
			NGUITools.SetActive(transform.GetChild(i).gameObject, false);
		}
	}
}
