/*
 * Maintains the NGUI grid of equipment list items for EquipmentSelector, recycling item objects
 * through a private cache instead of destroying them. FillData parks the current children in the
 * cache, then reuses or instantiates one item per entity; RemoveSelected and the selection methods
 * work on the current children's Checked states. Checked 1 means selected, 0 selectable and -1
 * disabled because the multi-select limit is reached. After filling, the grid is repositioned and,
 * 0.1 seconds later, its vertical offset is set by mode.
 */
using UnityEngine;
using System.Collections.Generic;
using EvdeRo;

//列表视图
//能进行单选或者多选，由EquipmentSelector控制
public class EquipmentGrid : MonoBehaviour
{
    public GameObject EquipItemTemplate;//装备列表元素原型
    //对于（产品需求）限制可以选择的物品最大数目，小于等于0时，不限制
    [HideInInspector]
    public int MultiSelectCount;//多选时所允许的最多数目。小于等于0则不限制

    private UIGrid _grid;
    private int _mode;
    /// <summary>
    /// Inactive, detached items waiting for reuse; Clear and RemoveSelected add to it and FillData
    /// takes from its front.
    /// </summary>
    private List<EquipmentItem> _itemCache;

	// Use this for initialization
	void Awake () 
    {
        _grid = GetComponent<UIGrid>();
        _itemCache = new List<EquipmentItem>();
	}

    /// <summary>
    /// In mode 3 each item gets no entity, only the define name; each object's name is set from the
    /// item's sort key.
    /// </summary>
    public void FillData(List<IEntity> list, int mode, int slot)
    {
        Clear();

        if (list == null || list.Count == 0)
        {
            return;
        }

        GameObject go = null;
        IEntity pEntity = null;
        int count = list.Count;
        for (int i = 0; i < count; ++i)
        {
            pEntity = list[i];

            if (_itemCache.Count > 0)
            {
                go = _itemCache[0].gameObject;
                // Reparented because cached items were detached when parked.
                go.transform.parent = transform;
                NGUITools.SetActive(go, true);
                _itemCache.RemoveAt(0);
            }
            else
            {
                go = NGUITools.AddChild(gameObject, EquipItemTemplate);
            }
            
            EquipmentItem icon = go.GetComponent<EquipmentItem>();
            if (icon != null)
            {
                if (mode == 3)
                {
                    icon.InitializeData(null, mode, slot);
                    icon.EquipmentName = pEntity.getDefine().getName();
                }
                else
                {
                    icon.InitializeData(pEntity, mode, slot);
                }
                go.name = icon.FormatSortName();
            }
        }

        // Called with null to apply the selection limit to the freshly filled items.
        OnSelectItemChanged(null);

        _grid.Reposition();

        // Stored before the delayed ResetPosition, which reads it.
        _mode = mode;
        Invoke("ResetPosition", 0.1f);
    }

    /// <summary>
    /// Every child must carry an EquipmentItem, since it is used without a null check. Children are
    /// reset, deactivated and cached, then all detached at once.
    /// </summary>
    public void Clear()
    {
        //还原装备栏样式
        EquipmentItem icon = null;
        int count = transform.childCount;
        for (int i = 0; i < count; ++i)
        {
            Transform trans = transform.GetChild(i);
            NGUITools.SetActive(trans.gameObject, false);
            icon = trans.GetComponent<EquipmentItem>();

            icon.InitializeData(null, 0, -1);

            _itemCache.Add(icon);
        }

        if (count > 0)
        {
            transform.DetachChildren();
        }
    }

    /// <summary>
    /// Sets Checked to 1 for children whose entity's unique id equals one in sel and to 0 for the
    /// rest, which also clears -1; children without an entity are untouched, and a null sel
    /// unchecks all.
    /// </summary>
    public void RefreshSelection(IList<IUniqueId> sel)
    {
        int selCount = 0;
        if (sel != null)
        {
            selCount = sel.Count;
        }
        bool isSelected = false;
        IUniqueId uid = null;

        int count = transform.childCount;
        for (int i = 0; i < count; ++i)
        {
            Transform trans = transform.GetChild(i);
            EquipmentItem info = trans.gameObject.GetComponent<EquipmentItem>();

            if (info == null || info.Entity == null)
            {
                continue;
            }

            uid = EvdeRoCore.getUniqueId(info.Entity);
            isSelected = false;
            for (int j = 0; j < selCount; ++j)
            {
                if (uid.equal(sel[j]))
                {//找到啦
                    isSelected = true;
                    break;
                }
            }

            info.Checked = isSelected ? 1 : 0;
        }
    }

    /// <summary>
    /// Checked items are collected first and moved to the cache in a second pass, so the child list
    /// is not changed while being indexed.
    /// </summary>
    public void RemoveSelected()
    {
        List<EquipmentItem> icons = new List<EquipmentItem>();
        int count = transform.childCount;
        for (int i = 0; i < count; ++i)
        {
            Transform trans = transform.GetChild(i);
            EquipmentItem info = trans.gameObject.GetComponent<EquipmentItem>();
            if (info == null)
            {
                continue;
            }
            if (info.Checked == 1)
            {//被装备啦，删除
                icons.Add(info);
                continue;
            }
        }

        count = icons.Count;
        for (int i = 0; i < count; ++i)
        {
            _itemCache.Add(icons[i]);
            icons[i].Checked = 0;
            icons[i].transform.parent = null;
            NGUITools.SetActive(icons[i].gameObject, false);
        }
        if (count > 0)
        {
            _grid.Reposition();
        }
    }

    /// <summary>
    /// Only Checked 1 is reset; items disabled with -1 stay disabled.
    /// </summary>
    public void ClearSelection()
    {
        List<EquipmentItem> icons = new List<EquipmentItem>();
        int count = transform.childCount;
        for (int i = 0; i < count; ++i)
        {
            Transform trans = transform.GetChild(i);
            EquipmentItem info = trans.gameObject.GetComponent<EquipmentItem>();
            if (info == null)
            {
                continue;
            }
            if (info.Checked == 1)
            {
                info.Checked = 0;
            }
        }
    }

    /// <summary>
    /// The limit applies only for values 1 to 100. Example with limit 2: two checked items turn
    /// every 0 into -1; after one is unchecked the count is 1, so each -1 returns to 0.
    /// </summary>
    void OnSelectItemChanged(EquipmentItem item)
    {
        if (MultiSelectCount <= 0 || MultiSelectCount > 100)
        {
            return;
        }

        int i = 0;
        int chkCount = 0;
        int count = transform.childCount;
        Transform trans = null;
        EquipmentItem eicon = null;
        //首先统计选择数
        for (i = 0; i < count; ++i)
        {
            trans = transform.GetChild(i);
            eicon = trans.gameObject.GetComponent<EquipmentItem>();
            if (eicon == null)
            {
                continue;
            }
            if (eicon.Checked == 1)
            {
                chkCount++;
            }
        }
        for (i = 0; i < count; ++i)
        {
            trans = transform.GetChild(i);
            eicon = trans.gameObject.GetComponent<EquipmentItem>();
            if (eicon == null)
            {
                continue;
            }
            if (eicon.Checked == 0)
            {
                if (chkCount >= MultiSelectCount)
                {
                    eicon.Checked = -1;
                }
            }
            else if (eicon.Checked == -1)
            {
                if (chkCount < MultiSelectCount)
                {
                    eicon.Checked = 0;
                }
            }
        }
    }
    
    /// <summary>
    /// Modes 2 and 3 set y to 12, mode 4 to -11 and mode 1 to 32; any other mode leaves position
    /// and clipping alone.
    /// </summary>
    void ResetPosition()
    {
        Vector3 pos = _grid.transform.localPosition;
        if (_mode == 2 || _mode == 3)
        {
            _grid.transform.localPosition = new Vector3(pos.x, 12, pos.z);
        }
        else if (_mode == 4)
        {
            _grid.transform.localPosition = new Vector3(pos.x, -11, pos.z);
        }
        else if (_mode == 1)
        {
            _grid.transform.localPosition = new Vector3(pos.x, 32, pos.z);
        }
        else
        {
            return;
        }

        UIDraggablePanel dpanel = this.GetComponent<UIDraggablePanel>();
        if (dpanel != null)
        {
            dpanel.repositionClipping = true;//先缩小范围再UP，否则会跳
        }
    }
}
