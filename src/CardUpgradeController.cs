/*
 * Drives the card-upgrade tab: the player fills one main (target) slot and up to six material
 * slots, mirrors each change into the core card upgrader, and shows its preview. Slot clicks and
 * list clicks all pass through OnCardItemClicked, whose branch depends on the _selectMainCard mode
 * set by the two slot handlers. Every add or remove goes through AddToUpgrade/RemoveFromUpgrade,
 * which recompute the preview, cache its numbers in _cachePreview and enable the upgrade button
 * only for a zero preview code. On success, effects, fade-out and the exp-bar animation run in
 * sequence, the object is deactivated behind a result panel, and OnSuccessClosed restores the tab.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using EvdeRo;

public class CardUpgradeController : MonoBehaviour {
	
	/// <summary>
	/// Loops over the slot and directive arrays use this bound rather than their lengths, so both
	/// inspector arrays need at least six entries.
	/// </summary>
	private const int MAX_SUB_CARDS = 6;
  public CardsAnimationScript AnimCtrl;
	public CardSelectController CardSelect;
	public NewCardResult UpgradeResult;
	/// <summary>
	/// Material slots; a slot counts as empty when its CardBagItem has no m_CardEntity, which is
	/// how FindEmptyCardSlot and the counters test it.
	/// </summary>
	public GameObject[] subCardsInTower;
	/// <summary>
	/// Add hints matched to subCardsInTower by index; ShowAddInstruct and LateUpdate rely on that
	/// pairing.
	/// </summary>
	public GameObject[] addDirectives;
	public GameObject mainCardInTower;
	public GameObject mainCardAddDirective;
	public UILabel lbLvl;
	public UILabel lbNeedExp;
	public UILabel lbCostMoney;
	public UILabel lbCardCound;
	public UILabel lbGotExp;
	public UIButton btnUpgrade;
	public UISprite spriteExp;

	public AudioClip SuccessSound;
	public AudioClip EffectSound;

	private CardBagTabController _cbtc = null;
	private ICardUpgrader _upgradeCtrl = null;
	private ICardUpgraderListener _upgradeListener;
	/// <summary>
	/// Eight preview values written by UpdatePreivewText: current level, attack, HP, upgraded
	/// level, upgraded attack, upgraded HP, current exp and taken exp. All zeros when the preview
	/// fails, null after the result panel closes.
	/// </summary>
	private int[] _cachePreview = null;
	
	/// <summary>
	/// True after the main slot was clicked, false after a material slot was clicked; decides
	/// whether a list click replaces the main card or fills a material slot.
	/// </summary>
	private bool _selectMainCard = false;

	private GameObject _prefabEffectA;
	private GameObject _prefabEffectB;
	/// <summary>
	/// Spawned effect instances; ClearEffects destroys them and nulls their entries.
	/// </summary>
	private ArrayList _effectObjects;
	private Camera _camera3D;
	/// <summary>
	/// Main card kept across the deactivation in UpdateMainCardUI, because OnDisable empties the
	/// main slot and OnSuccessClosed needs the card back.
	/// </summary>
	private IEntity _mainCardEntityCache;

	void Awake() {
		// Assumes the tab controller sits on this object's grandparent; a shallower hierarchy
		// throws here.
		GameObject parent = this.gameObject.transform.parent.parent.gameObject;
		_cbtc = parent.GetComponent<CardBagTabController>();
		_upgradeCtrl = EvdeRoCore.getCore().getCardUpgrader();

		_effectObjects = new ArrayList();
	}
	
	/// <summary>
	/// Runs the preview once with no main card, so all labels read zero, then waits briefly before
	/// emptying every slot.
	/// </summary>
	IEnumerator Start() {
		UpdatePreivewText();

		// wait for other controller's Start
		yield return new WaitForSeconds(0.1f);

		// reset to default
		CardBagItem cbi = mainCardInTower.GetComponent<CardBagItem>();
		cbi.ResetDefaultCard();
		for (int i = 0; i < MAX_SUB_CARDS; i++) {
			cbi = subCardsInTower[i].GetComponent<CardBagItem>();
			cbi.ResetDefaultCard();
		}
	}
	/// <summary>
	/// Invoked by message when the tab becomes active: enables the button, looks up the camera for
	/// layer 8, shows the main-slot hint and starts guide stage 7 if the guide is unfinished.
	/// </summary>
	void OnTabActived() {
		EnableUpgradeButton(true);
		_camera3D = NGUITools.FindCameraForLayer(8);
		ShowAddInstruct(mainCardInTower, true);
		// 新手引导
		FresherGuide fg = FresherGuide.Instance;
		if (fg != null && !fg.Finished) {
			fg.RegisterTrigger(7, 1, mainCardInTower);
			fg.RegisterTrigger(7, 3, btnUpgrade.gameObject);
			fg.StartGuide(7);
		}
	}
	/// <summary>
	/// A null _upgradeCtrl means Dispose already ran, so nothing is left to clear.
	/// </summary>
	void OnDisable() {
		if (_upgradeCtrl == null) {
			return;
		}
		// Re-fetches the upgrader from the core; if the core no longer provides one, the cached
		// references are dropped instead of calling reset on it.
		ICardUpgrader cuCore = EvdeRoCore.getCore().getCardUpgrader();
		if (cuCore == null) {
			// _cardUpgrader has been invalid
			_upgradeCtrl = null;
			_upgradeListener = null;
			return;
		}
		// Empties the selection and both slot kinds and resets the upgrader, so reactivating the
		// tab starts with nothing chosen. UpdateMainCardUI also reaches this path when it
		// deactivates the object.
		CardSelect.ClearSelect();
		CardSelect.MainCard = null;
		ResetCardInTower(mainCardInTower);
		DeleteAllSubCards();
		_upgradeCtrl.reset();
	}
	void OnDestroy() {
		Dispose();
	}
	/// <summary>
	/// Each visible material hint is placed 30 local units above its slot and moved at most 0.05
	/// world units toward the 3D UI camera; hidden hints are skipped.
	/// </summary>
	void LateUpdate() {
		if (_cbtc == null) {
			return;
		}
		Vector3 pos = _cbtc.UICamera3D.transform.position;
		for (int i = 0; i < MAX_SUB_CARDS; i++) {
			if (addDirectives[i].activeInHierarchy) {				
				Vector3 from = subCardsInTower[i].transform.TransformPoint(0, 30, 0);
				addDirectives[i].transform.position = Vector3.MoveTowards(from, pos, 0.05f);
			}
		}
	}
	/// <summary>
	/// Unregisters the listener from whatever upgrader the core returns now, not the cached one,
	/// then resets it, drops the loaded prefabs and destroys live effects.
	/// </summary>
	public void Dispose() {
		_cbtc = null;
		_cachePreview = null;
		_upgradeCtrl = null;
		ICardUpgrader cuCore = EvdeRoCore.getCore().getCardUpgrader();
		if (_upgradeListener != null) {
			if (cuCore != null) {
				cuCore.unregisterListener(_upgradeListener);
			}
			_upgradeListener = null;
		}
		if (cuCore != null) {
			cuCore.reset();
		}
		_prefabEffectA = _prefabEffectB = null;
		ClearEffects();
	}
	/// <summary>
	/// Static, so it is shared by every instance and, in this code, set once and never cleared.
	/// </summary>
	private static bool FresherGuideInited = false;

	/// <summary>
	/// Success sequence: pauses card animation, loads both effect prefabs on first use, plays
	/// effect A on each occupied material slot, and after 2 seconds calls PlayMainCardUpgrade. The
	/// fade-out coroutine starts at the same moment, and the button stays disabled until
	/// AddToUpgrade enables it again.
	/// </summary>
	public void UpgradeSuccess() {
		AnimCtrl.Paused = true;
		// prepare UI data
		CardSelect.ClearSelect();

		// Effect player
		if (_prefabEffectA == null || _prefabEffectB == null) {
			// Both prefabs are reloaded when either is missing, so a failed load is retried on the
			// next success.
			_prefabEffectA = Resources.Load("Effects/UI/UI_SJ_A", typeof(GameObject)) as GameObject;
			_prefabEffectB = Resources.Load("Effects/UI/UI_SJ_B", typeof(GameObject)) as GameObject;
		}

		if (_prefabEffectA != null) {
			// the sub cards play effect
			CardBagItem item = null;
			GameObject go = null;
			for (int s = 0; s < MAX_SUB_CARDS; s++) {
				item = subCardsInTower[s].GetComponent<CardBagItem>();
				if (item == null || item.m_CardEntity == null) {
					continue;
				}
				go = NGUITools.AddChild(subCardsInTower[s], _prefabEffectA);
				if (go != null) {
					_effectObjects.Add(go);
					// A small negative z puts the effect just in front of the card; SetLayer makes
					// it render with the slot's camera.
					go.transform.localPosition = new Vector3(0, 0, -0.1f);
					NGUITools.SetLayer(go, subCardsInTower[s].layer);
				}
			}
			NGUITools.PlaySound(EffectSound);
			// Without prefab A there is no delay: the main-card step runs at once.
			Invoke("PlayMainCardUpgrade", 2.0f);
		} else {
			this.PlayMainCardUpgrade();
		}

		// sub cards fade out
		StartCoroutine(this.SubCardsFadeOutCo());

		EnableUpgradeButton(false);
	}
	/// <summary>
	/// Plays effect B on the main slot and shows the result 2 seconds later, or at once if B is
	/// missing; the exp-bar animation starts now, reading the _cachePreview captured before the
	/// upgrade.
	/// </summary>
	void PlayMainCardUpgrade() {
		if (_prefabEffectB != null) {
			GameObject go = NGUITools.AddChild(mainCardInTower, _prefabEffectB);
			_effectObjects.Add(go);
			go.transform.localPosition = new Vector3(0, 0, -0.1f);
			NGUITools.SetLayer(go, mainCardInTower.layer);
			Invoke("UpdateMainCardUI", 2.0f);
		} else {
			UpdateMainCardUI();
		}

		CardBagItem cbItem = mainCardInTower.GetComponent<CardBagItem>();
		StartCoroutine(PlayExpBarAnimationCo(cbItem.m_CardEntity));
	}
	/// <summary>
	/// Last step of the success sequence: destroys effects, refreshes the main card's quality and
	/// opens the result panel with the cached preview and OnSuccessClosed as its close callback.
	/// </summary>
	void UpdateMainCardUI() {
		// 移除特效
		ClearEffects();

		CardBagItem mainItem = mainCardInTower.GetComponent<CardBagItem>();
		mainItem.UpdateQuality();

		NGUITools.PlaySound(SuccessSound);
		UpgradeResult.ShowUpgradeResult(
			mainItem.CardName,
      _cachePreview,
			new NewCardResult.OnClosed(OnSuccessClosed)
		);
		if (_camera3D != null) {
			NGUITools.SetActive(_camera3D.gameObject, false);
		}
		// Cached before the deactivation below, because the OnDisable that follows resets the main
		// slot.
		_mainCardEntityCache = mainItem.m_CardEntity;
		// Deactivating the object also stops its coroutines, ending the fade and the exp-bar
		// animation if they are still running.
		NGUITools.SetActive(this.gameObject, false);
	}
	/// <summary>
	/// Only occupied slots are processed: each is deselected, reset, shown with its add hint and
	/// restored to full alpha, undoing SubCardsFadeOutCo.
	/// </summary>
	void DeleteAllSubCards() {
		GameObject go = null;
		CardBagItem cbi;
		UISprite[] imgs = null;
		UILabel[] txts = null;
		for (int i = 0; i < MAX_SUB_CARDS; i++) {
			go = subCardsInTower[i];
			if (go == null) {
				continue;
			}
			cbi = go.GetComponent<CardBagItem>();
			if (cbi.m_CardEntity != null) {
				CardSelect.DeSelect(cbi.m_CardEntity);
				ResetCardInTower(subCardsInTower[i]);
				ShowAddInstruct(subCardsInTower[i], true);

				imgs = go.GetComponentsInChildren<UISprite>();
				foreach (UISprite img in imgs) {
					img.alpha = 1;
				}
				txts = go.GetComponentsInChildren<UILabel>();
				foreach (UILabel lbl in txts) {
					lbl.alpha = 1;
				}
			}
		}
	}

	/// <summary>
	/// Ignored unless the Upgrade tab is selected. First removes the clicked card if it sits in the
	/// main or a material slot, then places it according to _selectMainCard.
	/// </summary>
	void OnCardItemClicked(GameObject go) {
		if (_cbtc == null || _cbtc.selected != CardBagTabName.Upgrade) {
			return;
		}
		CardBagItem item = go.GetComponent<CardBagItem>();
		if (item == null || item.m_CardEntity == null) {
			return;
		}
		IEntity entity = null;
		CardBagItem mainCard = mainCardInTower.GetComponent<CardBagItem>();
		bool isMainCardChanged = false;
		bool isSubCardChanged = false;
		// Clicking the main slot's own item empties it; clicking an occupied material slot empties
		// that slot, and ResetCardInTower returns its entity for removal from the upgrader.
		if (mainCard == item) {
			// remove main card
			ShowAddInstruct(mainCardInTower, true);
			CardSelect.DeSelect(mainCard.m_CardEntity);
			CardSelect.MainCard = null;
			CardSelect.UpdateSelectUpgrade();
			ResetCardInTower(mainCardInTower);
			RemoveFromUpgrade(mainCard.m_CardEntity, true);
			isMainCardChanged = true;
		} else {
			// remove sub card?
			for (int i = 0; i < MAX_SUB_CARDS; i++) {
				CardBagItem cbi = subCardsInTower[i].GetComponent<CardBagItem>();
				if (item == cbi) {
					CardSelect.DeSelect(cbi.m_CardEntity);
					CardSelect.UpdateSelectUpgrade();
					ShowAddInstruct(subCardsInTower[i], true);
					entity = ResetCardInTower(subCardsInTower[i]);
					RemoveFromUpgrade(entity, false);
					isSubCardChanged = true;
					break;
				}
			}
		}
		// In main mode, the clicked card takes the main slot and becomes CardSelect.MainCard;
		// setTargetCardId overwrites any earlier target.
		if (_selectMainCard) {
			if (isMainCardChanged) {
				// 之前已经删除了主卡牌，所以不能再替换
				return;
			}
			if (isSubCardChanged) {
				// 之前存在子卡牌，那么已经删除了主卡牌
				CardSelect.DeSelect(mainCard.m_CardEntity);
				CardSelect.MainCard = null;
				RemoveFromUpgrade(mainCard.m_CardEntity, true);
			}
			ShowAddInstruct(mainCardInTower, false);
			entity = ShowCardInTower(mainCardInTower, go);
			AddToUpgrade(entity, true);
			CardSelect.Select(item.m_CardEntity);
			CardSelect.MainCard = item.m_CardEntity;
			CardSelect.UpdateSelectUpgrade();
		} else {
			// In material mode, a click that just removed a card adds nothing, so clicking a
			// filled slot clears it.
			if (isSubCardChanged) {
				// allow card change
			} else {
				// add a sub card
				int emptyIndex = FindEmptyCardSlot();
				// When all six slots are full the click is ignored.
				if (emptyIndex != -1) {
					ShowAddInstruct(subCardsInTower[emptyIndex], false);
					entity = ShowCardInTower(subCardsInTower[emptyIndex], go);
					AddToUpgrade(entity, false);
					CardSelect.Select(entity);
					CardSelect.UpdateSelectUpgrade();
				}
			}
		}
	}
	/// <summary>
	/// Opens the card picker in main mode; the picker's list clicks then arrive in
	/// OnCardItemClicked.
	/// </summary>
	void OnMainCardItemClicked(GameObject slot) {
		_selectMainCard = true;
		CardSelect.Show(this.gameObject, 1, true);
	}
	/// <summary>
	/// Materials can only be picked once a main card exists.
	/// </summary>
	void OnSubCardItemClicked(GameObject go) {
		if (CardSelect.MainCard == null) {
			return;
		}
		_selectMainCard = false;
		CardSelect.Show(this.gameObject, 2, true);
	}
	/// <summary>
	/// With no main card it clears every material slot and the selection; with one, it only
	/// advances guide stage 7.
	/// </summary>
	void OnConfirmClicked(GameObject go) {
    if (CardSelect.MainCard == null) 
    {
			// the function is reset all
			for (int i = 0; i < MAX_SUB_CARDS; i++) {
				IEntity entity = ResetCardInTower(subCardsInTower[i]);
				RemoveFromUpgrade(entity, false);
			}
			CardSelect.ClearSelect();
    } 
    else 
    {
			// 新手引导
			FresherGuide fg = FresherGuide.Instance;
			if (fg != null && !fg.Finished) {
				if (fg.CurrentStage == 7) {
					// On first use in the process, registers a trigger on material slot 4 and
					// restarts the stage; later, a disabled upgrade button advances the guide
					// instead.
					if (!FresherGuideInited) {
						FresherGuideInited = true;

            AnimCtrl.StopAtFront();

            FresherGuide.Instance.RegisterTrigger(7, 2, subCardsInTower[4]);
						FresherGuide.Instance.StartGuide(7);
					} else if (btnUpgrade != null && !btnUpgrade.isEnabled) {
						fg.Next();
					} else {
						fg.StartGuide(7);
					}
				}
			}
    }
  }
	/// <summary>
	/// Scans every material slot; the first with Quality 4 shows a confirmation dialog that calls
	/// back OnUpgradeAlertConfirmed, otherwise the upgrade proceeds directly.
	/// </summary>
	void OnUpgradeConfirmClicked(GameObject go) {
		CardBagItem cbi = null;
		for (int i = 0; i < subCardsInTower.Length; i++) {
			if (subCardsInTower[i] == null) {
				continue;
			}
			cbi = subCardsInTower[i].GetComponent<CardBagItem>();
			if (cbi == null || cbi.m_CardEntity == null) {
				continue;
			}
			// 判断是否包含金卡
			IStrKeyValueContainer cardBase = CardInfoHelper.getCardBaseInfo(cbi.m_CardEntity);
			if (cardBase != null) {
				ushort quality = cardBase.getUShort("Quality");
				if (quality == 4) {
					Dialog.ShowDialog("当前材料牌中有金卡！升级后材料牌会被吃掉，是否继续？", OnUpgradeAlertConfirmed);
					return;
				}
			}
		}
    // No flagged material was found, so the dialog is skipped.
    OnUpgradeAlertConfirmed(true);
  }
  /// <summary>
  /// A refused dialog does nothing. The listener is built and registered once, then reused on later
  /// upgrades.
  /// </summary>
  void OnUpgradeAlertConfirmed(bool bOK)
  {
    if (!bOK)
    {
      return;
    }
    int code = 0;
    if (_upgradeCtrl != null) {
      if (_upgradeListener == null) {
        _upgradeListener = new UpgradeListener(this);
        _upgradeCtrl.registerListener(_upgradeListener);
      }
      // Zero means the request was accepted: a waiting indicator is shown and the guide closed.
      // Any other code becomes a hint and the guide jumps back.
      code = _upgradeCtrl.upgrade();
      print("Upgrade return code " + code);
      FresherGuide fg = FresherGuide.Instance;
      if (code == 0) {
        Waiting.Show();
        if (fg != null && !fg.Finished) {
          fg.Close();
        }
      } else {
        ReportErrorMessage(code);
        if (fg != null && !fg.Finished) {
          fg.Goto(EventHandle.CARD_UPGRADE_SHOW, EventHandle.CARD_UPGRADE_SHOW_EFFECT2);
        }
      }
    }
  }
	/// <summary>
	/// Requires a main card. Walks the player's card bag with CardSelectVisitor and places each
	/// pick that is not yet selected into the next empty material slot.
	/// </summary>
	void OnUpgradeAutoSelect(GameObject go) {
		if (CardSelect.MainCard == null) {
			Hint.ShowHint("请先选择一张要升级的目标卡牌", false);
			return;
		}

		IPlayerManager pManager = EvdeRoCore.getCore().getPlayerManager();
		if (pManager == null) {
			return;
		}
		IEntity me = pManager.getMyPlayerEntity();
		IEntityContainer pCardBag = pManager.getCardBagContainer(me);
		if (pCardBag == null) {
			return;
		}
		CardSelectVisitor visitor = new CardSelectVisitor();
		pCardBag.iterator(visitor);
		// A null or empty result means no card qualified.
		IEntity[] autoSelected = visitor.AutoSelect();
		if (autoSelected == null || autoSelected.Length == 0) {
			Dialog.ShowDialog("没有找到可用的升级材料，您也可以尝试手动选择", null);
			return;
		}
		IEntity item = null;
		for (int i = 0; i < autoSelected.Length; i++) {
			item = autoSelected[i];
			if (item == null) {
				continue;
			}
			// Skips any pick whose name matches the main card's name, so the target is never added
			// as its own material.
			if (CardSelect.MainCard != null && CardSelect.MainCard.getName() == item.getName()) {
				// 避免选中主卡
				continue;
			}
			// Select must succeed for the card to be placed; null entries in the result array were
			// skipped above.
			if (!CardSelect.IsSelected(item) && CardSelect.Select(item)) {
				int emptyIndex = FindEmptyCardSlot();
				if (emptyIndex != -1) {
					ShowAddInstruct(subCardsInTower[emptyIndex], false);
					CardBagItem cbi = subCardsInTower[emptyIndex].GetComponent<CardBagItem>();
					cbi.InitializeCard(item);
					cbi.registerClickController(this.gameObject, "OnSubCardItemClicked");
					AddToUpgrade(item, false);
				}
			}
		}
	}
	/// <summary>
	/// Copies the source item's card into the slot and routes the slot's clicks to the main or
	/// material handler; returns the copied entity, or null if either object is missing.
	/// </summary>
	IEntity ShowCardInTower(GameObject slot, GameObject src) {
		if (slot == null || src == null) {
			return null;
		}
		CardBagItem cbItem = slot.GetComponent<CardBagItem>();
		CardBagItem srcItem = src.GetComponent<CardBagItem>();
		cbItem.InitializeCard(srcItem.m_CardEntity);
		if (mainCardInTower == slot) {
			cbItem.registerClickController(this.gameObject, "OnMainCardItemClicked");
		} else {
			cbItem.registerClickController(this.gameObject, "OnSubCardItemClicked");
		}

		return srcItem.m_CardEntity;
	}
	/// <summary>
	/// Returns the entity the slot held before clearing, so callers can remove it from the
	/// upgrader; an inactive or missing slot is left untouched and returns null.
	/// </summary>
	IEntity ResetCardInTower(GameObject slot) {
		if (slot == null || !slot.activeInHierarchy) {
			return null;
		}
		CardBagItem cbItem = slot.GetComponent<CardBagItem>();
		IEntity entity = cbItem.m_CardEntity;
		cbItem.ResetDefaultCard();
		return entity;
	}
	/// <summary>
	/// Returns the lowest empty material slot index, or -1 when none is free or the array is
	/// missing.
	/// </summary>
	int FindEmptyCardSlot() {
		if (subCardsInTower == null) {
			return -1;
		}
		CardBagItem cbItem = null;
		for (int i = 0; i < MAX_SUB_CARDS; i++) {
			cbItem = subCardsInTower[i].GetComponent<CardBagItem>();
			if (cbItem!=null && cbItem.m_CardEntity == null) {
				return i;
			}
		}
		return -1;
	}
	void EnableUpgradeButton(bool flag) {
		if (btnUpgrade != null) {
			btnUpgrade.isEnabled = flag;
		}
	}
	/// <summary>
	/// Converts the card to its unique id for the upgrader, then recomputes the preview; the button
	/// ends up enabled only when the preview code is zero.
	/// </summary>
	void AddToUpgrade(IEntity cardEntity, bool isMain) {
		if (_upgradeCtrl != null && cardEntity != null) {
			IUniqueId cardId = EvdeRoCore.getCardUniqueId(cardEntity);
			if (isMain) {
				_upgradeCtrl.setTargetCardId(cardId);
			} else {
				_upgradeCtrl.addStuffCardId(cardId);
			}
			bool canUpgrade = UpdatePreivewText();
			EnableUpgradeButton(canUpgrade);
		}
	}
	void RemoveFromUpgrade(IEntity cardEntity, bool isMain) {
		if (_upgradeCtrl != null && cardEntity != null) {
			IUniqueId cardId = EvdeRoCore.getCardUniqueId(cardEntity);
			if (isMain) {
				// Clearing the target uses null rather than the card's id.
				_upgradeCtrl.setTargetCardId(null);
			} else {
				_upgradeCtrl.removeStuffCardId(cardId);
			}
			bool canUpgrade = UpdatePreivewText();
			EnableUpgradeButton(canUpgrade);
		}
	}
	/// <summary>
	/// For the main slot, true hides every material hint; false shows hints only on empty material
	/// slots. For a material slot, only that slot's hint changes.
	/// </summary>
	void ShowAddInstruct(GameObject slot, bool flag) {
		if (slot == null) {
			return;
		}
		if (slot == mainCardInTower) {
			NGUITools.SetActive(mainCardAddDirective, flag);
			if (flag) {
				for (int k = 0; k < MAX_SUB_CARDS; k++) {
					NGUITools.SetActive(addDirectives[k], false);
				}
			} else {
				for (int j = 0; j < MAX_SUB_CARDS; j++) {
					CardBagItem item = subCardsInTower[j].GetComponent<CardBagItem>();
					if (item != null && item.m_CardEntity != null) {
						NGUITools.SetActive(addDirectives[j], false);
					} else {
						NGUITools.SetActive(addDirectives[j], true);
					}
				}
			}
		} else {
			for (int i = 0; i < MAX_SUB_CARDS; i++) {
				if (subCardsInTower[i] == slot) {
					NGUITools.SetActive(addDirectives[i], flag);
					break;
				}
			}
		}
	}
	/// <summary>
	/// Refreshes all preview labels and _cachePreview and returns true only when the upgrader's
	/// preview returns zero.
	/// </summary>
	bool UpdatePreivewText() {
		string normal_text = "0";
		CardBagItem mainCard = mainCardInTower.GetComponentInChildren<CardBagItem>();
		// With no upgrader or no main card, every label reads zero, the exp bar is hidden and
		// _cachePreview is reset to zeros.
		if (_upgradeCtrl == null || mainCard == null || mainCard.m_CardEntity == null) {
			lbCardCound.text = normal_text;
			lbGotExp.text = normal_text;
			lbCostMoney.text = normal_text;
			lbLvl.text = normal_text;
			lbNeedExp.text = normal_text;
			NGUITools.SetActive(spriteExp.gameObject, false);
			_cachePreview = new int[8];
			return false;
		}

    IEntity cardEntity = mainCard.m_CardEntity;
    CCtrlerCardBaseInfo ctrler = EvdeRoCore.getCardBaseInfoCtrler(cardEntity);
    ICtrler cbiCtrler = cardEntity.findCtrler("CardBaseInfo");
    IStrKeyValueContainer pCardBaseInfo = cbiCtrler.getProperty();
   
		// Level and exp are read before the upgrade, so the labels show the card's current state.
		uint currentExp = pCardBaseInfo.getUInt("Exp");
		ushort currentLv = pCardBaseInfo.getUShort("Level");
		lbLvl.text = currentLv.ToString();
		int cnt = 0;
		for (int i = 0; i < MAX_SUB_CARDS; i++) {
			mainCard = subCardsInTower[i].GetComponent<CardBagItem>();
			if (mainCard != null && mainCard.m_CardEntity != null) {
				cnt++;
			}
		}
		lbCardCound.text = cnt.ToString();
		CardUpgradePreviewInfo oPreviewInfo = new CardUpgradePreviewInfo();
		// The returned code drives the coin colour, the cached values and the method's result; the
		// label values are shown whatever the code.
		int r = _upgradeCtrl.preview(oPreviewInfo);
		lbNeedExp.text = oPreviewInfo.NeedExpForFullLevel.ToString();
		lbGotExp.text = oPreviewInfo.TakenExp.ToString();
	
		// show consumed money in red when coins are not enough
		string text = (r == 7) ? "[ff0000]{0}[-]" : "{0}";
		normal_text = string.Format(text, oPreviewInfo.ConsumedCoin);
		lbCostMoney.text = normal_text;
		ICardLevelTable clt = EvdeRoCore.getCore().getCardLevelTable();
		if (clt != null) {
			// Bar fill is the card's progress between its current and next level thresholds.
			// Example: thresholds 100 and 200 with exp 150 give 0.5, so the bar is 95 wide.
			uint currentLvExp = clt.getExpByLevel(currentLv);
			uint nextLvExp = clt.getExpByLevel((ushort)(currentLv + 1));
			float present = (float)(currentExp - currentLvExp) / (nextLvExp - currentLvExp);
			present = Mathf.Clamp(present, 0.0001f, 1.0f);
			// Below 3 units, that is under about 1.6 percent progress, the bar is hidden instead
			// of drawn as a sliver.
			if (190 * present < 3f) {
				NGUITools.SetActive(spriteExp.gameObject, false);
			} else {
				NGUITools.SetActive(spriteExp.gameObject, true);
				spriteExp.transform.localScale = new Vector3(190 * present, 18, 1);
			}
		} else {
			NGUITools.SetActive(spriteExp.gameObject, false);
		}
    // Left all zeros when the preview fails, so the result panel and exp animation read zeros.
    _cachePreview = new int[8];
		if (r == 0) {
      _cachePreview[0] = currentLv;
      _cachePreview[1] = (int)ctrler.getAttack();
      _cachePreview[2] = (int)ctrler.getHP();
      _cachePreview[3] = oPreviewInfo.UpgradedLevel;
      _cachePreview[4] = (int)oPreviewInfo.UpgradedAttack;
      _cachePreview[5] = (int)oPreviewInfo.UpgradedHP;
      _cachePreview[6] = (int)currentExp;
      _cachePreview[7] = (int)oPreviewInfo.TakenExp;
		}

		oPreviewInfo = null;
    return r == 0 ? true : false;
	}
	/// <summary>
	/// Fades each occupied material slot's sprites and labels from alpha 1 in 180 steps of 1/180,
	/// one step per frame, then empties all slots.
	/// </summary>
	IEnumerator SubCardsFadeOutCo() {
		float delta = 1.0f / 180;
    for (int cnt = 0; cnt < 180; cnt++)
    {
			GameObject go = null;
			CardBagItem cbi;
			UISprite[] imgs = null;
			UILabel[] txts = null;
			for (int i = 0; i < MAX_SUB_CARDS; i++) {
				go = subCardsInTower[i];
				cbi = go.GetComponent<CardBagItem>();
				if (cbi == null || cbi.m_CardEntity == null) {
					continue;
				}
				imgs = go.GetComponentsInChildren<UISprite>();
				foreach (UISprite img in imgs) {
					img.alpha = 1 - delta*cnt;
				}
				txts = go.GetComponentsInChildren<UILabel>();
				foreach (UILabel lbl in txts) {
					lbl.alpha = 1 - delta*cnt;
				}
			}
			yield return null;
		}
		// remove sub-cards
		DeleteAllSubCards();
  }
 	/// <summary>
 	/// Animates the bar from the cached current exp to current plus taken exp over 120 frames,
 	/// bumping the level label each time a threshold is passed.
 	/// </summary>
 	IEnumerator PlayExpBarAnimationCo(IEntity mainCard) {
		if (_cachePreview == null || mainCard == null) {
			yield break;
		}

		// Levels gained by the upgrade; negative means there is nothing to animate.
		int round = _cachePreview[3] - _cachePreview[0];
   
		if (round < 0)
    {
			yield break;
    }

    ICardLevelTable clt = EvdeRoCore.getCore().getCardLevelTable();
    if (clt == null)
    {
      yield break;
    }

    int lv = _cachePreview[0];
		float exp= _cachePreview[6];
		// Per-frame gain. Example: taken exp 200 gives about 1.67 per frame, so exp 150 ends at
		// 350.
		float delta_exp = _cachePreview[7]/120f;
		float percentage = 0;
		// Thresholds for the current level through one past the final level, so index lvOffset + 1
		// stays in range until lvOffset exceeds round.
		uint[] expAtLv = new uint[round+2];
		for (int i = 0; i < round + 2; i++) {
			expAtLv[i] = clt.getExpByLevel((ushort)(lv + i));		
		}
    IStrKeyValueContainer pCardBaseInfo = CardInfoHelper.getCardBaseInfo(mainCard);
    ushort maxLv = pCardBaseInfo.getUShort("MaxLevel");
    uint maxExp = clt.getExpByLevel(maxLv);

    NGUITools.SetActive(spriteExp.gameObject, true);
		int lvOffset = 0;
		for (int i = 0; i < 120; i++) {
			exp += delta_exp;
			// The last frame snaps to the exact total so rounding in the per-frame sum cannot
			// leave the bar short.
			if (i == 119) {
				exp = _cachePreview[6] + _cachePreview[7];
			}
			// Progress in the current level band. Example: thresholds 100, 200, 400 at offset 1
			// and exp 350 give 0.75, a bar 142.5 wide.
			percentage = (exp - expAtLv[lvOffset]) / (expAtLv[lvOffset + 1] - expAtLv[lvOffset]);
			if (percentage > 1f) {
				lvOffset++;
				lbLvl.text = (lv + lvOffset).ToString();
				percentage--;
			}
			if (lvOffset > round) {
				break;
			}
      spriteExp.transform.localScale = new Vector3(190*percentage, 18, 1);
      // Shows the exp still missing to the MaxLevel threshold as the bar fills.
      lbNeedExp.text = (maxExp - (int)exp).ToString();

			yield return null;
    }
	}
  /// <summary>
  /// Destroys each tracked effect and nulls its entry.
  /// </summary>
  void ClearEffects() {
    if (_effectObjects != null) {
      GameObject go = null;
      for (int i = 0; i < _effectObjects.Count; i++) {
        go = _effectObjects[i] as GameObject;
        if (go != null) {
          Object.Destroy(go);
        }
        _effectObjects[i] = null;
      }
    }
  }
  /// <summary>
  /// Result panel closed: restores the 3D camera, this object and card animation. A card at
  /// MaxLevel leaves the main slot empty; otherwise it is put back as target so another upgrade can
  /// follow.
  /// </summary>
  void OnSuccessClosed()
  {
    // reset FX parameters
    _cachePreview = null;
    if (_camera3D != null) {
      NGUITools.SetActive(_camera3D.gameObject, true);
    }
    NGUITools.SetActive(this.gameObject, true);
    AnimCtrl.Paused = false;
		if (_mainCardEntityCache != null) {
			IStrKeyValueContainer cardBase = CardInfoHelper.getCardBaseInfo(_mainCardEntityCache);
			ushort maxLv = cardBase.getUShort("MaxLevel");
			ushort curLv = cardBase.getUShort("Level");
			// At max level only the hint and zeroed preview are shown.
			if (curLv == maxLv) {
				ShowAddInstruct(mainCardInTower, true);
				UpdatePreivewText();
			} else {
				// Re-selects and re-registers the card because OnDisable cleared it during
				// UpdateMainCardUI.
				CardSelect.MainCard = _mainCardEntityCache;
				CardSelect.Select(_mainCardEntityCache);
				CardBagItem cbi = mainCardInTower.GetComponent<CardBagItem>();
				cbi.InitializeCard(_mainCardEntityCache);
				AddToUpgrade(_mainCardEntityCache, true);
	
				_mainCardEntityCache = null;
			}
		}
        
    // Reports the new card-list count to any ancestor handling OnBagChanged; no receiver is
    // required.
    gameObject.SendMessageUpwards("OnBagChanged", CardSelect.ItemGrid.Count, SendMessageOptions.DontRequireReceiver);
    
    // 新手引导
    FresherGuide fg = FresherGuide.Instance;
    if (fg != null && !fg.Finished) {
      fg.StartGuide(7);
    }
  }
	/// <summary>
	/// Maps upgrader codes 0 to 7 to hint text; code 7 is the one UpdatePreivewText shows in red.
	/// </summary>
	public static void ReportErrorMessage(int code) {
		string msg = string.Empty;
		switch(code) {
		case 0:
			msg = "恭喜您，卡牌升级成功！";
			break;
		case 1:
			msg = "请先从列表中选取一张目标卡牌来升级";
			break;
		case 2:
			msg = "请先从列表中选取几张材料卡牌来辅助升级";
			break;
		case 3:
			msg = "消息发送失败，请稍后再试";
			break;
		case 4:
			msg = "升级尚未完成";
			break;
		case 5:
			msg = "此卡牌已经满级了，不能再升级";
			break;
		case 6:
			msg = "卡牌正在出战中，不能选作材料";
			break;
		case 7:
			msg = "金币不足以完成此次升级";
			break;
		// Any other code produces a hint with an empty message.
		default:
			break;
		}
		Hint.ShowHint(msg, false);
	}

  /// <summary>
  /// Card-bag visitor that scores candidate materials; lower scores are picked first because the
  /// dictionary iterates keys in ascending order.
  /// </summary>
  class CardSelectVisitor : IEntityVisitor {
    /// <summary>
    /// Score to the cards sharing that score; equal scores keep visit order.
    /// </summary>
    private SortedDictionary<int, IList<IEntity>> _score;
    public CardSelectVisitor() {
      _score = new SortedDictionary<int, IList<IEntity>>();
    }
    /// <summary>
    /// Cards with FightPos 0 or above are skipped. Only cards of Type 3 or Quality 1 are scored.
    /// </summary>
    public override bool onAccept(IEntity pEntity) {
      IStrKeyValueContainer pBaseInfo = CardInfoHelper.getCardBaseInfo(pEntity);
      if (pBaseInfo != null) {
				short fightPos = pBaseInfo.getShort("FightPos");
				if (fightPos >= 0) {
					// 不要选择上阵卡牌
					return true;
				}
        ushort type = pBaseInfo.getUShort("Type");
        ushort quality = pBaseInfo.getUShort("Quality");
        ushort level = pBaseInfo.getUShort("Level");
        ushort star = pBaseInfo.getUShort("Star");
        if (type == 3 || quality == 1) {
          // Example: Type 3, Quality 1, Star 2, Level 5 gives 1000 + 242 + 5 + 10000 = 11247; the
          // same card with another type gets 20000 instead, so Type 3 cards sort ahead.
          int score = quality * 1000 + star * 121 + level;
					if (type == 3) {
						score += 10000;
					} else if (type == 4) {
						score += 30000;
					} else {
						score += 20000;
					}
          if (_score.ContainsKey(score)) {
            _score[score].Add(pEntity);
          } else {
            List<IEntity> l = new List<IEntity>();
            l.Add(pEntity);
            _score.Add(score, l);
          }
        }
      }
      return true;
    }
    /// <summary>
    /// Takes all cards from the six lowest score groups, then keeps the first six of them.
    /// </summary>
    public IEntity[] AutoSelect() {
      int cnt = 0;
      List<IEntity> list = new List<IEntity>();
      foreach (KeyValuePair<int, IList<IEntity>> pair in _score) {
        if (cnt > 5) {
          break;
        }
        list.AddRange(pair.Value);
        cnt++;
      }
      if (list.Count == 0) {
        return null;
      }
      // The array always has six entries; with fewer picks the remainder stay null, which the
      // caller skips.
      IEntity[] result = new IEntity[MAX_SUB_CARDS];
      cnt = 0;
      for (int i = 0; i < list.Count; i++) {
        result[cnt++] = list[i];
        if (cnt > 5) {
          break;
        }
      }
      return result;
    }
  }
}
