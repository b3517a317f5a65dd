/*
 * Represents one card cell in the bag grid, built on CardFaceRender. Its properties read and write
 * the card entity's base info values, returning -1, false or null, or doing nothing, when no
 * entity is set. UpdateTip fills the tip label for the grid's tip mode, adjusts whether the cell
 * can be selected, and returns false for cards the mode rules out. The Checker sprite serves both
 * as a sale tick ("check") and as a ban mark ("Ban"). Equality and hashing follow the entity's
 * name.
 */
using EvdeRo;
using UnityEngine;

public class CardBagItem : CardFaceRender {

    public UISprite Checker;		/// 卖出checker
    public UISprite Checkbox;       /// 合成Chekcer
    public GameObject CaptainFlag;	/// 队长标记
    public UILabel Tip;				/// 卡牌下面的提示 

    UIButtonMessage _btnMessager;
    Camera _camera;
	/// <summary>
	/// -1 until a cost is cached, either by team-mode tips or lazily by DisableSelectExceedCost.
	/// </summary>
	int _cost;
	bool _checked = false;
	
	public bool ShowChecker {
		get { return _checked; }
		set {
			// A checker showing the ban mark keeps its sprite and visibility, though the flag
			// below still records the value.
			if (Checker != null && Checker.spriteName != "Ban") {
				if(value)
					Checker.spriteName = "check";
				else
					Checker.spriteName = string.Empty;

            	NGUITools.SetActiveSelf(Checker.gameObject, value);
        	}
			_checked = value;
		}
	}

    /// <summary>
    /// Any negative value is stored as -1, so a value of 0 or more means the card holds a fight
    /// position; the captain flag and the sale and quick-setting tips test exactly that.
    /// </summary>
    public short FightPositoin
    {//出战栏位
        get
        {
            if (m_CardEntity == null)
            {
                return -1;
            }
			ICtrler ctrler = m_CardEntity.findCtrler("CardBaseInfo");
        	return ctrler.getProperty().getShort("FightPos");
        }
        set
        {
            if (m_CardEntity == null)
            {
                return ;
            }
            if (value < 0)
            {
                value = -1;
            }

			ICtrler ctrler = m_CardEntity.findCtrler("CardBaseInfo");
        	ctrler.getProperty().setShort("FightPos", value);
        }
    }
		
	/// <summary>
	/// Same pattern on "ArmyPos": setting -5 stores -1, and with no entity the getter returns -1.
	/// </summary>
	public short FightSlot
    {//出战栏位
        get
        {
            if (m_CardEntity == null)
            {
                return -1;
            }
			ICtrler card = m_CardEntity.findCtrler("CardBaseInfo");
        	return card.getProperty().getShort("ArmyPos");
        }
        set
        {
            if (m_CardEntity == null)
            {
                return;
            }
            if (value < 0)
            {
                value = -1;
            }
			ICtrler card = m_CardEntity.findCtrler("CardBaseInfo");
        	card.getProperty().setShort("ArmyPos", value);
        }
    }
    public bool IsLeader
    {//是否主帅
        get
        {
            if (m_CardEntity == null)
            {
                return false;
            }
            ICtrler ctrler = m_CardEntity.findCtrler("CardBaseInfo");
            return ctrler.getProperty().getBool("IsLeader");
        }
        set
        {
            if (m_CardEntity == null)
            {
                return ;
            }
            ICtrler ctrler = m_CardEntity.findCtrler("CardBaseInfo");
            ctrler.getProperty().setBool("IsLeader", value);
        }
    }

    public bool IsFullLevel
    {
        get
        {
            if (m_CardEntity == null)
            {
                return false;
            }
            IStrKeyValueContainer card = CardInfoHelper.getCardBaseInfo(m_CardEntity);
            ushort max = card.getUShort("MaxLevel");
            ushort cur = card.getUShort("Level");
            return (cur == max) ? true : false;
        }
    }

    public IUniqueId uid//card unique id
    {
        get
        {
            if (m_CardEntity == null)
            {
                return null;
            }
            return EvdeRoCore.getCardUniqueId(m_CardEntity);
        }
        private set {}
    }

    void Awake()
	{	
	    // Starting at -1 makes the first cost lookup read from base info; all overlays start
	    // hidden, and a cell without a card name gets the default face.
	    _cost = -1;
	    _btnMessager = GetComponent<UIButtonMessage>();
        if (Tip != null)
		{
            Tip.text = string.Empty;
            Tip.enabled = false;
        }
        if (string.IsNullOrEmpty(CardName))
		{
			ResetDefaultCard();
		}
		if (CaptainFlag != null) {
			NGUITools.SetActiveSelf(CaptainFlag, false);
		}
		if (Checker != null) {
			NGUITools.SetActiveSelf(Checker.gameObject, false);
		}
        if (Checkbox != null) {
			NGUITools.SetActiveSelf(Checkbox.gameObject, false);
		}
	}

    void Start()
    {
        // Update skips positioning while this camera is missing or orthographic.
        _camera = NGUITools.FindCameraForLayer(gameObject.layer);
    }

    /// <summary>
    /// Every mode refreshes the captain flag first, and a cell with no Tip label then returns true
    /// unchecked. Apart from the disable mode, a missing entity or base info returns false, and
    /// modes not listed fall through to true.
    /// </summary>
    public bool UpdateTip(int mode, ICardEvolver ce)
    {
        if (CaptainFlag != null)
        {
            CaptainFlag.SetActive(FightPositoin >= 0);
        }
        if (Tip == null)
        {
            return true;
        }

        // Disable mode hides the checkbox and tip and makes the cell selectable again.
        if (mode == CardBag.TIPMODE_DISABLE)
        {
            if (Checkbox != null)
            {
                NGUITools.SetActiveSelf(Checkbox.gameObject, false);
            }
            if (Tip != null)
            {
                Tip.enabled = false;
                Tip.text = string.Empty;
            }
            DisableSelect(false);
            return true;
        }

        IStrKeyValueContainer baseinfo = null;
        if (m_CardEntity != null)
        {
            baseinfo = CardInfoHelper.getCardBaseInfo(m_CardEntity);
            if (baseinfo == null)
                return false;
        }
        else
        {
            return false;
        }

        ushort max = baseinfo.getUShort("MaxLevel");
        ushort cur = baseinfo.getUShort("Level");
        if (Checkbox != null)
        {
            NGUITools.SetActiveSelf(Checkbox.gameObject, true);
        }
        if (Tip != null)
        {
            Tip.text = string.Empty;
        }
        // Fighting cards are ruled out of sale before a price is shown; a captain flag still
        // showing disables selection, but the method still returns true.
        if (mode == CardBag.TIPMODE_SALE)
        {
            if (FightPositoin >= 0)
			{
                return false;
            }
			Tip.enabled = true;
			Tip.text = "售" + baseinfo.getInt("Price").ToString();
            if (CaptainFlag != null && CaptainFlag.activeInHierarchy)//队长，不能出售
			{
                DisableSelect(true);
            }
        }
        else if (mode == CardBag.TIPMODE_SYNTHESIS)
        {
            // Synthesis rules out cards at or above max level; Level 30 with MaxLevel 30 returns
            // false.
            if (cur >= max)
            {
                return false;
            }
			Tip.enabled = false;
			Tip.text = string.Empty;
            return true;
        }
        else if (mode == CardBag.TIPMODE_EVOLVE)
        {
            // With an evolver, cards lacking an evolve relation are disabled and ruled out. Others
            // show red text when stuff cards are incomplete, then when the level is below max, and
            // green text otherwise. Without an evolver only the level is checked.
            if (ce != null)
            {
                IUniqueId uid = EvdeRoCore.getCardUniqueId(m_CardEntity);
                if (!ce.hasEvolveRelation(uid)) {
                    DisableSelect(true);
                    return false;
                }
                else if (!ce.isStuffCardComplete(uid)) {
                    Tip.enabled = true;
                    Tip.text = "[FF0000]材料不足[-]";
                }
                else if (cur < max){
                    Tip.enabled = true;
                    Tip.text = "[FF0000]等级不够[-]";
                }
                else {
                    Tip.enabled = true;
                    Tip.text = "[00FF00]可进化[-]";
                }
            }
            else if (cur < max)
            {
                Tip.enabled = true;
                Tip.text = "[FF0000]等级不够[-]";
            }
            else {
                Tip.enabled = true;
                Tip.text = "[00FF00]可进化[-]";
            }

			DisableSelect(false);
        }
		else if (mode == CardBag.TIPMODE_TEAM){
			// While FresherGuide.Instance exists and is not Finished, boss cards are ruled out;
			// otherwise the Cost is cached in _cost and shown.
			if(FresherGuide.Instance != null && !FresherGuide.Instance.Finished)
			{
				ushort TypeBoss = (ushort)CardType.BOSS; // Boss
				ushort cardType = baseinfo.getUShort("Type");
				///Boss不可上阵				
				if (cardType == TypeBoss)
				{
	                return false;
	            }
			}
            Tip.enabled = true;
			_cost = (int)baseinfo.getUInt("Cost");
            Tip.text = "Cost: " + _cost;
		}
        else if (mode == CardBag.TIPMODE_QUICK_SETTING_TEAM)
        {
            // Fighting cards are ruled out; others show the getOfferedExp value after a fixed
            // prefix.
            if(FightPositoin >= 0)
            {
                return false;
            }
            Tip.enabled = true;
            Tip.text = "提供经验" + EvdeRoCore.getCardBaseInfoCtrler(m_CardEntity).getOfferedExp();
        }
        return true;
    }

    /// <summary>
    /// Loads _cost from base info while it is not positive. With a Checker, a non-negative leftCost
    /// below the cost disables the cell and shows the cost in red, e.g. cost 12 against leftCost
    /// 10; a negative leftCost never disables. Otherwise a visible ban mark is lifted. Without a
    /// Checker nothing changes.
    /// </summary>
    public void DisableSelectExceedCost(int leftCost)
    {
        if (_cost <= 0) {
            if (m_CardEntity != null)
            {
                IStrKeyValueContainer info = CardInfoHelper.getCardBaseInfo(m_CardEntity);
                if (info != null) {
                    _cost = (int)info.getUInt("Cost");
                }
            }
        }

        if (Checker != null) {
            if (leftCost >= 0 && _cost > leftCost)
            {
                DisableSelect(true);
                if (Tip != null)
                    Tip.text = "[FF0000]Cost:" + _cost + "[-]";
            }
            else {
                if (Tip != null)
                    Tip.text = "Cost:" + _cost;
                if (Checker.gameObject.activeInHierarchy && Checker.spriteName == "Ban") {
                    DisableSelect(false);
                }
            }
        }
    }

    /// <summary>
    /// Only under a perspective camera: the level name and title are placed at fixed local offsets
    /// of the cell, moved 0.03 world units toward the camera.
    /// </summary>
    void Update()
    {
        if (_camera == null || _camera.isOrthoGraphic == true)
            return ;

        Vector3 v;
        v = transform.TransformPoint(-99f,-160f,0f);
        if (lvlName != null) {
            lvlName.transform.position = Vector3.MoveTowards(v, (_camera.transform.position), 0.03f);
        }
        v = transform.TransformPoint(-27f,160f,0f);
        if (cardTitle != null) {
            cardTitle.transform.position = Vector3.MoveTowards(v, (_camera.transform.position), 0.03f);
        }
    }

    /// <summary>
    /// Skips repeating an already initialized entity and any entity not yet initialized, while null
    /// still reaches the base. Afterwards the captain flag is hidden when FightPositoin is -1,
    /// which includes the no-entity case.
    /// </summary>
    public override void InitializeCard(IEntity ce)
    {
        if (m_CardEntity == ce && m_CardEntity != null && m_CardEntity.hasInited())
            return ;
		if(ce != null && !ce.hasInited())
			return ;
			
        base.InitializeCard(ce);
		if(CaptainFlag != null && FightPositoin == -1) {
			NGUITools.SetActiveSelf(CaptainFlag, false);
		}
    }

    /// <summary>
    /// The default callback name matches the click handler in CardBagController; a null controller
    /// disables the messenger instead. Does nothing if Awake found no UIButtonMessage.
    /// </summary>
    public void registerClickController(GameObject ctrl, string callback = "OnCardItemClicked")
	{
        if (_btnMessager != null) {
            if (ctrl == null) {
                _btnMessager.enabled = false;
            }
            else {
                _btnMessager.enabled = true;
                _btnMessager.target = ctrl;
                _btnMessager.functionName = callback;
            }
        }
	}

    /// <summary>
    /// Switches the button, scale, sound and message components off when flag is true and back on
    /// when false. The checker shows the ban mark or is cleared and hidden, which also removes any
    /// sale tick.
    /// </summary>
    public void DisableSelect(bool flag) {
        UIButton btn = GetComponent<UIButton>();
        if (btn != null)
        {
            btn.enabled = !flag;
        }
         
        UIButtonScale bs = GetComponent<UIButtonScale>();
        if (bs != null) {
            bs.enabled = !flag;
        }

        UIButtonSound bsd = GetComponent<UIButtonSound>();
        if (bsd != null) {
            bsd.enabled = !flag;
        }

        UIButtonMessage bm = GetComponent<UIButtonMessage>();
        if (bm != null) {
            bm.enabled = !flag;
        }

        if (Checker != null) {
			if (flag) {
            	Checker.spriteName = "Ban";
            	NGUITools.SetActiveSelf(Checker.gameObject, true);
			}
			else {
				Checker.spriteName = string.Empty;
            	NGUITools.SetActiveSelf(Checker.gameObject, false);
			}
        }
    }

    public override bool Equals(object o) {
        if (o == null)
            return (false);
        if (object.ReferenceEquals(this, o))
            return (true);
        if ((this.GetType()) != (o.GetType()))
            return (false);
        // The hash follows the entity name, so differing hashes mean differing cells. Distinct cells
        // are still equal when both lack an entity or their entity names match.
        if (this.GetHashCode() != o.GetHashCode())
            return (false);
        if (this.m_CardEntity == null && (o as CardBagItem).m_CardEntity == null) {
            return (true);
        }
        if (this.m_CardEntity == null || (o as CardBagItem).m_CardEntity == null) {
            return (false);
        }
        if (this.m_CardEntity.getName() == (o as CardBagItem).m_CardEntity.getName())
            return (true);
        return (false);
    }

    public override int GetHashCode() {
        if (m_CardEntity == null)
            return 0;
        object name = m_CardEntity.getName();
        return name == null ? 0 : name.GetHashCode();
    }

    /// <summary>
    /// ReferenceEquals avoids recursing into this operator; a null left side equals only a null
    /// right side, otherwise Equals decides, returning false for a null right.
    /// </summary>
    public static bool operator == (CardBagItem leftHandSide, CardBagItem rightHandSide) {
        if (object.ReferenceEquals(leftHandSide, null)) {
            return (object.ReferenceEquals(rightHandSide, null));
        }
        if (leftHandSide.Equals(rightHandSide)) {
            return (true);
        }
        return (false);
    }

    public static bool operator != (CardBagItem leftHandSide, CardBagItem rightHandSide) {
        return (!(leftHandSide == rightHandSide));
    }
}
