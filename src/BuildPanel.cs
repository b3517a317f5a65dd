/*
 * Drives the equipment build panel. Show picks a buildable target by item name, rebuilds the
 * building system's candidates through reset then updateTargets, and fills the six piece slots,
 * the universal-part toggle and the OK button from the result. Refresh(true), OnUseUniversal and a
 * successful build all repeat that rebuild using the stored target name and toggle state. OnBuild
 * submits the request, and the nested listener reports the outcome back through
 * BuildPanel.BuildResponse. _waiting blocks a second submit while a request is in flight.
 */
using UnityEngine;
using EvdeRo;

public class BuildPanel : MonoBehaviour
{
	public EquipmentSelector Selector;
	public EquipmentIcon TargetIcon;
	public EquipmentIcon[] SubIcons;
	public UILabel[] lbMissed;
	public UILabel lbName;
	public UILabel lbProp;
	public UILabel lbUniversal;
	public UISprite Checker;
	public UIButton btnOK;
	public FriendEquipSelector FriendSelector;
	public EquipmentRent Rent;
	
	[HideInInspector]
	public IEquipBuildingTarget Target;

	/// <summary>
	/// Name of the target currently shown; Show returns early when asked for the same name again,
	/// and Refresh(true) looks the target up by it.
	/// </summary>
	private string _targetName;
	private EquipBuildListener _listener;
	private bool _waiting;
	private EquipmentItem _currentItem;

	/// <summary>
	/// Setting true forces the checker sprite to "check" first so it becomes visible. While the
	/// sprite is "Ban" (set by EnableUniversal(false)), a false value leaves the checker visible
	/// showing the ban mark.
	/// </summary>
	public bool UseUniversal
	{
		get { return _useUniversal; }
		set 
		{ 
			_useUniversal = value;
		    if (_useUniversal)
            {
                Checker.spriteName = "check";
            }
			if (Checker.spriteName != "Ban")
				NGUITools.SetActiveSelf(Checker.gameObject, _useUniversal);
		}
	}
	private bool _useUniversal;

	void Awake()
	{
		Target = null;
		_targetName = null;
		UseUniversal = false;
	}
	
	void OnDestroy()
	{
		Rent = null;
		FriendSelector = null;
		Target = null;
		_targetName = null;
		_currentItem = null;
		
		// Unregisters the build listener so the building system no longer calls into this
		// destroyed panel.
		IEquipBuilding pBuilding = EvdeRoCore.getCore().getEquipBuilding();
		if (pBuilding != null)
		{
			if (_listener != null)
			{
				pBuilding.unregisterListener(_listener);
			}
			_listener = null;
		}
	}

	public void Show(EquipmentItem item)
	{
		// Stored before the null check, so a null item also clears the item later refreshed by
		// Refresh and OnUseUniversal.
		_currentItem = item;
		if (item == null)
			return;

		string name = item.EquipmentName;
		if (string.IsNullOrEmpty(name))
			return;

		NGUITools.SetActive(gameObject, true);
		if (name == _targetName)
			return;
		
		// OK stays disabled if no build target is found below, and is only re-enabled when every
		// piece is present.
		btnOK.collider.enabled = false;		
		IEquipBuildingTarget target = EquipmentBag.GetInstance().FindEquipBuildEntity(name);
		if (target == null)
			return;

		Target = target;
		_targetName = name;
		ushort quality = 0;
		if (Target != null)
		{
			string _nameWithColor = string.Empty;
			IElementDefine pDefine = EvdeRoCore.getElementSystem().getDefineLibrary().getElementDefine(name);
			if (pDefine != null)
			{
				IStrKeyValueContainer equip_cfg = pDefine.getPropertyDefaultValues().getStrContainer("Equip");				
				IStrKeyValueContainer info = equip_cfg.getStrContainer("EquipBaseInfo");
				if(info != null)
				{
					string[] colors = new string[] {"[ffffff]",
											        "[66cc33]",
											        "[336699]",
											        "[6633cc]",
											        "[cc9933]"};
					// Quality selects the name's color tag and, further down, which universal-part
					// count is shown.
					quality = info.getUShort("Quality");
					_nameWithColor = "\n" + colors[quality] + info.getString("EquipName") + "[-]";
					lbName.text = _nameWithColor;
					lbProp.text = string.Empty;
				}
			}
			if (Target.isPieceCompleted())
			{
				btnOK.collider.enabled = true;
			}
		}
		TargetIcon.EntityName = name;
		// Every newly shown target starts with universal parts off, and the candidates are rebuilt
		// with that value.
		UseUniversal = false;

		IEquipBuilding pBuilding = EvdeRoCore.getCore().getEquipBuilding();
		if (pBuilding != null)
		{
			pBuilding.reset();
			pBuilding.updateTargets(UseUniversal);
			int count = EquipmentBag.GetInstance().GetUniversalCount(quality);
			// With no universal parts of this quality the toggle is disabled and shows the ban
			// sprite.
			EnableUniversal(count > 0);
			lbUniversal.text = "使用万能配件（" + count + "个）";
			RefreshSubItems();
		}
	}
	
	/// <summary>
	/// With reload false this only makes the panel visible again and keeps the current display.
	/// </summary>
	public void Refresh(bool reload)
	{
		NGUITools.SetActive(gameObject, true);
		if (!reload)
		{
			return;
		}
		
		btnOK.collider.enabled = false;
		IEquipBuilding pBuilding = EvdeRoCore.getCore().getEquipBuilding();
		if (pBuilding != null)
		{
            pBuilding.reset();
			pBuilding.updateTargets(UseUniversal);
		}
		if (_currentItem != null)
		{
			_currentItem.Refresh();
		}
		
		// The target is looked up again by the stored name because the building system's
		// candidates were just rebuilt.
		IEquipBuildingTarget target = EquipmentBag.GetInstance().FindEquipBuildEntity(_targetName);
		if (target == null)
			return;
		
		Target = target;
		RefreshSubItems();
		if (Target != null)
		{
			ushort quality = 0;
			string name = Target.getEquipEntity().getDefine().getName();
			IElementDefine pDefine = EvdeRoCore.getElementSystem().getDefineLibrary().getElementDefine(name);
			if (pDefine != null)
			{
				IStrKeyValueContainer equip_cfg = pDefine.getPropertyDefaultValues().getStrContainer("Equip");				
				IStrKeyValueContainer info = equip_cfg.getStrContainer("EquipBaseInfo");
				quality = info.getUShort("Quality");
			}
			int count = EquipmentBag.GetInstance().GetUniversalCount(quality);
			EnableUniversal(count > 0);
			lbUniversal.text = "使用万能配件（" + count + "个）";
			if (Target.isPieceCompleted())
			{
				btnOK.collider.enabled = true;
				btnOK.UpdateColor(true, true);
			}
		}
	}
	
	public void Hide()
	{
		FriendSelector.Hide();
		Rent.Hide();
		NGUITools.SetActive(gameObject, false);
	}
	
	/// <summary>
	/// Called from the listener when the build finishes. Code 0 notifies ancestors that the bag and
	/// money changed and redraws; any other code shows an error hint.
	/// </summary>
	public void BuildResponse(int err)
	{
		_waiting = false;
		if (err == 0)
		{
		    Hint.ShowHint("装备打造成功！");
			SendMessageUpwards("OnBagChanged", null, SendMessageOptions.DontRequireReceiver);
			SendMessageUpwards("OnMoneyChanged", null, SendMessageOptions.DontRequireReceiver);
			Refresh(true);
		}
		else
		{
			ReportError(err);
		}
	}
	
	/// <summary>
	/// Always walks six slots: slots past the piece count are hidden, and a piece with no equipment
	/// entity shows its required name together with its missing label.
	/// </summary>
	private void RefreshSubItems()
	{
		if (Target == null)
			return;
		
		EquipBuildingPiece pPiece = null;
		int piece_count = Target.getPieceCount();
		for (int i = 0; i < 6; i++)
		{
			if (i >= piece_count)
			{
				SubIcons[i].Entity = null;
				NGUITools.SetActive(SubIcons[i].gameObject, false);
				NGUITools.SetActive(lbMissed[i].gameObject, false);
			}
			else
			{
				NGUITools.SetActive(SubIcons[i].gameObject, true);
				pPiece = Target.getPiece(i);
				if (pPiece.pEquipEntity == null)
				{
					SubIcons[i].Entity = null;
					SubIcons[i].EntityName = pPiece.EquipName;
					NGUITools.SetActive(lbMissed[i].gameObject, true);
				}
				else
				{
					SubIcons[i].Entity = pPiece.pEquipEntity;
					NGUITools.SetActive(lbMissed[i].gameObject, false);
				}
			}
		}
	}
	
	/// <summary>
	/// Enables or disables the toggle's collider. Re-enabling resets the sprite to "check" and
	/// reapplies the stored value so the checker's visibility matches it.
	/// </summary>
	private void EnableUniversal(bool flag)
	{		
		lbUniversal.transform.parent.collider.enabled = flag;
        if (!flag)
        {
            NGUITools.SetActiveSelf(Checker.gameObject, true);
            Checker.spriteName = "Ban";
        }
        else
        {
            Checker.spriteName = "check";
            UseUniversal = _useUniversal;
        }        
	}
	
	/// <summary>
	/// Only one rented piece is allowed per build, so any rented piece blocks opening the rent or
	/// friend selectors. Clicking a slot that holds a universal part is ignored; otherwise both
	/// selectors open for that piece name and this panel and the selector hide.
	/// </summary>
	private void OnItemClicked(GameObject go)
	{
		if (Target == null)
			return;
		
		bool rent = false;
		EquipBuildingPiece pPiece = null;
		int piece_count = Target.getPieceCount();
		for (int i = 0; i < 6; i++)
		{
			if (i >= piece_count)
			{
				NGUITools.SetActive(SubIcons[i].gameObject, false);
				NGUITools.SetActive(lbMissed[i].gameObject, false);
			}
			else
			{
				NGUITools.SetActive(SubIcons[i].gameObject, true);
				pPiece = Target.getPiece(i);
				if (pPiece.IsRent)
				{
					rent = true;
					break;
				}
			}
		}
		if (rent)
		{
			Hint.ShowHint("每次打造时最多只能租用一个装备");
			return;
		}
		
		IEntity pEntity = null;
		for (int i = 0; i < 6; i++)
		{
			if (go == SubIcons[i].gameObject)
			{
				if (SubIcons[i].Entity != null)
				{
					ICtrler pCtrler = SubIcons[i].Entity.findCtrler("EquipBaseInfo");
					if (pCtrler != null && pCtrler.getProperty().getBool("IsUniversal"))
					{
						return;
					}
				}
				else
				{
					
				}
				// Second argument is true when the slot has no equipment in it yet.
				Rent.Show(SubIcons[i].EntityName, SubIcons[i].Entity == null);
				FriendSelector.Show(SubIcons[i].EntityName);
				NGUITools.SetActive(Selector.gameObject, false);
				NGUITools.SetActive(gameObject, false);
				break;
			}
		}
	}
	
	private void OnUseUniversal(GameObject go)
	{
		// Flipping the toggle rebuilds the candidates, so pieces can switch between universal
		// parts and real equipment, and OK follows whether the pieces are now complete.
		UseUniversal = !_useUniversal;
		IEquipBuilding pBuilding = EvdeRoCore.getCore().getEquipBuilding();
		if (pBuilding == null)
			return;
		
		pBuilding.reset();
		pBuilding.updateTargets(UseUniversal);
		RefreshSubItems();
		if (_currentItem != null)
		{
			_currentItem.Refresh();
		}
		
		if (Target != null && Target.isPieceCompleted())
		{
			btnOK.collider.enabled = true;
			btnOK.UpdateColor(true, true);
		}
		else
		{
			btnOK.collider.enabled = false;
			btnOK.UpdateColor(false, true);
		}
	}
	
	private void OnBuild(GameObject go)
	{
		if (_waiting)
		{
			return;
		}
		// Set before the request so repeated clicks are ignored until BuildResponse or an
		// immediate error clears the flag.
		_waiting = true;		
		
		IEquipBuilding pBuilding = EvdeRoCore.getCore().getEquipBuilding();
		if (pBuilding == null)
		{
			return;
		}
		IEntity pEntity = Target.getEquipEntity();
		if (pEntity == null)
		{
			return;
		}
		// A zero result means the request was accepted; the final outcome arrives later through
		// the listener.
		int err = pBuilding.build(pEntity.getDefine().getName());
		if (err == 0)
		{
			if (_listener == null)
			{
				_listener = new EquipBuildListener(this);
			}
			pBuilding.registerListener(_listener);
		}
		else
		{
			_waiting = false;
			ReportError(err);
		}
	}
	
	/// <summary>
	/// Codes 9, 10 and 11 each show their own hint; any other code shows the default text.
	/// </summary>
	private static void ReportError(int code)
	{
		string err = "未知错误";
		
		if (code == 9)
		{
			err = "不能使用租用装备";
		}
		else if (code == 10)
		{
			err = "碎片不完整";
		} 
		else if (code == 11)
		{
			
			err = "玩家等级不足";
		}
		Hint.ShowHint(err);	
	}
	
	/// <summary>
	/// Adapter that forwards the building system's completion callback to the panel that created
	/// it.
	/// </summary>
	private class EquipBuildListener : IEquipBuildingListener
	{
		private BuildPanel _bp;
		
		public EquipBuildListener(BuildPanel bp)
		{
			_bp = bp;
		}
		
		public override void onBuildCompleted(IEquipBuilding pEquipBuilding, int ErrorCode)
		{
			_bp.BuildResponse(ErrorCode);
		}
	}
}
