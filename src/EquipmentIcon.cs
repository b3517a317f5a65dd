/*
 * Draws one equipment slot: a background sprite tinted by quality, the equipment sprite, an
 * optional piece overlay and an optional colored name label. It can be driven by a definition name
 * through EntityName, which reads quality and the piece flag from the definition's default
 * properties under Equip/EquipBaseInfo. It can also be driven by a live entity through Entity,
 * which reads the same values from the entity's EquipBaseInfo controller. Both setters update
 * _name, the IsPiece visuals and the label, so whichever ran last decides what is shown; setting
 * EntityName also drops any bound entity.
 */
using UnityEngine;
using EvdeRo;

public class EquipmentIcon : MonoBehaviour
{
	public UISprite Background;
	public UISprite Icon;
	public UISprite Piece;

	public UILabel lbName;

	string _name;
	IEntity _entity;
	bool _isPiece;

	/// <summary>
	/// Indexed by quality 0 to 4, and an empty slot uses the first entry just like quality 0.
	/// UpdateName uses the same order for its color tags.
	/// </summary>
	static string[] bgNames = new string[] { "bg24", "bgGreen", "bgBlue", "bgPurple", "bgGold" };

	// Entity Name
	public string EntityName
	{
		get
		{
			// While an entity is bound, its definition name takes precedence over _name.
			if (_entity != null)
				return _entity.getDefine().getName();

			return _name;
		}

		set
		{
			_name = value;

			NGUITools.SetActiveSelf(Icon.gameObject, true);
			CardInfoHelper.setupEquipmentSprite(_name, Icon);

			UpdateName();

			// These defaults of quality 0 and not-a-piece stay in effect when the name is empty or
			// has no definition.
			ushort quality = 0;
			bool IsPiece = false;
			if (!string.IsNullOrEmpty(_name))
			{
				IElementDefine define = EvdeRoCore.getElementSystem().getDefineLibrary().getElementDefine(_name);
				if (define != null)
				{
					IStrKeyValueContainer root = define.getPropertyDefaultValues().getStrContainer("Equip");
					IStrKeyValueContainer baseInfo = root.getStrContainer("EquipBaseInfo");
					IsPiece = baseInfo.getBool("IsPiece");
					quality = baseInfo.getUShort("Quality");
				}
			}
			
			
			// Assigning through the property lets the background and piece overlay follow the
			// flag; for a piece the background is hidden even though its sprite is still set on
			// the next line.
			this.IsPiece = IsPiece;
			Background.spriteName = bgNames[quality];
			// Cleared last, so the getter now returns the new _name rather than the old entity's
			// name.
			_entity = null;
		}
	}

	// Entity
	public IEntity Entity
	{
		get
		{
			return _entity;
		}
		set
		{
			_entity = value;

			if (_entity == null)
			{
				// An empty slot hides the equipment sprite and shows the lowest-quality
				// background, while _name and the label keep their previous values.
				NGUITools.SetActiveSelf(Icon.gameObject, false);
				NGUITools.SetActiveSelf(Background.gameObject, true);
				Background.spriteName = bgNames[0];
			}
			else
			{
				ushort quality = 0;
				ICtrler ic = _entity.findCtrler("EquipBaseInfo");
				// Without an EquipBaseInfo controller, quality stays 0 and the piece flag stays
				// false.
				if (ic != null) quality = ic.getProperty().getUShort("Quality");

				NGUITools.SetActiveSelf(Background.gameObject, true);
				Background.spriteName = bgNames[quality];
				_name = _entity.getDefine().getName();

				NGUITools.SetActiveSelf(Icon.gameObject, true);
				CardInfoHelper.setupEquipmentSprite(_name, Icon);

                bool IsPiece = false;
                if (ic != null) IsPiece = ic.getProperty().getBool("IsPiece");
				this.IsPiece = IsPiece;

				UpdateName();
			}
		}
	}

	// IsPiece
	public bool IsPiece
	{
		get
		{
			return _isPiece;
		}

		set
		{
			_isPiece = value;

			if (_isPiece)
			{
				NGUITools.SetActiveSelf(Background.gameObject, false);
				if (Piece != null)
				{
					NGUITools.SetActiveSelf(Piece.gameObject, true);
				}
			}
			else
			{
				NGUITools.SetActiveSelf(Background.gameObject, true);
				if (Piece != null)
				{
					NGUITools.SetActiveSelf(Piece.gameObject, false);
				}
			}
		}
	}

	void UpdateName()
	{
		// The label is only rewritten when it is assigned and a name is known; a name with no
		// definition leaves the old text in place.
		if (lbName == null) return;
		if (string.IsNullOrEmpty(_name)) return;

		IElementDefine define = EvdeRoCore.getElementSystem().getDefineLibrary().getElementDefine(_name);
		if (define != null)
		{
			IStrKeyValueContainer root = define.getPropertyDefaultValues().getStrContainer("Equip");
			IStrKeyValueContainer baseInfo = root.getStrContainer("EquipBaseInfo");
			ushort quality = baseInfo.getUShort("Quality");
			string equipName = baseInfo.getString("EquipName");

			string[] clrs = new string[] { "[ffffff]", "[66cc33]", "[006eff]", "[6633cc]", "[cc9933]" };
			// This is NGUI color markup: for quality 2 the text becomes [006eff]name[-], where [-]
			// closes the color.
			lbName.text = clrs[quality] + equipName + "[-]";
		}
	}
}
