/*
 * Shows one list row for an equipment item, with a layout chosen by an integer mode. Modes 0 to 4
 * are handled: modes 1 and 4 show a checkbox, modes 2 and 3 show a function button, and mode 3
 * shows buildable counts instead of properties. InitializeData is the entry point: it stores the
 * entity and mode, then sets EquipmentName, which creates the icon child once, fills the name and
 * level labels and calls Refresh. It then formats the property text, and SwitchMode finally
 * toggles the widgets. Clicks reach ancestors through SendMessageUpwards as OnItemClicked and
 * OnSelectItemChanged.
 */
using UnityEngine;
using EvdeRo;

public class EquipmentItem : MonoBehaviour
{
	public GameObject PrefabEquipIcon;
	public UILabel lbName;
	public UILabel lbLvl;
	public UILabel lbDesc;

	public UILabel lbProps;

	public UISprite Checker;
	public UISprite CheckerBox;

	public UIButton FuncButton;

	/// <summary>
	/// SwitchMode handles only values 0 to 4; any other value is stored but leaves the widgets as
	/// they were.
	/// </summary>
	int _mode;
	EquipmentIcon _icon;
	IEntity _entity;
	string _equipmentName;
	/// <summary>
	/// -1 means banned, 0 unchecked, and any other value checked; see Checked.
	/// </summary>
	int _checked;

	// Entity
	public IEntity Entity
	{
		get
		{
			return _entity;
		}
	}

	// EquipmentName
	public string EquipmentName
	{
		get
		{
			return _equipmentName;
		}

		set
		{
			_equipmentName = value;
			// An empty name is stored but leaves the icon and labels showing their previous
			// contents, and Refresh is skipped.
			if (string.IsNullOrEmpty(_equipmentName)) return;

			// The icon is created from the prefab on the first non-empty name and reused
			// afterwards.
			if (_icon == null && PrefabEquipIcon != null)
			{
				GameObject iconObj = NGUITools.AddChild(gameObject, PrefabEquipIcon);
				// Placed at a fixed local offset of -209 on x.
				iconObj.transform.localPosition = new Vector3(-209, 0, 0);
				_icon = iconObj.GetComponent<EquipmentIcon>();
			}

			if (_icon != null)
			{
				// Going through EntityName clears any entity on the icon, so the icon shows
				// definition defaults, not the live entity's values.
				_icon.EntityName = _equipmentName;
			}

			IElementDefine define = EvdeRoCore.getElementSystem().getDefineLibrary().getElementDefine(_equipmentName);
			if (define != null)
			{
				string[] clrs = new string[] { "[ffffff]", "[66cc33]", "[006eff]", "[6633cc]", "[cc9933]" };
				ushort quality = 0;

				// 通用
				IStrKeyValueContainer equip = define.getPropertyDefaultValues().getStrContainer("Equip");
				IStrKeyValueContainer kv = equip.getStrContainer("EquipBaseInfo");
				quality = kv.getUShort("Quality");
				// Quality indexes the same five color tags used by EquipmentIcon.UpdateName.
				lbName.text = clrs[quality] + kv.getString("EquipName") + "[-]";

				// The level shown always starts at 1 over the definition's MaxLevel, e.g. 1/10 for
				// MaxLevel 10, not the entity's current level.
				string lvl = "等级：1/" + kv.getUShort("MaxLevel");
				// InitializeData sets _mode before the name, so this reads the mode of the
				// current call.
				if (_mode == 4)
				{
					lvl = lvl + " 经验+" + kv.getUInt("EnhanceExp");
				}
				lbLvl.text = lvl;
			}

			// Refresh only does work in mode 3.
			Refresh();
		}
	}

	public void InitializeData(IEntity ee, int mode, int slot = -1)
	{
		if (ee != null)
		{
			// An uninitialized entity returns before anything is set, so the row keeps its
			// previous entity, labels and mode, and SwitchMode is not called.
			if (!ee.hasInited())
			{
				return;
			}

			_entity = ee;
			_mode = mode;
			EquipmentName = ee.getDefine().getName();
		}
		else
		{
			_entity = null;
			// A null name returns early in the setter, so the labels and icon keep their old text;
			// FormatProperties then yields an empty string.
			EquipmentName = null;
		}
		// FormatProperties also reads _mode, which is already set above whenever there is an entity.
		lbProps.text = FormatProperties();

		// Widgets are switched after the labels are filled; in mode 3 this calls Refresh a second
		// time.
		SwitchMode(mode, slot);
	}


	/// <summary>
	/// Builds a sort key from the quality digits, the level digits, a dot and the definition name,
	/// e.g. quality 3, level 12 and name X give "312.X". A live entity supplies the values from its
	/// controller, otherwise the definition defaults are used, and null is returned when neither
	/// source is available.
	/// </summary>
	public string FormatSortName()
	{
		string sortName;
		if (_entity != null)
		{
			ICtrler iCtr = _entity.findCtrler("EquipBaseInfo");
			if (iCtr == null)
				return null;

			ushort q = iCtr.getProperty().getUShort("Quality");
			ushort l = iCtr.getProperty().getUShort("Level");
			sortName = q.ToString() + l.ToString() + "." + _entity.getDefine().getName();
		}
		else if (!string.IsNullOrEmpty(_equipmentName))
		{
			IElementDefine define = EvdeRoCore.getElementSystem().getDefineLibrary().getElementDefine(_equipmentName);
			if (define == null) return null;
			IStrKeyValueContainer equip = define.getPropertyDefaultValues().getStrContainer("Equip");
			IStrKeyValueContainer kv = equip.getStrContainer("EquipBaseInfo");
			ushort q = kv.getUShort("Quality");
			ushort l = kv.getUShort("Level");

			sortName = q.ToString() + l.ToString() + "." + _equipmentName;
		}
		else
		{
			return null;
		}

		return sortName;
	}

	/// <summary>
	/// Only mode 3 has work: it counts the build target's pieces that have no equipment entity yet
	/// and shows the buildable count together with that missing count. For 5 pieces of which 2 lack
	/// an entity, missed_piece is 2; with no build target for the name, the description stays
	/// empty.
	/// </summary>
	public void Refresh()
	{
		if (_mode == 3)
		{
			int total_piece = 0;
			int missed_piece = 0;

			lbDesc.text = string.Empty;

			IEquipBuildingTarget target = EquipmentBag.GetInstance().FindEquipBuildEntity(EquipmentName);
			if (target != null)
			{
				total_piece = target.getPieceCount();
				for (int j = 0; j < total_piece; j++)
				{
					EquipBuildingPiece piece = target.getPiece(j);
					if (piece != null && piece.pEquipEntity == null)
					{
						missed_piece++;
					}
				}

				// total_piece is reused here for the buildable count, replacing the piece count
				// the loop used.
				total_piece = target.getBuildableCount();

				lbDesc.text = "[20ff00]可打造数量：" + total_piece + " 缺" + missed_piece + "个[-]";
			}
		}
	}

	/// <summary>
	/// Shows which fight card wears this equipment by comparing its ArmyPos with each fight card's
	/// ArmyPos, and only the first match is used. A negative ArmyPos, a missing entity or a missing
	/// controller leaves the description empty.
	/// </summary>
	void EquipOnCard()
	{
		lbDesc.text = string.Empty;

		if (_entity == null) return;

		ICtrler ic = _entity.findCtrler("EquipBaseInfo");
		if (ic == null) return;

		short slot = ic.getProperty().getShort("ArmyPos");
		if (slot >= 0)
		{
			CCtrlerFightCardBag bag = EvdeRoCore.getMyFightCardBag();
			int num = bag.getFightCount();
			for (int i = 0; i < num; i++)
			{
				IEntity iEntity = bag.getFightEntity(i);
				if (iEntity == null) continue;

				ICtrler ic2 = iEntity.findCtrler("CardBaseInfo");
				if (ic2 != null)
				{
					short posID = ic2.getProperty().getShort("ArmyPos");
					if (posID == slot)
					{
						lbDesc.text = "[20ff00]已装备于" + ic2.getProperty().getString("CardName") + "[-]";
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns the base ability line, then one line per random ability, all wrapped in a single
	/// [04ffd2]...[-] color block; e.g. two random abilities give base\n[04ffd2]r0\nr1\n[-]. The
	/// result is empty when there is no entity, in mode 3, or without an equip controller.
	/// </summary>
	string FormatProperties()
	{
		string outString = string.Empty;
		if (_entity == null) return outString;

		if (_mode == 3) return outString;

		CCtrlerEquipBaseInfo ciCtrl = EvdeRoCore.getMyEquipBaseInfoCtrler(_entity);
		if (ciCtrl == null) return outString;

		EquipAbility baseEA = ciCtrl.getBaseAbility();
		outString = CardInfoHelper.FormatEquipProps(baseEA) + "\n";

		int randNum = ciCtrl.getRandAbilityCount();
		for (int i = 0; i < randNum; i++)
		{
			// Tags are added on the first and last iterations only, so zero random abilities add
			// no markup.
			if (i == 0) outString = outString + "[04ffd2]";

			baseEA = ciCtrl.getRandAbility(i);
			outString = outString + CardInfoHelper.FormatEquipProps(baseEA) + "\n";

			if (i == randNum - 1) outString = outString + "[-]";
		}

		return outString;
	}

	void SwitchMode(int mode, int slot)
	{
		_mode = mode;
		if (_mode == 0)
		{
			if (Checker != null)
			{
				NGUITools.SetActiveSelf(Checker.gameObject, false);
			}
			if (CheckerBox != null)
			{
				NGUITools.SetActiveSelf(CheckerBox.gameObject, false);
			}
			if (FuncButton != null)
			{
				NGUITools.SetActive(FuncButton.gameObject, false);
			}

			lbDesc.text = string.Empty;
		}
		else if (_mode == 1 || _mode == 4)
		{
			if (Checker != null)
			{
				NGUITools.SetActiveSelf(Checker.gameObject, true);
			}
			if (CheckerBox != null)
			{
				NGUITools.SetActiveSelf(CheckerBox.gameObject, true);
			}
			if (FuncButton != null)
			{
				NGUITools.SetActive(FuncButton.gameObject, false);
			}

			EquipOnCard();

			// Only mode 1 with a slot pre-checks the row, and only when the equipment already sits
			// in that fight slot; mode 4 and slot -1 start unchecked.
			if (_mode == 1 && slot >= 0)
			{
				Checked = (FightSlot == slot) ? 1 : 0;
			}
			else
			{
				Checked = 0;
			}
		}
		else if (_mode == 2 || _mode == 3)
		{
			if (Checker != null)
			{
				NGUITools.SetActiveSelf(Checker.gameObject, false);
			}
			if (CheckerBox != null)
			{
				NGUITools.SetActiveSelf(CheckerBox.gameObject, false);
			}
			if (FuncButton != null)
			{
				NGUITools.SetActive(FuncButton.gameObject, true);
				UILabel lbl = FuncButton.GetComponentInChildren<UILabel>();
				if (lbl != null)
				{
					lbl.text = _mode == 2 ? "强化" : "打造";
				}
			}

			if (_mode == 3)
			{
				Refresh();
			}
			else
			{
				EquipOnCard();
			}
		}
	}

	void OnButtonClick(GameObject go)
	{
		SendMessageUpwards("OnItemClicked", this, SendMessageOptions.DontRequireReceiver);
	}

	void OnCheckClick(GameObject go)
	{
		// Any nonzero value, including -1, becomes 0.
		Checked = (Checked == 0) ? 1 : 0;
		SendMessageUpwards("OnSelectItemChanged", this, SendMessageOptions.DontRequireReceiver);
	}

	public int Checked
	{
		get
		{
			return _checked;
		}

		set
		{
			// -1 shows the Ban sprite and disables the CheckerBox collider so clicks on it stop; 0
			// hides the checker; any other value shows the check sprite.
			_checked = value;
			if (Checker != null)
			{
				if (_checked == -1)
				{
					NGUITools.SetActiveSelf(Checker.gameObject, true);
					Checker.spriteName = "Ban";
				}
				else if (_checked == 0)
				{
					Checker.spriteName = string.Empty;
					NGUITools.SetActiveSelf(Checker.gameObject, false);
				}
				else
				{
					NGUITools.SetActiveSelf(Checker.gameObject, true);
					Checker.spriteName = "check";
				}
			}

			if (CheckerBox != null && CheckerBox.collider != null)
			{
				CheckerBox.collider.enabled = (_checked == -1) ? false : true;
			}
		}
	}

	public short FightSlot
	{
		get
		{
			if (_entity == null) return -1;
			ICtrler ic = _entity.findCtrler("EquipBaseInfo");
			return ic.getProperty().getShort("ArmyPos");
		}

		set
		{
			if (_entity == null) return;
			// Any negative value is stored as -1, which EquipOnCard treats as not worn.
			if (value < 0) value = -1;
			ICtrler ic = _entity.findCtrler("EquipBaseInfo");
			ic.getProperty().setShort("ArmyPos", value);
		}
	}

	public EquipType Type
	{
		get
		{
			string equipName = EquipmentName;
			if (string.IsNullOrEmpty(equipName)) return EquipType.etUndefined;

			IElementDefine define = EvdeRoCore.getElementSystem().getDefineLibrary().getElementDefine(equipName);
			if (define == null) return EquipType.etUndefined;

			IStrKeyValueContainer equip = define.getPropertyDefaultValues().getStrContainer("Equip");
			IStrKeyValueContainer kv = equip.getStrContainer("EquipBaseInfo");
			// The stored ushort is cast directly to EquipType, and it comes from the definition
			// defaults, not the live entity.
			return (EquipType)kv.getUShort("Type");
		}
	}
}
