/*
 * Collects equipment entities from the player's equipment bag and from the equip-building targets,
 * filtered by equipment type, army slot, fragment flag or universal quality. Callers use one
 * lazily created shared instance. Bag queries hand an EquipmentVisitor to the bag container's
 * iterator, which calls onAccept per entity, and the visitor appends matches to the caller's list.
 * Build-list queries read each target's type from the element define's default properties rather
 * than from the entity. The build targets are updated only on this instance's first build-list
 * call.
 */
using UnityEngine;
using System.Collections.Generic;
using EvdeRo;

class EquipmentBag
{
    #region static
    /// <summary>
    /// Creates the shared instance on the first call and returns that same object on every later
    /// call.
    /// </summary>
    public static EquipmentBag GetInstance()
    {
        if (_instance == null)
        {
            _instance = new EquipmentBag();
        }

        return _instance;
    }

    private static EquipmentBag _instance;
    #endregion

    /// <summary>
    /// Every path through onAccept returns true, including rejections, so each entity is tested and
    /// results only flow through the list passed in.
    /// </summary>
    internal class EquipmentVisitor : IEntityVisitor
    {
        /// <summary>
        /// Set by the caller after construction, as GetUniversalCount does; when false, all
        /// universal items are skipped, and when true, only universal items whose Quality equals
        /// universalQuality pass.
        /// </summary>
        public bool needUniversal;
        public int universalQuality;

        private List<IEntity> _cache;
        private EquipmentSelector.FilterMode _filter;
        private short _slot;

        /// <summary>
        /// returnData is filled in place. A slot of -1 means any army position, and slot is only
        /// consulted when filter is None.
        /// </summary>
        public EquipmentVisitor(List<IEntity> returnData, EquipmentSelector.FilterMode filter, short slot = -1)
        {
            _cache = returnData;
            _filter = filter;
            _slot = slot;
            needUniversal = false;
        }

        public override bool onAccept(IEntity pEntity)
        {
            ICtrler ctrler = pEntity.findCtrler("EquipBaseInfo");
            // Rented items are dropped before any other test, whatever the filter.
            if (ctrler.getProperty().getBool("IsRent"))
            {
                return true;
            }

            ushort quality = ctrler.getProperty().getUShort("Quality");
            bool isUniv = ctrler.getProperty().getBool("IsUniversal");
            // Example: needUniversal with universalQuality 3 keeps a universal item of quality 3
            // and drops one of quality 2 or any non-universal item.
            if (needUniversal)
            {
                if (isUniv)
                {
                    if (universalQuality != quality)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                if (isUniv)
                {
                    return true;
                }
            }

            bool isFragment = ctrler.getProperty().getBool("IsPiece");
            // FilterMode is used as a bit set; the Piece bit alone decides whether fragments may
            // be listed.
            bool showFragment = (_filter & EquipmentSelector.FilterMode.Piece) != 0;
            if (isFragment && !showFragment)
            {
                return true;
            }

            // With no filter bits the only remaining test is the army position, so fragments never
            // get here (no Piece bit).
            if (_filter == EquipmentSelector.FilterMode.None)
            {
                if (_slot == -1)
                {
                    _cache.Add(pEntity);
                }
                else
                {
                    short pos = ctrler.getProperty().getShort("ArmyPos");
                    if (pos == _slot)
                    {
                        _cache.Add(pEntity);
                    }
                }
            }
            else
            {
                ushort type = ctrler.getProperty().getUShort("Type");
                // Type 0 entries are added only as fragments when Piece is set, and never reach
                // the type checks below.
                if (type == 0)
                {
                    if (isFragment && showFragment)
                    {
                        _cache.Add(pEntity);
                    }
                    return true;
                }
                // Bits are tested independently, so Weapon|Armor accepts either type; an entity
                // has one Type, so it is added at most once.
                if ((_filter & EquipmentSelector.FilterMode.Weapon) > 0)
                {
                    if (type == (ushort)EquipType.etWeapon)
                    {
                        _cache.Add(pEntity);
                    }
                }
                if ((_filter & EquipmentSelector.FilterMode.Armor) > 0)
                {
                    if (type == (ushort)EquipType.etArmor)
                    {
                        _cache.Add(pEntity);
                    }
                }
                if ((_filter & EquipmentSelector.FilterMode.Decorate) > 0)
                {
                    if (type == (ushort)EquipType.etJewelry)
                    {
                        _cache.Add(pEntity);
                    }
                }
            }

            return true;
        }
    }

    public EquipmentBag()
    { 
        _equipBuildInited = false;
    }

    /// <summary>
    /// Returns null when there is no bag controller or the iterator reports false; otherwise a list
    /// that may be empty.
    /// </summary>
    public List<IEntity> GetEquipmentsByType(EquipmentSelector.FilterMode type)
    {
        CCtrlerEquipBag pCtrler = EvdeRoCore.getMyEquipBagCtrler();
        if (pCtrler == null)
        {
            return null;
        }

        List<IEntity> ret = new List<IEntity>();
        if (!pCtrler.getContainer().iterator(new EquipmentVisitor(ret, type)))
        {
            return null;
        }

        return ret;
    }

    /// <summary>
    /// Lists items whose ArmyPos equals slot; with filter None, rented, universal and fragment
    /// items are all excluded.
    /// </summary>
    public List<IEntity> GetEquipmentsOnSlot(short slot)
    {
        CCtrlerEquipBag pCtrler = EvdeRoCore.getMyEquipBagCtrler();
        if (pCtrler == null)
        {
            return null;
        }

        List<IEntity> ret = new List<IEntity>();
        if (!pCtrler.getContainer().iterator(new EquipmentVisitor(ret, EquipmentSelector.FilterMode.None, slot)))
        {
            return null;
        }

        return ret;
    }

    /// <summary>
    /// Scans the fight cards in order and returns the first whose CardBaseInfo ArmyPos equals slot;
    /// null if none matches or there is no player manager.
    /// </summary>
    public IEntity GetCardBySlot(short slot)
    {
        IPlayerManager p = EvdeRoCore.getCore().getPlayerManager();
        if (p != null)
        {
            CCtrlerFightCardBag pFightBag = p.getFightCardBag();
            int count = pFightBag.getFightCount();
            for (int i = 0; i < count; ++i)
            {
                IEntity pCard = pFightBag.getFightEntity(i);
                ICtrler pCBI = pCard.findCtrler("CardBaseInfo");
                if (pCBI.getProperty().getShort("ArmyPos") == slot)
                {
                    return pCard;
                }
            }
        }
        
        return null;
    }

    public List<IEntity> GetEquipmentBuildList(EquipmentSelector.FilterMode filter)
    {
        IEquipBuilding ebm = EvdeRoCore.getCore().getEquipBuilding();
        if (ebm == null)
        {
            return null;
        }

        // The flag is raised before updateTargets, so targets are updated once per instance and
        // later calls reuse whatever list the building holds.
        if (!_equipBuildInited)
        {
            _equipBuildInited = true;
            ebm.updateTargets(false);
        }

        List<IEntity> ret = new List<IEntity>();
        IEquipBuildingTarget pTarget = null;
        int count = ebm.getTargetCount();
        for (int i = 0; i < count; ++i)
        {
            pTarget = ebm.getTarget(i);
            // A target without an equip entity cannot be filtered by type and is skipped.
            if (pTarget == null || pTarget.getEquipEntity() == null)
            {//没有碎片，目标是个不完整对象
                continue;
            }

            // If no element define exists for the name, equipType stays 0, no filter bit matches
            // it, and the target is not listed.
            ushort equipType = 0;
            string name = pTarget.getEquipEntity().getDefine().getName();
            IElementDefine ed = EvdeRoCore.getElementSystem().getDefineLibrary().getElementDefine(name);
            if (ed != null)
            {
                IStrKeyValueContainer elementDefault = ed.getPropertyDefaultValues();
                IStrKeyValueContainer ekv = elementDefault.getStrContainer("Equip");
                IStrKeyValueContainer ebi = ekv.getStrContainer("EquipBaseInfo");
                equipType = ebi.getUShort("Type");
            }
            if ((filter & EquipmentSelector.FilterMode.Weapon) > 0)
            {
                if (equipType == (ushort)EquipType.etWeapon)
                {
                    ret.Add(pTarget.getEquipEntity());
                }
            }
            if ((filter & EquipmentSelector.FilterMode.Armor) > 0)
            {
                if (equipType == (ushort)EquipType.etArmor)
                {
                    ret.Add(pTarget.getEquipEntity());
                }
            }
            if ((filter & EquipmentSelector.FilterMode.Decorate) > 0)
            {
                if (equipType == (ushort)EquipType.etJewelry)
                {
                    ret.Add(pTarget.getEquipEntity());
                }
            }
        }

        return ret;
    }

    /// <summary>
    /// Returns the first target whose equip entity's define name equals entityName; null for an
    /// empty name, a missing building or no match.
    /// </summary>
    public IEquipBuildingTarget FindEquipBuildEntity(string entityName)
    {
        IEquipBuildingTarget ret = null;

        if(string.IsNullOrEmpty(entityName))
        {
            return ret;
        }

        IEquipBuilding ebm = EvdeRoCore.getCore().getEquipBuilding();
        if (ebm == null)
        {
            return ret;
        }

        IEntity pEquip = null;
        int count = ebm.getTargetCount();
        for (int i = 0; i < count; ++i)
        {
            ret = ebm.getTarget(i);
            if (ret == null )
            {
                continue;
            }

            pEquip = ret.getEquipEntity();
            if (pEquip == null)
            {
                ret = null;
                continue;
            }
            if (pEquip.getDefine().getName() == entityName)
            {
                return ret;
            }
            // Reset on every non-matching pass so that falling out of the loop returns null rather
            // than the last target seen.
            ret = null;
        }

        return ret;
    }
	
	/// <summary>
	/// Counts universal items of the given quality across every type, fragments included; the
	/// iterator's result is ignored, so whatever was gathered is counted.
	/// </summary>
	public int GetUniversalCount(int quality)
	{
		CCtrlerEquipBag ctrler = EvdeRoCore.getMyEquipBagCtrler();
        if (ctrler == null)
        {
            return 0;
        }

        List<IEntity> ret = new List<IEntity>();
        EquipmentSelector.FilterMode f = EquipmentSelector.FilterMode.Weapon
            | EquipmentSelector.FilterMode.Armor | EquipmentSelector.FilterMode.Decorate
            | EquipmentSelector.FilterMode.Piece;
        EquipmentVisitor visitor = new EquipmentVisitor(ret, f);
        visitor.needUniversal = true;
        visitor.universalQuality = quality;
        ctrler.getContainer().iterator(visitor);
        return ret.Count;
	}

    /// <summary>
    /// True once updateTargets has been called for this instance.
    /// </summary>
    private bool _equipBuildInited;
    
}
