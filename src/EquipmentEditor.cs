/*
 * Runs the equipment workshop screen with two tabs, enhancing (tab 0, selector mode 2) and
 * building (tab 1, mode 3), plus type buttons that set the filter of a shared EquipmentSelector. A
 * list click opens the enhance or build panel depending on the current tab. The screen also shows
 * the bag's item count against its capacity and animates the coin label toward the player's Coin
 * value over 30 frames.
 */
using UnityEngine;
using EvdeRo;
using System.Collections;
using System.Collections.Generic;

public class EquipmentEditor : MonoBehaviour {

    public UILabel lbCount;
    public UILabel lbMoney;

    public UIButton[] TabButtons;
    public UIButton[] TypeTabButtons;
    public EquipmentSelector GridSelector;

    public EnhancetmenPanel Enhance;
    public BuildPanel Build;
    
	// Use this for initialization
	void Start () {
        _moneyAnimating = false;
        _currentTab = -1;
        // Load parameter "0" opens the enhance tab; any other value opens the build tab.
        if (LevelLoading.m_LoadParam == "0")
        {
            OnTabSwitched(TabButtons[0].gameObject);
        }
        else
        {
            OnTabSwitched(TabButtons[1].gameObject);
        }

        OnBagChanged();
        OnMoneyChanged();
	}

    void Dispose()
    {
        
    }

    /// <summary>
    /// Switching to the active tab does nothing; leaving a tab hides its panel. Each switch resets
    /// the type to weapons and rebuilds the list.
    /// </summary>
    void OnTabSwitched(GameObject go)
    {
        if (go == TabButtons[0].gameObject)
        {
            if (_currentTab == 0)
            {
                return;
            }
            if (_currentTab == 1)
            {
                HideBuildPanels();
            }

            _currentTab = 0;
            _currentType = 0;

            SetButtonActive(go, true, true);
            SetButtonActive(TabButtons[1].gameObject, false, true);

            GridSelector.UIMode = 2;//增强模式
        }
        else if (go == TabButtons[1].gameObject)
        {
            if (_currentTab == 1)
            {
                return;
            }
            if (_currentTab == 0)
            {
                HideEnhancePanels();
            }

            _currentTab = 1;
            _currentType = 0;

            SetButtonActive(go, true, true);
            SetButtonActive(TabButtons[0].gameObject, false, true);

            GridSelector.UIMode = 3;
        }

        InitializeList();
    }

    /// <summary>
    /// Highlights only the clicked type button. Indexes 0, 1, 2 map to Weapon, Armor and Decorate,
    /// any other index to None; slot -1 means no army slot.
    /// </summary>
    void OnTypeSwitched(GameObject go)
    {
        for (int i = 0; i < TypeTabButtons.Length; i++)
        {
            if (TypeTabButtons[i].gameObject == go)
            {
                _currentType = i;
                SetButtonActive(TypeTabButtons[i].gameObject, true, false);
            }
            else
            {
                SetButtonActive(TypeTabButtons[i].gameObject, false, false);
            }
        }

        EquipmentSelector.FilterMode f = EquipmentSelector.FilterMode.None;
        if (_currentType == 0)
        {
            f = EquipmentSelector.FilterMode.Weapon;
        }
        else if (_currentType == 1)
        {
            f = EquipmentSelector.FilterMode.Armor;
        }
        else if (_currentType == 2)
        {
            f = EquipmentSelector.FilterMode.Decorate;
        }
        GridSelector.Show(f, -1);
    }

    void OnItemClicked(EquipmentItem item)
    {
        if (item == null)
        {
            return;
        }
        // On the enhance tab the list is hidden while the panel is shown; on the build tab the
        // panel opens over the list.
        if (_currentTab == 0)
        {
            GridSelector.Hide();
            Enhance.Show(item.Entity);
        }
        else if (_currentTab == 1)
        {
            Build.Show(item);
        }
    }

    /// <summary>
    /// Swaps the sprite on the button's tween target between the highlighted and normal names, in
    /// the big or small variant.
    /// </summary>
    void SetButtonActive(GameObject go, bool hilight, bool big)
    {
        if (go == null)
        {
            return;
        }

        UIButton btn = go.GetComponent<UIButton>();
        if (btn == null || btn.tweenTarget == null)
        {
            return;
        }
        UISprite spt = btn.tweenTarget.GetComponent<UISprite>();
        if (spt != null)
        {
            if (big)
            {
                spt.spriteName = hilight ? "BigBtnHilight" : "BigBtnNormal";
            }
            else
            {
                spt.spriteName = hilight ? "SmallBtnHilight" : "SmallBtnNormal";
            }
        }
    }

    void InitializeList()
    {
        if (_currentTab == 1)
        {//更新所有
            GridSelector.Grid.Clear();
        }
        GridSelector.Filter = EquipmentSelector.FilterMode.None;//强制刷新列表
        // Falls back to the weapon button so the index into TypeTabButtons is valid.
        if(_currentType == -1)
        {
            _currentType = 0;
        }
        OnTypeSwitched(TypeTabButtons[_currentType].gameObject);
    }

    void HideBuildPanels()
    {
        Build.Hide();
    }

    void HideEnhancePanels()
    {
        Enhance.Hide();
    }

    void OnBagChanged()
    {
        CCtrlerEquipBag ctrl = EvdeRo.EvdeRoCore.getMyEquipBagCtrler();
        if (ctrl != null && lbCount != null)
        {
            lbCount.text = ctrl.getEquipCount().ToString() + "/" + ctrl.getCapacity().ToString();
        }
    }

    /// <summary>
    /// Skipped while an animation runs; the start value is parsed from the label, which must
    /// therefore hold an integer.
    /// </summary>
    public void OnMoneyChanged()
    {
        if (_moneyAnimating)
        {
            return;
        }

        int curMoney = int.Parse(lbMoney.text);
        StartCoroutine(MoneyAnimationCo(curMoney));
    }

    /// <summary>
    /// Example: from 100 to 400 the label rises by 10 per frame for 30 frames, clamped at 0. A
    /// difference Mathf.Approximately treats as zero leaves the label untouched.
    /// </summary>
    IEnumerator MoneyAnimationCo(float curValue)
    {
        EvdeRo.IPlayerManager pm = EvdeRo.EvdeRoCore.getCore().getPlayerManager();
        if (pm == null)
        {
            yield break;
        }
        EvdeRo.IEntity pPlayerEntity = pm.getMyPlayerEntity();
        EvdeRo.ICtrler baseInfoCtrler = pPlayerEntity.findCtrler("PlayerBaseInfo");
        int money = baseInfoCtrler.getProperty().getInt("Coin");
        int loop = 30;
        float delta = (money - curValue) / loop;
        if (Mathf.Approximately(delta, 0))
        {
            yield break;
        }
        _moneyAnimating = true;
        while (loop > 0)
        {
            curValue += delta;
            curValue = Mathf.Max(0, curValue);
            lbMoney.text = Mathf.FloorToInt(curValue).ToString();
            --loop;
            yield return null;
        }

        //校正一下，防止误差
        money = baseInfoCtrler.getProperty().getInt("Coin");
        // Reading Coin again also shows changes made during the animation.
        lbMoney.text = money.ToString();
        _moneyAnimating = false;
    }
    
    void OnReturn(GameObject go)
    {
        Dispose();
        LevelLoading.LoadLevel("MainCity", "Return to main city.");
    }

	void OnReturnTeam (GameObject go)
	{
		Dispose ();
		LevelLoading.LoadLevel("Equipment", "Return to Equipment.");
	}
	
    void OnEnhanceClosed()
    {
        // Resetting to -1 gets past the same-tab check, so the enhance tab and its list are
        // rebuilt.
        _currentTab = -1;
        OnTabSwitched(TabButtons[0].gameObject);
    }

    /// <summary>
    /// Hides the build panel and shows the list again with its current filter before passing the
    /// result to Build.Refresh.
    /// </summary>
    void OnRentClosed(bool success)
    {
        Build.Hide();
        GridSelector.Show(GridSelector.Filter, -1);
        Build.Refresh(success);
    }

    int _currentTab;
    int _currentType;

    bool _moneyAnimating;
}
