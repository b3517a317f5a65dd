/*
 * Runs the card evolution tab. The player picks a main card from the bag, the shared evolver from
 * EvdeRoCore previews the result, required material cards are placed into four sub slots, and
 * confirming asks the evolver to evolve. Choosing a card goes through TestCanEvolve, Reset,
 * ShowMainCard, AddToEvolve and UpdatePreivewText, which together set the evolver's target and
 * fill the stat labels. After a successful evolve, EvolveSuccess starts a chain of timed effects
 * over the sub slots, the main card and the evolved card. That chain ends in ShowResult, which
 * hides this panel until the result popup calls OnSuccessClosed.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using EvdeRo;

public class CardEvolveController : MonoBehaviour
{
    /// <summary>
    /// Number of material slots. Loops index subCardsInTower from 0 to 3, so that array needs at
    /// least four entries.
    /// </summary>
    const int MAX_SUB_CARDS = 4;

    public CardSelectController CardSelect;
    public NewCardResult UpgradeResult;

    public GameObject mainCardInTower;
    public GameObject[] subCardsInTower;
    public GameObject evolvedCard;

    /// <summary>
    /// Hidden once a main card is shown, and shown again by Reset.
    /// </summary>
    public GameObject addDirective;

    public UILabel lbText1;
    public UILabel lbText2;
    public UILabel lbCard;
    public UILabel lbPreview;

    public UIButton btnEvolve;

    public AudioClip SuccessSound;
    public AudioClip EffectSound;

    /// <summary>
    /// Tab owner, found two levels up in Awake. Null here also marks this controller as disposed,
    /// which makes OnDisable skip its reset.
    /// </summary>
    private CardBagTabController _cbtc;

    /// <summary>
    /// Shared evolver taken from EvdeRoCore. It holds the target card id and produces previews and
    /// evolve results.
    /// </summary>
    private ICardEvolver _evolveCtrl;
    /// <summary>
    /// Created lazily on the first confirm and registered with the evolver; unregistered in
    /// Dispose.
    /// </summary>
    private ICardEvolverListener _evolveListener;
    /// <summary>
    /// Preview from the last preview call that returned 0. ShowResult reads the evolved level,
    /// experience and name from it.
    /// </summary>
    private CardEvolvePreviewInfo _evolvedResultCache;

    /// <summary>
    /// Effect prefabs, loaded from Resources on the first EvolveSuccess and dropped in Dispose.
    /// </summary>
    private GameObject _prefabEffectL;
    private GameObject _prefabEffectM1;
    private GameObject _prefabEffectM2;
    private GameObject _prefabEffectR;

    /// <summary>
    /// Instances spawned by the effects, kept so ClearEffects can destroy them before the result is
    /// shown or on dispose.
    /// </summary>
    private ArrayList _effectObjects;

    void Awake()
    {
        // Requires this object to have a parent and a grandparent; the grandparent carries the
        // CardBagTabController.
        GameObject parent = gameObject.transform.parent.parent.gameObject;
        _cbtc = parent.GetComponent<CardBagTabController>();

		_evolveCtrl = EvdeRoCore.getCore().getCardEvolver();
        _evolveListener = null;
        _effectObjects = new ArrayList();
    }


	/// <summary>
	/// Called by name when the tab becomes active. It clears the tower and preview and disables the
	/// button. While the beginner guide is unfinished, it also hooks guide 9 to the main slot and
	/// the evolve button.
	/// </summary>
	void OnTabActived()
	{
		EnableEvolveButton(false);
		RemoveMainCard();
		
		int code = 0;
		// A null card hides all four preview labels and leaves code unchanged.
		UpdatePreivewText(null, ref code);
		
		FresherGuide ins = FresherGuide.Instance;
		if (ins != null && !ins.Finished) {
			ins.RegisterTrigger(9, 0, mainCardInTower);
			ins.RegisterTrigger(9, 1, btnEvolve.gameObject);
			ins.StartGuide(9);
		}
	}

    void OnDisable()
    {
		// After Dispose has cleared _cbtc there is nothing to reset.
		if (_cbtc == null)
		{
			return;
		}
		
        // Re-queried from the core instead of using _evolveCtrl, which may already be null. A
        // missing evolver drops both references; otherwise the evolver's state and this tab are
        // reset.
        ICardEvolver temp = EvdeRoCore.getCore().getCardEvolver();
        if (temp == null)
        {
            _evolveCtrl = null;
            _evolveListener = null;
        }
        else
        {
			temp.reset();
            Reset();
        }
    }


    void OnDestroy()
    {
        Dispose();
    }


    /// <summary>
    /// Releases the tab owner and evolver, unregisters the listener if one was created, resets the
    /// evolver and destroys any spawned effects. Also run from OnDestroy.
    /// </summary>
    public void Dispose()
    {
        _cbtc = null;

        _evolveCtrl = null;

        ICardEvolver temp = EvdeRoCore.getCore().getCardEvolver();
        if (_evolveListener != null)
        {
            if (temp != null)
            {
                temp.unregisterListener(_evolveListener);
            }
            _evolveListener = null;
        }
        if (temp != null)
        {
			temp.reset();
        }

        _prefabEffectL = _prefabEffectM1 = _prefabEffectM2 = _prefabEffectR = null;
        ClearEffects();
    }


    /// <summary>
    /// Plays the success sequence: material slot effects, then after 0.25 s the main card effect,
    /// then 2 s later the evolved card effect, then 2 s later ShowResult. Meanwhile the sub cards
    /// fade out and the evolve button stays disabled.
    /// </summary>
    public void EvolveSuccess()
    {
        // Loads all four prefabs together when any of L, M1 or R is missing.
        if (_prefabEffectL == null || _prefabEffectM1 == null || _prefabEffectR == null)
        {
            _prefabEffectL = Resources.Load("Effects/UI/UI_JH_L", typeof(GameObject)) as GameObject;
            _prefabEffectM1 = Resources.Load("Effects/UI/UI_JH_M_duan", typeof(GameObject)) as GameObject;
            _prefabEffectM2 = Resources.Load("Effects/UI/UI_JH_M_chang", typeof(GameObject)) as GameObject;
            _prefabEffectR = Resources.Load("Effects/UI/UI_JH_R", typeof(GameObject)) as GameObject;
        }

        // Without the material prefabs, the sequence goes straight to the main card effect with no
        // delay.
        if (_prefabEffectM1 != null && _prefabEffectM2 != null)
        {
            NGUITools.PlaySound(EffectSound);

            CardBagItem cbi = null;
            GameObject go = null;
            for (int i = 0; i < MAX_SUB_CARDS; ++i)
            {
                cbi = subCardsInTower[i].GetComponent<CardBagItem>();
                if (cbi == null || cbi.m_CardEntity == null)
                {
                    continue;
                }
                // Slots 0 and 1 get the M1 prefab and slots 2 and 3 get M2; empty slots get none.
                go = NGUITools.AddChild(subCardsInTower[i], (i < 2) ? _prefabEffectM1 : _prefabEffectM2);
                if (go != null)
                {
                    _effectObjects.Add(go);
                    // Placed slightly forward on z and moved onto this panel's layer.
                    go.transform.localPosition = new Vector3(0, 0, -0.5f);
                    NGUITools.SetLayer(go, gameObject.layer);
                }
            }
            // Invoke calls by method name, so renaming PlayMainCardEffect would stop this step
            // without a compile error.
            Invoke("PlayMainCardEffect", 0.25f);
        }
        else
        {
            PlayMainCardEffect();
        }

        StartCoroutine(SubCardsFadeOutCo());

        EnableEvolveButton(false);
    }


    /// <summary>
    /// Fades the sprites and labels of filled sub slots over 180 frames, lowering alpha by 1/180
    /// each frame; at frame 90 alpha is 1 - 90/180 = 0.5. The last frame leaves alpha at 1/180. All
    /// four slots are then reset, which restores alpha to 1.
    /// </summary>
    IEnumerator SubCardsFadeOutCo()
    {
        float delta = 1.0f / 180.0f;
        for (int key = 0; key < 180; ++key)
        {
            GameObject go = null;
            CardBagItem cbi = null;
            for (int i = 0; i < MAX_SUB_CARDS; ++i)
            {
                go = subCardsInTower[i];
                cbi = go.GetComponent<CardBagItem>();
                if (cbi == null || cbi.m_CardEntity == null)
                {
                    continue;
                }
                
                UISprite[] imgs = go.GetComponentsInChildren<UISprite>();
                foreach (UISprite s in imgs)
                {
                    s.alpha = 1.0f - delta * key;
                }

                UILabel[] txts = go.GetComponentsInChildren<UILabel>();
                foreach (UILabel l in txts)
                {
                    l.alpha = 1.0f - delta * key;
                }
            }
            yield return null;
        }

        ResetCardInTower(subCardsInTower[0]);
        ResetCardInTower(subCardsInTower[1]);
        ResetCardInTower(subCardsInTower[2]);
        ResetCardInTower(subCardsInTower[3]);
    }


    /// <summary>
    /// Click handler for bag items. It acts only while the Evolution tab is selected, and a click
    /// on the main slot itself is handled as a tower click.
    /// </summary>
    private void OnCardItemClicked(GameObject go)
    {
        if (_cbtc == null || _cbtc.selected != CardBagTabName.Evolution)
        {
            return;
        }

        CardBagItem cbi = go.GetComponent<CardBagItem>();
        CardBagItem cbi2 = mainCardInTower.GetComponent<CardBagItem>();
        if (cbi2 == cbi)
        {
            OnEvolveCardItemClicked(go);
            return;
        }

        
        IEntity ie = cbi.m_CardEntity;
        // TestCanEvolve already sets this card as the evolver's target. It rejects codes 5, 9 and
        // 10 with a hint and leaves the tower untouched.
        if (!TestCanEvolve(ie))
        {
            return;
        }

        // Reset clears the target and the tower, so the target is set again just below.
        Reset();

        ie = ShowMainCard(mainCardInTower, go);
        AddToEvolve(ie);

        int code = -1;
        string innerName = UpdatePreivewText(ie, ref code);

        // Only a preview code of 0 allows evolving; other codes still show the preview and
        // material slots.
        EnableEvolveButton(code == 0);

        // A null name comes from preview codes 1 or 6, so no materials are placed.
        if (!string.IsNullOrEmpty(innerName))
        {
            AutoFillSubCards();

            // The evolved slot shows the result's name and the main card's level label text. Its
            // front stays grey until PlayEvolveCardEffect turns it white.
            if (innerName != null && evolvedCard != null)
            {
                CardBagItem cbi3 = evolvedCard.GetComponent<CardBagItem>();
                cbi3.CardName = innerName;
                if (cbi3.lvlName != null && cbi2 != null)
                {
                    cbi3.lvlName.text = cbi2.lvlName.text;
                }
                if (cbi3.cardFront != null)
                {
                    cbi3.cardFront.color = new Color(0.5f, 0.5f, 0.5f);
                }
            }
        }

        CardSelect.Select(ie);
        CardSelect.UpdateSelectEvolve();
    }


    /// <summary>
    /// Tower slot click. An empty sub slot or the main slot opens the card selector in mode 3, and
    /// a filled sub slot clears the whole tower.
    /// </summary>
    void OnEvolveCardItemClicked(GameObject go)
    {
        if (go != mainCardInTower)
        {
            CardBagItem cbi = go.GetComponent<CardBagItem>();
            if (cbi.m_CardEntity == null)
            {
                CardSelect.Show(gameObject, 3, true);
            }
            else
            {
                Reset();
                CardSelect.UpdateSelectEvolve();
            }
        }
        else
        {
            CardSelect.Show(gameObject, 3, true);
        }
    }


    void OnConfirmClicked(GameObject go)
    {
        
    }
    

    /// <summary>
    /// Asks the evolver to evolve the current target. Code 0 shows the waiting indicator; any other
    /// code is reported and, during the guide, sends the guide back to an earlier step.
    /// </summary>
    void OnEvolveConfirmClicked(GameObject go)
    {
		if (mainCardInTower == null)
		{
			return;
		}

		if (_evolveCtrl != null)
        {
            if (_evolveListener == null)
            {
                _evolveListener = new CardEvolveListener(this);
                _evolveCtrl.registerListener(_evolveListener);
            }

            int code = _evolveCtrl.evolve();
			print("Evolve return code " + code);
            // On code 1, the target card id is set again from the main slot and evolve is retried
            // once; the second code decides the outcome.
            if (code == 1)
            {
                CardBagItem cbi = mainCardInTower.GetComponent<CardBagItem>();
                if (cbi.m_CardEntity != null)
                {
                    AddToEvolve(cbi.m_CardEntity);
                    code = _evolveCtrl.evolve();
                    print("Evolve return code " + code);
                }
            }

            FresherGuide ins = FresherGuide.Instance;
            if (code == 0)
            {
                Waiting.Show();
                if (ins != null && !ins.Finished)
                {
                    ins.Close();
                }
            }
            else
            {
                ReportErrorMessage(code);
                if (ins != null && !ins.Finished)
                {
                    ins.Goto(EventHandle.CARD_UPGRADE_SHOW, EventHandle.CARD_UPGRADE_SHOW_EFFECT2);
                }
            }
        }
    }


    /* Show card in the tower
     */ 
    private IEntity ShowMainCard(GameObject slot, GameObject src)
    {
        if (slot == null || src == null)
        {
            return null;
        }

        // Copies the source card into the slot and routes slot clicks to OnEvolveCardItemClicked
        // by name. It then hides the add hint, selects the card in the selector and returns the
        // source entity.
        CardBagItem cbi = slot.GetComponent<CardBagItem>();
        CardBagItem cbi2 = src.GetComponent<CardBagItem>();
        cbi.InitializeCard(cbi2.m_CardEntity);
        cbi.registerClickController(gameObject, "OnEvolveCardItemClicked");

        NGUITools.SetActive(addDirective, false);

        CardSelect.Select(cbi2.m_CardEntity);

        return cbi2.m_CardEntity;
    }


    /// <summary>
    /// Shows a bag card in a material slot at full color, undoing the grey used for missing
    /// materials.
    /// </summary>
    private void ShowCardByEntity(GameObject slot, GameObject src)
    {
        if (slot == null || src == null)
        {
            return;
        }

        CardBagItem cbi = slot.GetComponent<CardBagItem>();
        CardBagItem cbi2 = src.GetComponent<CardBagItem>();
        if (cbi == null || cbi2 == null)
        {
            return;
        }

        cbi.InitializeCard(cbi2.m_CardEntity);
        cbi.cardFront.color = Color.white;
    }

    /// <summary>
    /// Shows a material the player lacks: the card by name, greyed, with a red tip text.
    /// </summary>
    private void ShowCardByName(GameObject go, string cardName)
    {
        if (go == null || string.IsNullOrEmpty(cardName))
        {
            return;
        }

        CardBagItem cbi = go.GetComponent<CardBagItem>();
        cbi.CardName = cardName;
        cbi.cardFront.color = new Color(0.5f, 0.5f, 0.5f);
        NGUITools.SetActive(cbi.Tip.gameObject, true);
        cbi.Tip.enabled = true;
        cbi.Tip.text = "[FF0000]缺此材料[-]";
    }


    /* Auto fill the subcard slots of the tower
     */ 
    private void AutoFillSubCards()
    {
        if (_evolveCtrl != null)
        {
            GameObject go = null;
            StuffCardInfo info = null;
            // Slot i shows material i from the evolver, up to four; with three materials, slot 3
            // keeps its reset state. Valid entries are looked up in the bag by unique id, and the
            // rest are shown by name as missing.
            int max = _evolveCtrl.getStuffCardInfoCount();
            for (int i = 0; i < max && i < MAX_SUB_CARDS; ++i)
            {
                info = _evolveCtrl.getStuffCardInfo(i);
                if (info.IsValid)
                {
                    go = CardSelect.ItemGrid.FindCard(null, info.pCardId);
                    if (go != null)
                    {
                        ShowCardByEntity(subCardsInTower[i], go);
                    }
                    else
                    {
                        Debug.LogError("Server data inconsistent from client, the subcard[" + info.CardName + "] is not in bag");
                    }
                }
                else
                {
                    ShowCardByName(subCardsInTower[i], info.CardName);
                }
            }
        }
    }


    /// <summary>
    /// Restores a slot to its default card, hides its tip and sets alpha of all child sprites and
    /// labels back to 1, undoing the fade. Returns the slot's entity after the reset.
    /// </summary>
    private IEntity ResetCardInTower(GameObject slot)
    {
        if (slot == null)
        {
            return null;
        }

        CardBagItem cbi = slot.GetComponent<CardBagItem>();
        cbi.ResetDefaultCard();
        cbi.UpdateTip(CardBag.TIPMODE_DISABLE, null);

        UISprite[] imgs = slot.GetComponentsInChildren<UISprite>();
        foreach (UISprite s in imgs)
        {
            s.alpha = 1.0f;
        }

        UILabel[] txts = slot.GetComponentsInChildren<UILabel>();
        foreach (UILabel l in txts)
        {
            l.alpha = 1.0f;
        }

        return cbi.m_CardEntity;
    }


    private void EnableEvolveButton(bool flag)
    {
        if (btnEvolve != null)
        {
            btnEvolve.isEnabled = flag;
        }
    }


    /// <summary>
    /// Sets or clears the evolver's target by the card's unique id; preview and evolve act on this
    /// target.
    /// </summary>
    private void AddToEvolve(IEntity cardEntity)
    {
        if (_evolveCtrl != null)
        {
            if (cardEntity == null)
            {
                _evolveCtrl.setTargetCardId(null);
            }
            else
            {
                _evolveCtrl.setTargetCardId(EvdeRoCore.getCardUniqueId(cardEntity));
            }
        }
    }


    /// <summary>
    /// Clears the main, four material and evolved slots, plus the selector's selection and main
    /// card, and hides the two text labels.
    /// </summary>
    private void RemoveMainCard()
    {
        ResetCardInTower(mainCardInTower);
        ResetCardInTower(subCardsInTower[0]);
        ResetCardInTower(subCardsInTower[1]);
        ResetCardInTower(subCardsInTower[2]);
        ResetCardInTower(subCardsInTower[3]);
        ResetCardInTower(evolvedCard);
        CardSelect.ClearSelect();
        CardSelect.MainCard = null;

        if (lbText1 != null && lbText1.gameObject != null)
        {
            NGUITools.SetActive(lbText1.gameObject, false);
        }
        if (lbText2 != null && lbText2.gameObject != null)
        {
            NGUITools.SetActive(lbText2.gameObject, false);
        }
    }


    /// <summary>
    /// Sets the card as target and previews it. Only codes 5, 9 and 10 block selecting the card;
    /// other codes pass here and are handled in UpdatePreivewText.
    /// </summary>
    private bool TestCanEvolve(IEntity card)
    {
        if (card == null)
        {
            return false;
        }

        CardEvolvePreviewInfo pi = new CardEvolvePreviewInfo();
        AddToEvolve(card);
        int code = _evolveCtrl.preview(pi);
        if (code == 5
            || code == 9
            || code == 10
            )
        {
            ReportErrorMessage(code);
            return false;
        }

        return true;
    }


    /* Return the evolved card's name
    */
    private string UpdatePreivewText(IEntity card, ref int code)
    {
        if (card == null || _evolveCtrl == null)
        {
            NGUITools.SetActive(lbText1.gameObject, false);
            NGUITools.SetActive(lbText2.gameObject, false);
            NGUITools.SetActive(lbCard.gameObject, false);
            NGUITools.SetActive(lbPreview.gameObject, false);
            return null;
        }

        // Current stats come from the card's base info controller, and level and max level from
        // its property container.
        CCtrlerCardBaseInfo cbic = EvdeRoCore.getCardBaseInfoCtrler(card);
        ICtrler ctrl = card.findCtrler("CardBaseInfo");
        IStrKeyValueContainer cih = ctrl.getProperty();

        ushort level = cih.getUShort("Level");
        ushort levelMax = cih.getUShort("MaxLevel");

        string szBase = "{0}/{1}\n{2}\n{3}\n{4}";
        // A level below max is wrapped in NGUI red color markup, e.g. level 30 of 40 gives
        // [FF0000]30/40[-] on the first line.
        if (level < levelMax)
        {
            szBase = "[FF0000]{0}/{1}[-]\n{2}\n{3}\n{4}";
        }

        string szNumbers = string.Format(szBase, new object[] { level, levelMax, cbic.getHP(), cbic.getAttack(), cih.getUInt("Cost") });
        

        NGUITools.SetActive(lbText1.gameObject, true);
        NGUITools.SetActive(lbText2.gameObject, true);
        NGUITools.SetActive(lbCard.gameObject, true);
        NGUITools.SetActive(lbPreview.gameObject, true);

        CardEvolvePreviewInfo pi = new CardEvolvePreviewInfo();
        // The preview runs on the evolver's current target, so callers set it first through
        // AddToEvolve. The code is passed back to the caller through ref.
        code = _evolveCtrl.preview(pi);
        // Codes 1 and 6 show the current stats with an all-zero preview and return null, so the
        // caller places no materials.
        if (code == 1 || code == 6)
        {
            lbCard.text = szNumbers;
            lbPreview.text = "0\n0\n0\n0";

            ReportErrorMessage(code);
            return null;
        }


        lbCard.text = szNumbers;

        if (code == 0)
        {
            // Only a preview with code 0 is cached for ShowResult.
            _evolvedResultCache = pi;
        }
        else
        {
            ReportErrorMessage(code);
        }

        ushort maxLvl = 0;
        string evolvedCardName = pi.EvolvedCardName;
        // The max level shown for the evolved card comes from its base info; an unknown name shows
        // 0.
        IStrKeyValueContainer evolvedCih = CardInfoHelper.getCardBaseInfo(evolvedCardName);
        if (evolvedCih != null)
        {
            maxLvl = evolvedCih.getUShort("MaxLevel");
        }
        szNumbers = string.Format("{0}/{1}\n{2}\n{3}\n{4}", new object[] { pi.EvolvedLevel, maxLvl, pi.EvolvedHP, pi.EvolvedAttack, pi.EvolvedCost});

        lbPreview.text = szNumbers;

        return evolvedCardName;
    }


    /// <summary>
    /// Returns the tab to its empty state. It clears the tower, shows the add hint, clears the
    /// evolver target and hides the preview labels.
    /// </summary>
    private void Reset()
    {
        RemoveMainCard();

        if (addDirective != null)
        {
            NGUITools.SetActive(addDirective, true);
        }

        AddToEvolve(null);

        int code = -1;
        UpdatePreivewText(null, ref code);
    }


    /// <summary>
    /// Second step of the success sequence; with no prefab it moves on at once.
    /// </summary>
    private void PlayMainCardEffect()
    {
        if (_prefabEffectL != null)
        {
            GameObject go = NGUITools.AddChild(mainCardInTower, _prefabEffectL);
            if (go != null)
            {
                _effectObjects.Add(go);
                go.transform.localPosition = new Vector3(0, 0, -10f);
                NGUITools.SetLayer(go, gameObject.layer);
            }
            Invoke("PlayEvolveCardEffect", 2);
        }
        else
        {
            PlayEvolveCardEffect();
        }
    }


    /// <summary>
    /// Third step: turns the evolved card front white, plays its effect and shows the result 2 s
    /// later.
    /// </summary>
    private void PlayEvolveCardEffect()
    {
        if (_prefabEffectR != null)
        {
            UISprite img = evolvedCard.GetComponent<CardBagItem>().cardFront;
            if (img != null)
            {
                img.color = Color.white;
            }
            
            GameObject go = NGUITools.AddChild(evolvedCard, _prefabEffectR);
            if (go != null)
            {
                _effectObjects.Add(go);
                go.transform.localPosition = new Vector3(0, 0, -10f);
                NGUITools.SetLayer(go, gameObject.layer);
            }
            Invoke("ShowResult", 2);
        }
        else
        {
            ShowResult();
        }
    }


    /// <summary>
    /// Destroys every spawned effect and empties the list.
    /// </summary>
    private void ClearEffects()
    {
        if (_effectObjects != null)
        {
            GameObject go = null;
            for (int i = 0; i < _effectObjects.Count; ++i)
            {
                go = _effectObjects[i] as GameObject;
                if (go != null)
                {
                    GameObject.Destroy(go);
                }
                _effectObjects[i] = null;
            }
            _effectObjects.Clear();
        }
    }


    /// <summary>
    /// Last step: removes effects, plays the success sound and opens the result popup with the
    /// label texts and cached preview. It then deactivates this panel until OnSuccessClosed.
    /// </summary>
    private void ShowResult()
    {
        ClearEffects();

        NGUITools.PlaySound(SuccessSound);

        UpgradeResult.ShowEvolveResult(
                lbCard.text, lbPreview.text,
                _evolvedResultCache.EvolvedLevel,
                _evolvedResultCache.EvolvedExp,
                _evolvedResultCache.EvolvedCardName,
                OnSuccessClosed
            );
        NGUITools.SetActive(gameObject, false);
    }


    /// <summary>
    /// Reactivates the panel and sends OnBagChanged upward with the grid's card count; no receiver
    /// is required.
    /// </summary>
    private void OnSuccessClosed()
    {
        NGUITools.SetActive(gameObject, true);
        gameObject.SendMessageUpwards("OnBagChanged", CardSelect.ItemGrid.Count, SendMessageOptions.DontRequireReceiver);

		// New bee guide: 9th
		FresherGuide ins = FresherGuide.Instance;
		if (ins != null && !ins.Finished) {
			ins.StartGuide(9);
		}
    }


    /// <summary>
    /// Shows a hint for an evolver return code. Codes without a case, such as 1, 2 and 6, show an
    /// empty string.
    /// </summary>
    public static void ReportErrorMessage(int code)
    {
        string szErr = string.Empty;
        switch (code)
        {
            case 0:
                szErr = "恭喜您，卡牌进化成功！";
                break;
            case 3:
                szErr = "网络请求发送失败";
                break;
            case 4:
                szErr = "进化尚未完成";
                break;
            case 5:
                szErr = "此卡牌已经是最高品质了，不需再进化";
                break;
            case 7:
                szErr = "卡牌还没有满级，无法完成进化";
                break;
            case 8:
                szErr = "缺少相应的材料卡牌，无法完成进化";
                break;
            case 9:
                szErr = "背包空间不足";
                break;
            case 10:
                szErr = "添加进化卡牌失败";
                break;
            case 11:
                szErr = "进化后出战队伍的Cost超出领导力上限";
                break;
        }
        Hint.ShowHint(szErr, false);
    }

}
