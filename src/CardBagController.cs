/*
 * Handles selecting and selling cards in a bag grid whose tab controller sits on the grandparent
 * object. On tab activation a coroutine waits for the end of the frame, chooses browse or sale
 * mode from the selected tab and loads the grid. In sale mode, clicks and auto-select fill the
 * pending list, tick checkers and refresh the count and gold labels. Confirming hands the list to
 * the grid, asking first if a Quality 4 card is included.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using EvdeRo;

public class CardBagController : MonoBehaviour
{
    public CardBag itemsGrid;
    public GameObject confirmSalePanel;
    public UILabel lbCount;
    public UILabel lbMoney;
	public CardInfoFloatPanel pnlCardInfo;
	
    bool _saleMode;
    List<GameObject> _toBeSold;

	CardBagTabController _cbtc;
	int _maxCapacity;

    void Awake()
    {
		GameObject tab = gameObject.transform.parent.parent.gameObject;
		_cbtc = tab.GetComponent<CardBagTabController>();
    }
    void Start()
    {
        _toBeSold = new List<GameObject>();
        // The setter applies its value unconditionally, so the next line always enters browse
        // state: panel hidden, tips off, quality-and-star sort.
        _saleMode = true;
        SaleMode = false;
        lbCount.text = "0";
        lbMoney.text = "0";
    }
    void OnTabActived()
    {
        StartCoroutine(InitializeLate());
    }
    void OnDisable()
    {
		if (_cbtc == null)
			return;
			
        // Leaving the view unticks every pending card, empties the list and resets both labels to
        // 0.
        ResetBagSelection();
        Calculate();
    }
    void OnDestroy()
    {
        Dispose();
    }

    public void Dispose()
    {
		_cbtc = null;
        if (_toBeSold != null)
        {
            _toBeSold.Clear();
            _toBeSold = null;
        }
    }

    /// <summary>
    /// Entering sale mode also unticks and clears the pending list; leaving it keeps the list as
    /// is.
    /// </summary>
    public bool SaleMode
    {
        get
        {
            return _saleMode;
        }
        set
        {
            _saleMode = value;
            if (_saleMode)
            {
                if (confirmSalePanel != null)
                {
                    NGUITools.SetActive(confirmSalePanel, true);
                }
                itemsGrid.TipMode = CardBag.TIPMODE_SALE;
                itemsGrid.DataSortMode = CardBag.SortMode.Price;
                itemsGrid.Resort = true;
                ResetBagSelection();
            }
            else
            {
                if (confirmSalePanel != null)
                {
                    NGUITools.SetActive(confirmSalePanel, false);
                }
                itemsGrid.TipMode = CardBag.TIPMODE_DISABLE;
                itemsGrid.DataSortMode = CardBag.SortMode.QualityAndStar;
                itemsGrid.Resort = true;
            }
        }
    }

    void OnCardItemClicked(GameObject go)
    {
		if (_cbtc == null || (_cbtc.selected != CardBagTabName.Card && _cbtc.selected != CardBagTabName.Sell))
			return;
			
        if (SaleMode)
        {
            // A second click on a pending card takes it back out.
            if (_toBeSold.Contains(go))
            {
                _toBeSold.Remove(go);
                MarkCardCheckFlag(go, false);
                Calculate();
                return;
            }
            CardBagItem cbi = go.GetComponent<CardBagItem>();
            // Cards in a fighting position cannot be added; a hint is shown instead.
            if(CardInfoHelper.IsInFighting(cbi.m_CardEntity))
            {
                Hint.ShowHint("出战卡牌，不能选择卖出", false);
                return;
            }
            _toBeSold.Add(go);
            MarkCardCheckFlag(go, true);
            Calculate();
        }
        else
        {
			// Outside sale mode a click only points the info panel at the card.
			if (pnlCardInfo != null)
				pnlCardInfo.target = go;
        }
    }

    void OnAutoSelect(GameObject go)
    {
        IList<CardBagItem> sellable = itemsGrid.AutoSelect();
        if (sellable == null || sellable.Count == 0)
        {
            Hint.ShowHint("没有可卖的野怪牌", false);
            return;
        }
        for (int i = 0; i < sellable.Count; i++)
        {	  
			// Cards already pending are skipped, so the list holds each card once even when
			// auto-select is pressed repeatedly.
			if (_toBeSold != null && !_toBeSold.Contains(sellable[i].gameObject))
	        {
	            _toBeSold.Add(sellable[i].gameObject);
	            MarkCardCheckFlag(sellable[i].gameObject, true);
	        }
        }            
        Calculate();
    }

    void OnSaleConfirmClicked(GameObject go)
    {
        if (_toBeSold == null || _toBeSold.Count == 0)
            return;
		
        // The first pending card whose base info has Quality 4 opens a confirmation answered
        // through OnSellCardConfirmed; without one, selling proceeds at once.
        for (int i = 0; i < _toBeSold.Count; ++i) {
			if (_toBeSold[i] == null)
				continue;
		
			CardBagItem card = _toBeSold[i].GetComponent<CardBagItem>();
			if (card == null)
				continue;
		
			if (card.m_CardEntity == null)
				continue;
		
			IStrKeyValueContainer baseinfo = CardInfoHelper.getCardBaseInfo(card.m_CardEntity);
			if(baseinfo != null && baseinfo.getUShort("Quality") == 4) {
				Dialog.ShowDialog("当前卖出卡牌中有金卡！是否继续卖出？", OnSellCardConfirmed);
				return;
			}
		}
		
		OnSellCardConfirmed(true);
    }

	void OnSellCardConfirmed(bool bOK)
	{
		// The list is passed uncleared; it is emptied only when the sale-complete handler runs on
		// the Sell tab.
		if(bOK)
		itemsGrid.SellCards(_toBeSold);
	}

    void OnSellCardCompleted(bool succ)
    {
        // The success flag is not read; completion is handled only while the Sell tab is selected.
        if (_cbtc != null && _cbtc.selected == CardBagTabName.Sell) {
			// Count and gold are read back from the labels Calculate wrote; selling 9 cards gives
			// num 9, so the grid also scrolls to its first item.
			int num = int.Parse(lbCount.text);
            Hint.ShowHint("成功卖出卡牌" + lbCount.text + "张，得到" + lbMoney.text + "金币", false);
            UISound.getUISound().PlayReceiveCoin();
            _toBeSold.Clear();
            Calculate();
			if (num >= 8) {
				itemsGrid.MoveToFirst();
			}				
        }
    }

    void ResetBagSelection()
    {
        if (_toBeSold != null)
        {
            for (int i = 0, count = _toBeSold.Count; i < count; i++)
            {
                MarkCardCheckFlag(_toBeSold[i], false);
            }
            _toBeSold.Clear();
        }
    }

    void MarkCardCheckFlag(GameObject card, bool flag)
    {
        CardBagItem cbi = card.GetComponent<CardBagItem>();
        if (cbi != null) {
            cbi.ShowChecker = flag;
        }
    }

    /// <summary>
    /// Counts every pending card but adds Price only for cards with base info: prices 100 and 250
    /// plus one card without info show 3 and 350.
    /// </summary>
    void Calculate()
    {
        if (_toBeSold != null && _toBeSold.Count > 0)
        {
            float money = 0.0f;
            int cardCount = _toBeSold.Count;
            IStrKeyValueContainer minfo = null;
            CardBagItem cbi = null;
            for (int i = 0; i < cardCount; i++)
            {
                cbi = _toBeSold[i].GetComponent<CardBagItem>();
                minfo = CardInfoHelper.getCardBaseInfo(cbi.m_CardEntity);
                if (minfo != null)
                {
                    money += minfo.getInt("Price");
                }
            }
            lbCount.text = cardCount.ToString();
            lbMoney.text = money.ToString();
        }
        else
        {
            lbCount.text = "0";
            lbMoney.text = "0";
        }
    }

    IEnumerator InitializeLate()
    {
        yield return new WaitForEndOfFrame();
        if (itemsGrid != null)
        {
			// The Card tab browses; any other selected tab opens in sale mode before the grid data
			// is loaded.
			if(_cbtc.selected == CardBagTabName.Card) {
				SaleMode = false;
			}
			else {
            	SaleMode = true;
			}
			itemsGrid.InitializeData(null);
        }
        yield return null;
    }
}
