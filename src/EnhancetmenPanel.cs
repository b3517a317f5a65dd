/*
 * Runs the equipment enhancement screen. Show stores the target in the static Target, opens the
 * material selector and draws the current level, experience bar and base property. Materials come
 * from two lists: _stuff for items picked by hand and _autoSel for unique ids chosen by
 * auto-select. Preview and OnOK copy both lists into the enhancing system each time, so the system
 * always matches the panel. OnOK starts the enhancement; its result returns through the nested
 * listener to EnhanceResponse, which clears the selection and redraws.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using EvdeRo;

public class EnhancetmenPanel : MonoBehaviour
{
	/// <summary>
	/// Static, so the target is shared by every instance of this panel; it is cleared on close and
	/// on destroy.
	/// </summary>
	public static IEntity Target;
	public EquipmentSelector Selector;
	public UILabel lbName;
	public UILabel lbProps;
	public UILabel lbLv;
	public UISprite spriteLv;
	public EquipmentIcon Icon;
	public UIButton btnOK;

	private IList<IEntity> _stuff;
	private IList<IUniqueId> _autoSel;
	/// <summary>
	/// Level and maximum level read in Refresh; Preview compares the predicted level with _maxLv to
	/// show a full bar.
	/// </summary>
	private ushort _baseLv;
	private ushort _maxLv;
	/// <summary>
	/// Base property type and value saved by Refresh so Preview can show the old value beside the
	/// predicted one.
	/// </summary>
	private int _basePropertyType;
	private float _baseProperty;
	private IEquipEnhancingListener _listener;
	private bool _waiting;
	
	void Start()
	{
		Selector.SelectChangeCallback = OnItemSelectChanged;	
		_stuff = new List<IEntity>();
	}

	void OnDestroy()
	{
		Target = null;
		Selector.SelectChangeCallback = null;
		Selector = null;
		_stuff = null;
		_autoSel = null;
		if (_listener != null)
		{
			IEquipEnhancing pEnhancing = EvdeRoCore.getCore().getEquipEnhancing();
			if (pEnhancing != null)
			{
				pEnhancing.unregisterListener(_listener);
			}
			_listener = null;
		}
	}
	
	public void Show(IEntity e)
	{
		if (e == null)
			return;
		
		Target = e;
		NGUITools.SetActive(gameObject, true);
		
		// Starts from a custom filter and leaves out special, sold and equipped equipment from the
		// material list.
		EquipmentSelector.FilterMode mode = EquipmentSelector.FilterMode.Custom;
		mode |= EquipmentSelector.FilterMode.EquipNonSpecial;
		mode |= EquipmentSelector.FilterMode.NoSold;
		mode |= EquipmentSelector.FilterMode.NoEquipped;
		
		Selector.UIMode = (int)EquipmentSelector.UIType.CanBuild;
		Selector.Show(mode, -1);
	
		Refresh();
		// OK stays disabled until a material is selected.
		btnOK.collider.enabled = false;
	}
	
	public void Hide()
	{
		// Skipped while inactive, so OnClosed does not send its close notice twice.
		if (!gameObject.activeInHierarchy)
			return;
		
		OnClosed(null);
	}
	
	public void EnhanceResponse(int code)
	{
		_waiting = false;
		if (code == 0)
		{
		    Hint.ShowHint("装备强化成功！");
			// Consumed materials are removed from the grid before the selection lists are cleared.
			Selector.Grid.RemoveSelected();
			ClearSelection();
            btnOK.collider.enabled = false;
            btnOK.UpdateColor(false, true);
			SendMessageUpwards("OnBagChanged", null, SendMessageOptions.DontRequireReceiver);
			SendMessageUpwards("OnMoneyChanged", null, SendMessageOptions.DontRequireReceiver);
			Refresh();
		}
		else
		{
			ReportError(code);
		}
	}
	
	private void ClearSelection()
	{
		if (_stuff != null)
			_stuff.Clear();
		if (_autoSel != null)
			_autoSel.Clear();
		Selector.Grid.ClearSelection();
	}
	
	/// <summary>
	/// Checked 0 means deselected: a hand-picked item leaves _stuff, otherwise it must have been
	/// auto-selected and is removed from _autoSel by unique id. Checked 1 adds the item to _stuff
	/// once. Afterwards the preview is redrawn, and OK is enabled only while either list has a
	/// material.
	/// </summary>
	private void OnItemSelectChanged(EquipmentItem item)
	{
		if (item == null || item.Entity == null)
			return;

		IEntity pick = item.Entity;
		bool contained = _stuff.Contains(pick);

		// remove selected.
		if (item.Checked == 0)
		{
			if (contained)
			{
				_stuff.Remove(pick);
			}
			else
			{
				// auto select.
				IUniqueId id = EvdeRoCore.getUniqueId(pick);
				int count = _autoSel != null ? _autoSel.Count : 0;
				for (int i = 0; i < count; i++)
				{
					if (id.equal(_autoSel[i]))
					{
						_autoSel.RemoveAt(i);
						break;
					}
				}
			}
		}
		// add selected
		else if (item.Checked == 1)
		{
			if (!contained)
			{
				_stuff.Add(pick);
			}
		}

		Preview();
		if (_stuff.Count == 0 && (_autoSel == null || _autoSel.Count == 0))
		{
			btnOK.collider.enabled = false;
            btnOK.UpdateColor(false, true);
		}		
		else
		{
			btnOK.collider.enabled = true;
            btnOK.UpdateColor(true, true);
		}
	}
	
	private void OnAutoSelect(GameObject go)
	{
		if (_waiting)
			return;
		
		IEquipEnhancing pEnhancing = EvdeRoCore.getCore().getEquipEnhancing();
		if (pEnhancing == null)
			return;
		
		pEnhancing.setTargetEquip(EvdeRoCore.getUniqueId(Target));
		pEnhancing.autoBatchAddStuffEquips();
		int count = pEnhancing.getStuffEquipCount();
		// Any earlier auto-selection is dropped. When nothing is found, hand-picked materials are
		// kept and only a hint is shown.
		_autoSel = null;
		if (count > 0)
		{
			// Clears hand-picked items and the grid, so the auto-selected ids below become the
			// whole selection.
			ClearSelection();
			_autoSel = new List<IUniqueId>(count);
			for (int i = 0; i < count; i++)
			{
				_autoSel.Add(pEnhancing.getStuffEquip(i));
			}
			btnOK.collider.enabled = true;
            btnOK.UpdateColor(true, true);
			Preview();
		}
		else
		{
			Hint.ShowHint("没有找到可用来强化的材料");
			return;
		}
		
		// The grid is re-marked from both lists; _stuff was just cleared, so in practice only the
		// auto-selected ids are marked.
		List<IUniqueId> ids = new List<IUniqueId>();
		ids.AddRange(_autoSel);
		for (int i = 0; i < _stuff.Count; i++)
		{
			ids.Add(EvdeRoCore.getUniqueId(_stuff[i]));
		}
		Selector.Grid.RefreshSelection(ids);
	}
	
	private void OnOK(GameObject go)
	{
		if (_waiting)
			return;
		
		IEquipEnhancing pEnhancing = EvdeRoCore.getCore().getEquipEnhancing();
		if (pEnhancing == null)
			return;
		
		// Rebuilds the enhancing system's material list from scratch so it matches both panel
		// lists exactly.
		pEnhancing.clearStuffEquip();
		pEnhancing.setTargetEquip(EvdeRoCore.getUniqueId(Target));
		for (int i = 0; i < _stuff.Count; i++)
		{
			pEnhancing.addStuffEquip(EvdeRoCore.getUniqueId(_stuff[i]));
		}
		for (int i = 0; _autoSel != null && i < _autoSel.Count; i++)
		{
			pEnhancing.addStuffEquip(_autoSel[i]);
		}
		
		int code = pEnhancing.enhance();
		if (code == 0)
		{
			if (_listener == null)
			{
				_listener = new EnhancementListener(this);
			}
			pEnhancing.registerListener(_listener);
			// Set only once the request is accepted, which blocks auto-select and OK until
			// EnhanceResponse clears it.
			_waiting = true;
		}
		else
		{
			ReportError(code);
		}
	}
	
	/// <summary>
	/// Resets the panel's state, hides the selector and tells ancestors the screen closed.
	/// </summary>
	private void OnClosed(GameObject go)
	{
		Target = null;
		_waiting = false;
		if (_stuff != null)
			_stuff.Clear();
		_autoSel = null;
		Selector.Hide();
		NGUITools.SetActive(gameObject, false);
		
		SendMessageUpwards("OnEnhanceClosed", null, SendMessageOptions.DontRequireReceiver);
	}
	
	private void Refresh()
	{
		Icon.Entity = Target;
		if (Target != null)
		{
			ICtrler pCtrler = Target.findCtrler("EquipBaseInfo");
			if (pCtrler != null)
			{
				string nameWithLv = string.Empty;
                ushort quality = pCtrler.getProperty().getUShort("Quality");				
                string[] colors = new string[] {"[ffffff]",
                    							"[66cc33]",
                    							"[336699]",
                    							"[6633cc]",
                    							"[cc9933]"};
				nameWithLv = colors[quality] + pCtrler.getProperty().getString("EquipName") + "[-]";
				
				// A non-negative position means the equipment is worn; the fight cards are
				// searched for the one at the same position to show the wearer's card name.
				short pos = pCtrler.getProperty().getShort("ArmyPos");
				if (pos >= 0)
				{
					CCtrlerFightCardBag pBag = EvdeRoCore.getMyFightCardBag();
					int fightCount = pBag.getFightCount();
					for (int i = 0; i < fightCount; i++)
					{
						IEntity pFightEntity = pBag.getFightEntity(i);
						if (pFightEntity == null)
							continue;
						
						ICtrler pInspectCtrler = pFightEntity.findCtrler("EquipBaseInfo");
	                    if (pInspectCtrler != null)
	                    {					   
							if (pInspectCtrler.getProperty().getShort("ArmyPos") == pos)
							{
								nameWithLv += "\n" + "已装备(" + pInspectCtrler.getProperty().getString("CardName") + ")";
								break;
							}
						}
					}
				}
				else
				{
					nameWithLv += "\n" + "尚未装备";
				}

				lbName.text = nameWithLv;

				_baseLv = pCtrler.getProperty().getUShort("Level");
				// Level 0 is shown and computed as level 1.
				if (_baseLv == 0)
					_baseLv = 1;
				_maxLv = pCtrler.getProperty().getUShort("MaxLevel");
				lbLv.text = "等级：" + _baseLv.ToString() + "/" +  _maxLv.ToString();
				IEquipLevelTable pLevelTable = EvdeRoCore.getCore().getEquipLevelTable();
				if (pLevelTable != null)
				{
					uint exp = pCtrler.getProperty().getUInt("Exp");
					// Table values are treated as cumulative experience up to each level, and the
					// bar shows progress within the current level. Example: level 3, table(2)=100,
					// table(3)=250, Exp=175 gives (175-100)/150 = 0.5, a bar 90 wide out of 180.
					uint baseExp = _baseLv > 1 ? pLevelTable.getExpByLevel((ushort)(_baseLv - 1)) : 0;
					uint totalExp = pLevelTable.getExpByLevel(_baseLv);
					float per = 0f;
					if (_baseLv == _maxLv)
					{
						per = 1f;
					}
					else
					{
						per = (float)(exp - baseExp) / (float)(totalExp - baseExp);
						// The minimum of 0.01 keeps a sliver of the bar visible at the start of a
						// level.
						per = Mathf.Clamp(per, 0.01f, 1f);
					}
					spriteLv.transform.localScale = new Vector3(per * 180f, 18f, 1f);
				}
			}
			CCtrlerEquipBaseInfo pInfoCtrler = EvdeRoCore.getMyEquipBaseInfoCtrler(Target);
			if (pInfoCtrler != null)
			{
				string prop = string.Empty;
				string[] props = new string[] {"无", "暴击", "闪避", "幸运", "攻击", "生命", "抗性"};
				_basePropertyType = (int)pInfoCtrler.getBaseAbility().Type;
				_baseProperty = pInfoCtrler.getBaseAbility().Value;
				// Types 4 and 5 are shown as whole numbers; other types are fractions shown as
				// percentages, e.g. 0.125 becomes "12.5%". The coin cost reads 0 until a preview
				// has run.
				if (_basePropertyType == 4 /*攻击*/ || _basePropertyType == 5 /*生命*/)
				{
					prop = props[_basePropertyType] + "：" + ((int)_baseProperty).ToString();
				} else {
					prop = props[_basePropertyType] + "：" + (_baseProperty * 100f).ToString("F1") + "%";
				}
				
				lbProps.text = prop + "\n\n消耗金币：" + 0; 
			}
		}
	}
	
	/// <summary>
	/// Sends the current target and materials to the enhancing system and shows its predicted
	/// level, experience bar, old and new property values and coin cost.
	/// </summary>
	private void Preview()
	{
		IEquipEnhancing pEnhancing = EvdeRoCore.getCore().getEquipEnhancing();
		if (pEnhancing == null)
			return;
		
		pEnhancing.clearStuffEquip();
		pEnhancing.setTargetEquip(EvdeRoCore.getUniqueId(Target));
		for (int i = 0; i < _stuff.Count; i++)
		{
			pEnhancing.addStuffEquip(EvdeRoCore.getUniqueId(_stuff[i]));
		}
		for (int i = 0; _autoSel != null && i < _autoSel.Count; i++)
		{
			pEnhancing.addStuffEquip(_autoSel[i]);
		}
		
		EquipEnhancingPreviewInfo inf = new EquipEnhancingPreviewInfo();
		int code = pEnhancing.preview(inf);
		// Codes 5 and 6 still come with a usable preview, so they are drawn like success. Code 4
		// falls back to the target's own values, and any other code leaves the display unchanged.
		if (code == 0 || code == 5 || code == 6)
		{
			IEquipLevelTable pLevelTable = EvdeRoCore.getCore().getEquipLevelTable();
			if (pLevelTable != null)
			{
				uint currentLv = inf.EnhancedLevel;
				uint baseExp = currentLv > 1 ? pLevelTable.getExpByLevel((ushort)(currentLv - 1)) : 0;
				uint totalExp = pLevelTable.getExpByLevel((ushort)currentLv);
				float per = 0f;
				if (currentLv == _maxLv)
				{
					per = 1f;
				}
				else
				{
					per = (float)(inf.EnhancedExp - baseExp) / (float)(totalExp - baseExp);
					per = Mathf.Clamp(per, 0.01f, 1f);
				}
				spriteLv.transform.localScale = new Vector3(per * 180f, 18f, 1f);
                lbLv.text = "等级：" + currentLv.ToString() + "/" +  _maxLv.ToString();
			}
			
			string[] props = new string[] {"无", "暴击", "闪避", "幸运", "攻击", "生命", "抗性"};
			string prop = props[_basePropertyType] + "：";
			float newProp = 0f;
			if (_basePropertyType == 4 /*攻击*/ || _basePropertyType == 5 /*生命*/)
			{
				newProp = inf.EnhancedBaseAbilityValue;
				// Shown as "old - new", with the new value in a green color tag.
				prop += _baseProperty.ToString("F0") + "[00ff00] - " + ((int)newProp).ToString() + "[-]";
			} else {	
				newProp = inf.EnhancedBaseAbilityValue * 100f;
				prop += (_baseProperty * 100f).ToString("F1") + "%" + "[00ff00] - " +  newProp.ToString("F1") + "%" + "[-]"; 
			}
			
			lbProps.text = prop + "\n\n消耗金币：" + inf.ConsumedCoin;
		}
		else if (code == 4)
		{
            Refresh();
		}
		pEnhancing = null;
		inf = null;
	}
	
	/// <summary>
	/// Codes 3 through 8 each show their own hint; any other code shows the default text.
	/// </summary>
	private static void ReportError(int code)
	{
		string err = "未知错误";
		if (code == 3)
		{
			err = "目标装备不存在";
		}
		else if (code == 4)
		{
			err = "材料装备不存在";
		}
		else if (code == 5)
		{
			err = "目标已满级";
		}
		else if (code == 6)
		{
			err = "金币不足";
		}
		else if (code == 7)
		{
			err = "操作忙";
		}
		else if (code == 8)
		{
			err = "不能把目标装备作为材料装备";
		}
		Hint.ShowHint(err);		
	}
	
	/// <summary>
	/// Adapter that forwards the enhancing system's completion callback to the panel that created
	/// it.
	/// </summary>
	private class EnhancementListener : IEquipEnhancingListener
	{
		private EnhancetmenPanel _pnl;
		
		public EnhancementListener(EnhancetmenPanel pnl)
		{
			_pnl = pnl;
		}
		
		public override void onEnhanceCompleted(IEquipEnhancing pEquipEnhancing, int ErrorCode)
		{
			_pnl.EnhanceResponse(ErrorCode);
		}
	}
}
