/*
 * Drives a tabbed card screen whose tab set depends on UIMode: mode 0 is the card bag, 1 is
 * formation and 2 is upgrade. Each mode maps its tabs onto a run of CardBagTabName values from a
 * mode-specific start value, so button i and panel i both stand for startTab + i. Start reads the
 * coin total, subscribes to coin changes and picks DefaultTab from LevelLoading.m_LoadParam. A
 * coroutine then waits one frame, registers guide triggers and assigns the selected tab, which
 * refreshes buttons, panels, the 3D camera and sounds. Leaving the screen disposes the panel
 * controllers before loading another level.
 */
using System.Collections;
using UnityEngine;
using EvdeRo;

public class CardBagTabController : MonoBehaviour
{
    public UIButton[] TabButtons;
    public GameObject[] TabPanels;
    public GameObject[] Tab3DPanels;
    public GameObject UICamera3D;

    public UILabel lbCards;
    public UILabel lbMoney;

    public GameObject BtnReturn;

    /// <summary>
    /// Tab chosen on first show; Start may overwrite it from the load parameter before
    /// InitializeLate applies it.
    /// </summary>
    public CardBagTabName DefaultTab;

    // 0, card bag; 1, formation; 2, upgrade
    public int UIMode = 0;

    public AudioClip UpgradeActiveSound;
    public AudioClip EvolveActiveSound;

    /// <summary>
    /// Last read card bag capacity, used as the denominator of the lbCards text.
    /// </summary>
    private int _maxCapacity;
    /// <summary>
    /// True while MoneyAnimationCo is counting, so further coin notifications do not start a second
    /// animation.
    /// </summary>
    private bool _moneyAnimating;
    /// <summary>
    /// Kept so OnDestroy can unregister the same instance that Start registered.
    /// </summary>
    private BagCoinListener _coinListener = null;
    private CardBagTabName _curSelected;
    /// <summary>
    /// Setting a new value refreshes the buttons and panels, then notifies the matching panel;
    /// assigning the current value does nothing.
    /// </summary>
    public CardBagTabName selected
    {
        get
        {
            return _curSelected;
        }
        set
        {
            if (_curSelected == value)
                return;

            _curSelected = value;

            UpdateTabButton();
            SwitchTabPanel();

            if (_curSelected != CardBagTabName.None)
            {
                var startTab = CardBagTabName.Card;
                if (UIMode == 1)
                {
                    startTab = CardBagTabName.FightPos;
                }
                else if (UIMode == 2)
                {
                    startTab = CardBagTabName.Upgrade;
                }
                // Panel index is the offset from the mode's first tab; for example the tab at
                // startTab + 2 sends OnTabActived to TabPanels[2].
                var tabIndex = _curSelected - startTab;
                TabPanels[tabIndex].SendMessage("OnTabActived", null, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    //////////////////////////////////////////
    // Unity event handler
    //////////////////////////////////////////
    void Awake()
    {
        // Matches 16:10 screens such as 1280x800, where the ratio is exactly 1.6.
        if (Mathf.Approximately((float)Screen.width / (float)Screen.height, 1.6f))
        {
            // 对16:10屏幕，将页签向上稍微偏移一些
            Transform stage = null;
            if (TabButtons != null && TabButtons.Length > 0)
            {
                // All tab buttons are assumed to share this parent, so moving it shifts the whole
                // tab row to y = 40.
                stage = TabButtons[0].transform.parent;
            }

            if (stage != null)
            {
                var pos = stage.transform.localPosition;
                stage.transform.localPosition = new Vector3(pos.x, 40, pos.z);
            }
        }
    }

    // Use this for initialization
	void Start ()
	{
        IPlayerManager playerManager = EvdeRoCore.getCore().getPlayerManager();
        if (playerManager != null)
        {
            IEntity myPlayerEntity = playerManager.getMyPlayerEntity();
            ICtrler baseInfoCtrler = myPlayerEntity.findCtrler("PlayerBaseInfo");

            // update coin
            if (lbMoney != null)
            {
                int coin = baseInfoCtrler.getProperty().getInt("Coin");
                lbMoney.text = coin.ToString();

                _coinListener = new BagCoinListener(this);
                baseInfoCtrler.getProperty().registerListener("Coin", _coinListener);
            }

            // In mode 0 any parameter other than "0" opens the Sell tab, while modes 1 and 2
            // switch tab only when the parameter is exactly "1".
            if (UIMode == 0)
            {
                if (LevelLoading.m_LoadParam != "0")
                {
                    DefaultTab = CardBagTabName.Sell;
                }
            }
            else if (UIMode == 1)
            {
                if (LevelLoading.m_LoadParam == "1")
                {
                    DefaultTab = CardBagTabName.Equipments;
                }
            }
            else if (UIMode == 2)
            {
                if (LevelLoading.m_LoadParam == "1")
                {
                    DefaultTab = CardBagTabName.Evolution;
                }
            }
        }

        // Tab selection is deferred to InitializeLate so it runs after the other components' Start
        // calls in this frame.
        StartCoroutine(InitializeLate());
	}

    void OnDestroy()
    {
        // Removes the coin listener from the player's PlayerBaseInfo property so it no longer
        // calls back into this destroyed component.
        if (_coinListener != null)
        {
            IPlayerManager pm = EvdeRoCore.getCore().getPlayerManager();
            if (pm != null)
            {
                IEntity myp = pm.getMyPlayerEntity();
                if (myp != null)
                {
                    ICtrler baseInfoCtrler = myp.findCtrler("PlayerBaseInfo");
                    baseInfoCtrler.getProperty().unregisterListener("Coin", _coinListener);
                    _coinListener = null;
                }
            }
        }

        // 确保如果有新手引导的话，出栈结束。
        FresherGuide fg = FresherGuide.Instance;
        if (fg != null && !fg.Finished)
        {
            fg.Close();
        }
    }
	
    //////////////////////////////////////////
    // Methods
    //////////////////////////////////////////
    public void MarkBagDataDirty(bool dirty)
    {
        // Only CardBag components under the first panel are marked; inactive bag objects are
        // skipped.
        CardBag[] bags = TabPanels[0].GetComponentsInChildren<CardBag>();
        foreach (CardBag bag in bags)
        {
            if (!bag.gameObject.activeSelf)
                continue;
            bag.Dirty = true;
        }
    }

    public void MarkBagDataResort()
    {
        // Unlike MarkBagDataDirty, this does not check activeSelf before setting Resort.
        CardBag[] bags = TabPanels[0].GetComponentsInChildren<CardBag>();
        foreach (CardBag bag in bags)
        {
            bag.Resort = true;
        }
    }

    private IEnumerator InitializeLate()
    {
        yield return new WaitForEndOfFrame();

        FresherGuide fg = FresherGuide.Instance;
        if (fg != null && !fg.Finished)
        {
            // The return button is the guide trigger for both the bag-sell and formation stages.
            fg.RegisterTrigger(FresherGuide.Stage.BagSell, 2, BtnReturn);
            fg.RegisterTrigger(FresherGuide.Stage.FormationSet, 2, BtnReturn);

            if (UIMode == 2 && TabButtons.Length >= 2 && TabButtons[1] != null)
            {
                fg.RegisterTrigger(FresherGuide.Stage.CardEvolve, 4, TabButtons[1].gameObject);
            }
        }

        // Resetting to None first keeps the setter's equality check from swallowing the assignment
        // when DefaultTab equals the field's current value.
        _curSelected = CardBagTabName.None;
        selected = DefaultTab;

        // Fills the card count label once on open.
        OnBagChanged(0);
    }

    // 更改UI表现
    void UpdateTabButton()
    {
        var startTab = CardBagTabName.Card;
        if (UIMode == 1)
        {
            startTab = CardBagTabName.FightPos;
        }
        else if (UIMode == 2)
        {
            startTab = CardBagTabName.Upgrade;
        }

        // This local shadows the selected property; it holds whether button i is the current tab.
        bool selected = false;
        UIButton btn = null;
        for (int i=0; i<TabButtons.Length; i++)
        {
            btn = TabButtons[i];
            selected = (startTab + i) == _curSelected;

            var uiBtn = btn.GetComponent<UIButton>();
            if (uiBtn != null && uiBtn.tweenTarget != null)
            {
                var sprite = uiBtn.tweenTarget.GetComponent<UISprite>();
                // Swaps the sprite on the button's tween target between the highlighted and the
                // normal look.
                sprite.spriteName = selected ? "BigBtnHilight" : "BigBtnNormal";
            }

            var scale = btn.GetComponent<UIButtonScale>();
            if (scale != null)
            {
                // Scale, offset and message behaviours are disabled on the active tab, so clicking
                // it neither animates nor sends its message.
                scale.enabled = !selected;
            }
            var offsets = btn.GetComponents<UIButtonOffset>();
            if (offsets != null)
            {
                for (int k = 0; k < offsets.Length; k++)
                {
                    offsets[k].enabled = !selected;
                }
            }
            var msg = btn.GetComponent<UIButtonMessage>();
            if (msg != null)
            {
                msg.enabled = !selected;
            }            
        }
    }

    void SwitchTabPanel()
    {
        if (TabPanels != null)
        {
            var startTab = CardBagTabName.Card;
            if (UIMode == 1)
            {
                startTab = CardBagTabName.FightPos;
            }
            else if (UIMode == 2)
            {
                startTab = CardBagTabName.Upgrade;
            }

            for (int i=0; i<TabPanels.Length; i++)
            {
                // In mode 0 every panel stays active and only toggles sale mode; the other modes
                // show just the panel that matches the tab.
                if (UIMode == 0)
                {
                    TabPanels[i].GetComponent<CardBagController>().SaleMode = _curSelected == CardBagTabName.Sell;
                }
                else
                {
                    NGUITools.SetActive(TabPanels[i], (startTab + i) == _curSelected);
                }
            }
        }

        if (UICamera3D != null)
        {
            // The 3D camera and first 3D panel are shown only on the Upgrade tab and hidden for
            // every other tab.
            if (_curSelected == CardBagTabName.Upgrade)
            {
                UICamera3D.SetActive(true);

                // 显示下面的3D
                if(Tab3DPanels[0] != null)
                {
                    NGUITools.SetActive(Tab3DPanels[0], true);
                }
            }
            else
            {
                UICamera3D.SetActive(false);

                // 隐藏下面的3D
                if(Tab3DPanels[0] != null)
                    NGUITools.SetActive(Tab3DPanels[0], false);
            }
        }
            
        // The activation sound plays after each actual tab change to Upgrade or Evolution.
        if (_curSelected == CardBagTabName.Upgrade)
        {
            NGUITools.PlaySound(UpgradeActiveSound);
        }
        else if (_curSelected == CardBagTabName.Evolution)
        {
            NGUITools.PlaySound(EvolveActiveSound);
        }
    }

    //////////////////////////////////////////
    // UI Event Handler
    //////////////////////////////////////////
    void OnTabSwitched(GameObject go)
    {
        // Finds which tab button sent the click and converts its index into a tab value, using the
        // same start-value mapping as the setter.
        for (int i=0; i<TabButtons.Length; i++)
        {
            if (TabButtons[i] != null && go == TabButtons[i].gameObject)
            {
                var startTab = CardBagTabName.Card;
                if (UIMode == 1)
                {
                    startTab = CardBagTabName.FightPos;
                }
                else if (UIMode == 2)
                {
                    startTab = CardBagTabName.Upgrade;
                }

                selected = (CardBagTabName)((int)startTab + i);
                break;
            }
        }

        // The capacity label is refreshed for these tabs even when the click did not change the
        // tab.
        if (_curSelected == CardBagTabName.Upgrade || _curSelected == CardBagTabName.Evolution || _curSelected == CardBagTabName.FightPos)
        {
            OnBagChanged(0);
        }
    }

    void OnReturn(GameObject go)
    {
        // Panel controllers are disposed before the level load starts.
        Dispose();

        LevelLoading.LoadLevel("MainCity", "Return to main city.");

        // 如果处于晋级或者布阵的教学阶段，强制跳转到对应的下一步。
        FresherGuide fg = FresherGuide.Instance;
        if (fg != null && !fg.Finished)
        {
            // During the evolve or formation guide stages, leaving forces the guide on to the
            // Defeat stage, step 3.
            if (fg.CurrentStage == FresherGuide.Stage.CardEvolve || fg.CurrentStage == FresherGuide.Stage.FormationSet)
                fg.Goto(FresherGuide.Stage.Defeat, 3);
        }
    }

    void OnGotoEquipment(GameObject go)
    {
        Dispose();
        LevelLoading.LoadLevel("EquipmentEditor", "0");
    }

    /// <summary>
    /// The count argument is replaced by the container's live count, so callers pass 0; the label
    /// reads count/capacity, for example "37/50".
    /// </summary>
    void OnBagChanged(int count)
    {
        var pMgr = EvdeRoCore.getCore().getPlayerManager();
        if (pMgr != null)
        {
            var pPlayer = pMgr.getMyPlayerEntity();
            var pbi = pPlayer.findCtrler("PlayerBaseInfo");
            if (pbi != null)
            {
                _maxCapacity = pbi.getProperty().getInt("CardBagCapacity");
            }

            if (lbCards != null)
            {
                count = pMgr.getCardBagContainer(pPlayer).getCount();
                lbCards.text = count.ToString() + "/" + _maxCapacity.ToString();
            }
        }
    }

    public void OnMoneyChanged()
    {
        if (lbMoney == null || _moneyAnimating)
            return;
        // The label's current number is the animation's starting value, so lbMoney must hold a
        // plain integer.
        int curValue = int.Parse(lbMoney.text);
        StartCoroutine(MoneyAnimationCo(curValue));
    }

    private IEnumerator MoneyAnimationCo(float curValue)
    {
        IPlayerManager pm = EvdeRoCore.getCore().getPlayerManager();
        if (pm == null)
        {
            yield break;
        }
        IEntity pPlayerEntity = pm.getMyPlayerEntity();
        ICtrler baseInfoCtrler = pPlayerEntity.findCtrler("PlayerBaseInfo");
        int money = baseInfoCtrler.getProperty().getInt("Coin");
        // Counts over 30 frames in equal steps; for example going from 1000 to 1300 adds 10 per
        // frame.
        int loop = 30;
        var delta = (money - curValue) / loop;
        // A change too small to animate leaves the label as it is and does not set
        // _moneyAnimating.
        if (Mathf.Approximately(delta, 0))
        {
            yield break;
        }

        _moneyAnimating = true;
        while (loop > 0)
        {
            curValue += delta;
            // Clamps at zero so a falling total never shows a negative number.
            curValue = Mathf.Max(0, curValue);
            lbMoney.text = Mathf.FloorToInt(curValue).ToString();

            loop--;
            yield return null;
        }

        // Re-reads Coin at the end so the label lands on the exact total, including changes that
        // arrived while the animation blocked new ones.
        money = baseInfoCtrler.getProperty().getInt("Coin");
        lbMoney.text = money.ToString();

        _moneyAnimating = false;
    }

    void Dispose()
    {
        if (TabPanels != null)
        {
            // Each mode disposes the specific controllers on its first panel or first two panels.
            if (UIMode == 0)
            {
                if (TabPanels[0] != null)
                {
                    TabPanels[0].GetComponent<CardBagController>().Dispose();
                }
            }
            else if (UIMode == 1)
            {
                if (TabPanels[0] != null)
                {
                    TabPanels[0].GetComponent<FightPosController>().Dispose();
                }
                if (TabPanels[1] != null)
                {
                    TabPanels[1].GetComponent<EquipmentController>().Dispose();
                }
            }
            else if (UIMode == 2)
            {
                if (TabPanels[0] != null)
                {
                    TabPanels[0].GetComponent<CardUpgradeController>().Dispose();
                }
                if (TabPanels[1] != null)
                {
                    TabPanels[1].GetComponent<CardEvolveController>().Dispose();
                }
            }
            // Clearing the array makes a second Dispose call do nothing.
            TabPanels = null;
        }
    }
}


/// <summary>
/// Receives the server result of a card evolution and passes success or failure back to the
/// CardEvolveController it was created with.
/// </summary>
class CardEvolveListener : ICardEvolverListener
{
    private CardEvolveController _ctrl;
    public CardEvolveListener(CardEvolveController ctrl)
    {
        _ctrl = ctrl;
    }

    public override void onEvolveCompleted(ICardEvolver pCardEvolver, int ErrorCode)
    {
        // The waiting indicator is hidden before either branch runs, so it closes on both success
        // and failure.
        Waiting.Hide();

        Debug.Log("Evolve result " + ErrorCode);
        // Error code 0 means success; any other code is reported to the player.
        if (ErrorCode == 0)
        {
            _ctrl.EvolveSuccess();
        }
        else
        {
            CardEvolveController.ReportErrorMessage(ErrorCode);

            FresherGuide fg = FresherGuide.Instance;
            if (fg != null && !fg.Finished)
            {
                // On a failed evolve during the guide, the guide moves on to the formation stage,
                // step 2.
                fg.Goto(FresherGuide.Stage.FormationSet, 2);
            }
        }
    }
}
