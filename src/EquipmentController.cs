/*
 * Drives the per-card equipment screen: it shows the fight card at the slider's current army slot,
 * that slot's six equipment icons and a property summary, and opens an EquipmentSelector in mode 1
 * when a weapon, armor or decoration slot is clicked. Each selector toggle updates an icon at once
 * and queues an EquipClothingItem on the core's equip-clothing service. Closing the selector with
 * queued changes calls Save, which sends the queue and registers a listener whose reply either
 * reports failure or reloads the tab. _dirty marks queued but unsent changes, and _waiting blocks
 * another send until the reply arrives.
 */
using UnityEngine;
using System.Collections.Generic;
using EvdeRo;

public class EquipmentController : MonoBehaviour
{
    public CardBagItem CardItem;
    /// <summary>
    /// Six icons in pairs: 0-1 weapons, 2-3 armor, 4-5 jewelry; the index choices in
    /// OnSelectItemNotify and RefreshEquipments depend on this layout.
    /// </summary>
    public EquipmentIcon[] Equipments;
    public UILabel CardProperty;
    public UILabel CardCombat;
    public EquipCardSlotSlider Slider;
    public EquipmentSelector SelectorPanel;

    /// <summary>
    /// Passes the clothing reply's error code to SaveReturned on the owning controller.
    /// </summary>
    class EquipChangeListener : IEquipClothingListener
    {
        private EquipmentController _ec;

        public EquipChangeListener(EquipmentController ec)
        {
            _ec = ec;
        }

        public override void onClothe(IEquipClothing pEquipClothing, int ErrorCode)
        {
            _ec.SaveReturned(ErrorCode);
        }
    }

    void Awake()
    {
        SelectorPanel.UIMode = 1;
        // Two selections per list, matching the two icons for each equipment type.
        SelectorPanel.MultiSelectCount = 2;
        SelectorPanel.CloseCallback = OnSelectorClosed;
        SelectorPanel.SelectChangeCallback = OnSelectItemNotify;
    }

    void Start()
    {
        EquipmentIcon icon = null;
        for (int i = 0; i < Equipments.Length; ++i)
        {
            icon = Equipments[i];
            icon.IsPiece = false;
        }
    }

    /// <summary>
    /// Unregisters the save listener if one was registered and detaches both selector callbacks.
    /// </summary>
    public void Dispose()
    {
        if (_listener != null)
        {
            IEquipClothing pClothing = EvdeRoCore.getCore().getEquipClothing();
            if (pClothing != null)
            {
                pClothing.unregisterListener(_listener);
            }
            _listener = null;
        }
        SelectorPanel.CloseCallback = null;
        SelectorPanel.SelectChangeCallback = null;
    }

    void OnDisable()
    {
        //避免关闭panel时发生更新
        SelectorPanel.CloseCallback = null;
        SelectorPanel.Hide();
        // Restored after Hide so later closes still reach OnSelectorClosed and Save.
        SelectorPanel.CloseCallback = OnSelectorClosed;
    }

    /// <summary>
    /// Reloads card, icons and property text for the current slot and clears both flags, which also
    /// drops any record of unsent changes; SaveReturned reuses it after a successful save.
    /// </summary>
    void OnTabActived()
    {
        int slot = Slider.CurrentSlot;
        RefreshFightCard(slot);
        RefreshEquipments(slot);

        NGUITools.SetActive(CardProperty.transform.parent.gameObject, true);
        Slider.collider.enabled = true;

        RefreshPropertyText();

        _waiting = false;
        _dirty = false;
    }

    /// <summary>
    /// Direction is ignored; any swap reloads the newly shown slot.
    /// </summary>
    void OnSlotSwaped(bool isLeft)
    {
        OnTabActived();
    }

    void OnWeaponSlotClicked(GameObject go)
    {
        ShowItemList(EquipmentSelector.FilterMode.Weapon);
    }

    void OnArmorSlotClicked(GameObject go)
    {
        ShowItemList(EquipmentSelector.FilterMode.Armor);
    }

    void OnDecorSlotClicked(GameObject go)
    {
        ShowItemList(EquipmentSelector.FilterMode.Decorate);
    }

    /// <summary>
    /// Reuses the icon that already holds the item, otherwise the type's first empty icon,
    /// otherwise its second. Example: armor with icon 2 holding another item and icon 3 empty goes
    /// to 3; with both icons taken by others it replaces icon 3. Other types keep destIndex 0.
    /// </summary>
    void OnSelectItemNotify(EquipmentItem item)
    {
        if (item == null)
        {
            return;
        }

        // Only Checked 1 counts as selected; any other state is handled as taking the item off.
        bool on = item.Checked == 1;

        int destIndex = 0;
        string name = item.Entity.getName();
        if (item.Type == EquipType.etWeapon)
        {
            if (Equipments[0].Entity != null && Equipments[0].Entity.getName() == name)
            {//已安装，修改属性
                destIndex = 0;
            }
            else if (Equipments[1].Entity != null && Equipments[1].Entity.getName() == name)
            {//已安装，修改属性
                destIndex = 1;
            }
            else
            {
                destIndex = Equipments[0].Entity == null ? 0 : 1;
            }
        }
        else if (item.Type == EquipType.etArmor)
        {
            if (Equipments[2].Entity != null && Equipments[2].Entity.getName() == name)
            {//已安装，修改属性
                destIndex = 2;
            }
            else if (Equipments[3].Entity != null && Equipments[3].Entity.getName() == name)
            {//已安装，修改属性
                destIndex = 3;
            }
            else
            {
                destIndex = Equipments[2].Entity == null ? 2 : 3;
            }
        }
        else if (item.Type == EquipType.etJewelry)
        {
            if (Equipments[4].Entity != null && Equipments[4].Entity.getName() == name)
            {//已安装，修改属性
                destIndex = 4;
            }
            else if (Equipments[5].Entity != null && Equipments[5].Entity.getName() == name)
            {//已安装，修改属性
                destIndex = 5;
            }
            else
            {
                destIndex = Equipments[4].Entity == null ? 4 : 5;
            }
        }

        Equipments[destIndex].Entity = on ? item.Entity : null;

        IEquipClothing ec = EvdeRoCore.getCore().getEquipClothing();

        IUniqueId id = EvdeRoCore.getUniqueId(item.Entity);
        if (id != null)
        {
            EquipClothingItem ece = new EquipClothingItem();
            ece.pEquipId = id;
            // ArmyPos -1 asks for the item to be removed; ClothingPos carries the icon index
            // chosen above.
            ece.ArmyPos = on ? (short)Slider.CurrentSlot : (short)(-1);
            ece.ClothingPos = (short)destIndex;
            // Items accumulate on the clothing service until Save sends them with clothe() or
            // ShowItemList clears them.
            ec.addItem(ece);
        }
        _dirty = true;
    }

    void ShowItemList(EquipmentSelector.FilterMode f)
    {
        // Clicking the slot of the list already shown does nothing.
        if (SelectorPanel.gameObject.activeSelf && SelectorPanel.Filter == f)
        {
            return;
        }

        NGUITools.SetActive(CardProperty.transform.parent.gameObject, false);
        Slider.collider.enabled = false;

        //根据按钮确认类型
        SelectorPanel.Show(f, Slider.CurrentSlot);

        //更新选择按钮状态
        if (_dirty)
        {
            // Unsent changes are discarded here: the icons are reloaded from the bag and the
            // queued clothing items cleared.
            RefreshEquipments(Slider.CurrentSlot);

            IEquipClothing ec = EvdeRoCore.getCore().getEquipClothing();
            if (ec != null)
            {
                ec.clearItems();
            }
        }

        _dirty = false;
    }

    void RefreshFightCard(int slot)
    {
        // Only army slots 0 to 4 are handled; CardItem receives null when no fight card sits on
        // the slot.
        if (slot < 0 || slot > 4)
        {
            return;
        }

        IPlayerManager pPlayerManager = EvdeRoCore.getCore().getPlayerManager();
        if (pPlayerManager != null)
        {
            IEntity pCard = EquipmentBag.GetInstance().GetCardBySlot((short)slot);
            if (CardItem != null)
            {
                CardItem.InitializeCard(pCard);
            }
        }

    }

    /// <summary>
    /// Example: a weapon with stored ClothingPos 7 is moved to 0, then to 1 if icon 0 is already
    /// filled. A stored 1 is used as is and replaces whatever icon 1 held, so results depend on the
    /// order of equips.
    /// </summary>
    void RefreshEquipments(int slot)
    {
        if (slot < 0 || slot > 4)
        {
            return;
        }

        RemoveAllEquipments();
        List<IEntity> equips = EquipmentBag.GetInstance().GetEquipmentsOnSlot((short)slot);
        if (equips == null)
        {
            return;
        }

        ICtrler pEBI = null;
        short pos = 0;
        EquipType type = EquipType.etUndefined;
        EquipmentIcon eicon = null;
        int count = equips.Count;
        for (int i = 0; i < count; ++i)
        {
            name = equips[i].getDefine().getName();
            pEBI = equips[i].findCtrler("EquipBaseInfo");
            if (pEBI == null)
            {
                continue;
            }

            type = (EquipType)pEBI.getProperty().getUShort("Type");
            pos = pEBI.getProperty().getShort("ClothingPos");
            if (type == EquipType.etWeapon)
            {
                if (pos > 1)
                {
                    pos = 0;
                }

                if (pos == 0)
                {
                    eicon = Equipments[pos];
                    if (eicon.Entity != null)
                    {
                        pos = 1;
                    }
                }
            }
            else if (type == EquipType.etArmor)
            {
                if (pos > 3)
                {
                    pos = 2;
                }
                if (pos == 2)
                {
                    eicon = Equipments[pos];
                    if (eicon.Entity != null)
                    {
                        pos = 3;
                    }
                }
            }
            else if (type == EquipType.etJewelry)
            {
                if (pos > 5)
                {
                    pos = 4;
                }
                if (pos == 4)
                {
                    eicon = Equipments[pos];
                    if (eicon.Entity != null)
                    {
                        pos = 5;
                    }
                }
            }

            // A later item mapped to the same index overwrites the earlier one.
            eicon = Equipments[pos];
            eicon.Entity = equips[i];
        }
    }

    void RemoveAllEquipments()
    {
        EquipmentIcon icon = null;
        for (int i = 0; i < Equipments.Length; ++i)
        {
            icon = Equipments[i];
            icon.Entity = null;
            icon.IsPiece = false;
        }
    }

    void RefreshPropertyText()
    {
        if (CardItem == null || CardItem.m_CardEntity == null)
        {
            // Six zero lines and zero combat when no card is shown.
            CardProperty.text = "0\n\n0\n\n0\n\n0\n\n0\n\n0";
            CardCombat.text = "0";
            return;
        }

        //换装备界面中只有Icon部件
        short slot = CardItem.FightSlot;
        IList<IEntity> equips = EquipmentBag.GetInstance().GetEquipmentsOnSlot(slot);

        CCtrlerEquipBaseInfo pCtrler = null;
        EquipAbility ability = null;
        int type = 0;
        // Indexed by ability type: types 4 and 5 add flat values, the others are scaled by 100
        // into percentages. Example: type 1 with value 0.05 adds 5, shown as "5.0". Index 0 starts
        // at -1 and is never displayed.
        float[] values = new float[7] { -1, 0, 0, 0, 0, 0, 0 };
        int count = equips.Count;
        for (int i = 0; i < count; ++i)
        {
            pCtrler = EvdeRoCore.getMyEquipBaseInfoCtrler(equips[i]);

            if (pCtrler == null)
            {
                continue;
            }

            ability = pCtrler.getBaseAbility();
            type = (int)ability.Type;
            // Ability types must lie in 0 to 6 to index values.
            if (type == 4 || type == 5)
            {
                values[type] += ability.Value;
            }
            else
            {
                values[type] += (ability.Value * 100);
            }

            int abilityCount = pCtrler.getRandAbilityCount();
            for (int j = 0; j < abilityCount; j++)
            {
                ability = pCtrler.getRandAbility(j);
                type = (int)ability.Type;
                if (type == 4 || type == 5)
                {
                    values[type] += ability.Value;
                }
                else
                {
                    values[type] += (ability.Value * 100);
                }
            }
        }

        IEntity pCardEntity = CardItem.m_CardEntity;

        CCtrlerCardBaseInfo pCardBaseInfoCtrler = EvdeRoCore.getCardBaseInfoCtrler(pCardEntity);

        // Each line pairs a card stat with the summed equipment bonus in green; the card's rates
        // are multiplied by 100 and truncated to whole percents.
        string propertyText = string.Format(
            "{0} [00FF00]+ {1}[-]\n\n{2} [00FF00]+ {3}[-]\n\n{4}% [00FF00]+ {5}%[-]\n\n{6}% [00FF00]+ {7}%[-]\n\n{8}% [00FF00]+ {9}%[-]\n\n{10}% [00FF00]+ {11}%[-]"
             , pCardBaseInfoCtrler.getBaseHP(), values[5].ToString("F0"), pCardBaseInfoCtrler.getBaseAttack(), values[4].ToString("F0"), (int)(pCardBaseInfoCtrler.getCurBreakOut() * 100), values[1].ToString("F1"), (int)(pCardBaseInfoCtrler.getCurMis() * 100), values[2].ToString("F1"), (int)(pCardBaseInfoCtrler.getCurLuck() * 100), values[3].ToString("F1"), (int)(pCardBaseInfoCtrler.getCurFastness() * 100), values[6].ToString("F1"));
        CardProperty.text = propertyText;
        CardCombat.text = pCardBaseInfoCtrler.getFightingCapacity().ToString();
    }

    /// <summary>
    /// Restores the property panel and slider input, then saves only if a selection changed.
    /// </summary>
    void OnSelectorClosed()
    {
        NGUITools.SetActive(CardProperty.transform.parent.gameObject, true);
        Slider.collider.enabled = true;

        if (!_dirty)
        {
            return;
        }

        Save();
    }

    private void Save()
    {
        // A request already in flight is not sent again.
        if (_waiting)
        {
            return;
        }

        IEquipClothing ec = EvdeRoCore.getCore().getEquipClothing();
        if (ec == null)
        {
            return;
        }
        int code = ec.clothe();
        if (code == (int)EquipClothingConstants.ShowType.esRequestSucc)
        {
            _waiting = true;
            // Registered once and kept until Dispose, so each later reply reaches SaveReturned.
            if (_listener == null)
            {
                _listener = new EquipChangeListener(this);
                ec.registerListener(_listener);
            }
        }
        else
        {
            ReportError(code);
        }
    }

    /// <summary>
    /// On failure _dirty stays true, so the next selector close retries the send; on success
    /// OnTabActived reloads from the bag and clears both flags.
    /// </summary>
    public void SaveReturned(int code)
    {
        if (code != (int)EquipClothingConstants.ShowType.esRequestSucc)
        {
            Hint.ShowHint("保存装备失败！", false);
            _waiting = false;
        }
        else
        {
            OnTabActived();
        }
    }

    /// <summary>
    /// Maps a clothe() code to a hint message; codes not listed keep the default text.
    /// </summary>
    static void ReportError(int code)
    {
        string errorMsg = "未知错误";
        if (code == (int)EquipClothingConstants.ShowType.esEquipIdNull)
        {
            errorMsg = "系统繁忙，请稍后再试";
        }
        else if (code == (int)EquipClothingConstants.ShowType.esEquipNotExist)
        {
            errorMsg = "没有此装备";
        }
        else if (code == (int)EquipClothingConstants.ShowType.esEquipRentCannotEquip)
        {
            errorMsg = "租用装备不能穿戴";
        }
        else if (code == (int)EquipClothingConstants.ShowType.esSendMsgFail)
        {
            errorMsg = "发送消息失败";
        }
        Hint.ShowHint(errorMsg, false);
    }

    private EquipChangeListener _listener;
    /// <summary>
    /// True from a successful send until SaveReturned gets the reply.
    /// </summary>
    private bool _waiting;
    /// <summary>
    /// True while selector changes are queued but not yet sent.
    /// </summary>
    private bool _dirty;
}
