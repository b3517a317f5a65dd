/*
 * Shows a popup listing equipment from EquipmentBag in an EquipmentGrid, filtered by type flags
 * and by UIMode. Show opens the panel and plays its clip forward, and it refills the grid only
 * when the requested filter differs from the stored one. Hide resets Filter to None, so the next
 * Show with any other filter refills the grid. OnClosed plays the clip backwards and calls Hide
 * when it ends, and selection changes bubbling up from items are passed on to
 * SelectChangeCallback.
 */
using UnityEngine;
using System.Collections.Generic;
using EvdeRo;

public class EquipmentSelector : MonoBehaviour
{
	// mode
	public enum FilterMode
	{
		/// <summary>
		/// Values are bit flags combined with |, e.g. Weapon | Piece gives 9.
		/// </summary>
		None = 0,
		Weapon = 1 << 0,
		Armor = 1 << 1,
		Decorate = 1 << 2,
		Piece = 1 << 3,
		Custom = 1 << 4,
		EquipNonSpecial = 1 << 5,
		NoSold = 1 << 6,
		NoEquipped = 1 << 7,
	}
	public enum UIType
	{
		CanBuild = 4
	}

	public delegate void OnClosedNotify();
	public delegate void OnSelectItemNotify(EquipmentItem item);

	public EquipmentGrid Grid;
	public UILabel lbTitle;

	[HideInInspector]
	public FilterMode Filter;
	// 0:装备；1:选择出战；2:选择强化；3:选择打造
	public int UIMode = 0;
	public int MultiSelectCount = 0;
	[HideInInspector]
	public OnClosedNotify CloseCallback;
	[HideInInspector]
	public OnSelectItemNotify SelectChangeCallback;

    private int _slot;

	void OnEnable()
	{
		// Multi-select applies only in UIMode 1; every other mode forces single selection.
		if (UIMode == 1)
		{
			Grid.MultiSelectCount = MultiSelectCount;
		}
		else
		{
			Grid.MultiSelectCount = 0;
		}
	}

	// Pre Show
	public void Show(FilterMode mode, int slot)
	{
		_slot = slot;

		if (!gameObject.activeSelf)
		{
			NGUITools.SetActive(gameObject, true);

			if (animation != null && animation.clip != null)
			{
				AnimationClip clip = animation.clip;
				string clipName = clip.name;
				animation[clipName].time = 0;
				animation[clipName].speed = 1;
				animation.Play(clipName);
			}
		}

		// An unchanged filter keeps the current rows, so a new slot on its own does not refill the
		// grid.
		if (mode != Filter)
		{
			Filter = mode;

			List<IEntity> el = null;
			if (UIMode == 0 || UIMode == 1 || UIMode == 2 || UIMode == 4)
			{
				FilterMode typeFilter = Filter;
				if (UIMode == 4)
				{
					// UIMode 4 also lists pieces as candidates.
					typeFilter = typeFilter | FilterMode.Piece;
				}

				el = EquipmentBag.GetInstance().GetEquipmentsByType(typeFilter);

				if (el != null && el.Count > 0 && UIMode == 4 && EnhancetmenPanel.Target != null)
				{
					// 不能吃自己
					for (int i = 0; i < el.Count; i++)
					{
						if (el[i].getName() == EnhancetmenPanel.Target.getName())
						{
							// Only the first entry whose name matches the enhancement target is
							// removed.
							el.RemoveAt(i);
							break;
						}
					}
				}
			}
			else if (UIMode == 3)
			{
				el = EquipmentBag.GetInstance().GetEquipmentBuildList(Filter);
			}

			Grid.FillData(el, UIMode, slot);
		}

		if (lbTitle != null)
		{
			if (Filter == FilterMode.Weapon)
			{
				lbTitle.text = "武器";
			}
			else if (Filter == FilterMode.Armor)
			{
				lbTitle.text = "防具";
			}
			else if (Filter == FilterMode.Decorate)
			{
				lbTitle.text = "饰物";
			}
		}
	}

	public void Hide()
	{
		if (animation != null && animation.clip != null)
		{
			AnimationClip clip = animation.clip;
			string clipName = clip.name;
			// Jumping to the clip's end and sampling leaves the widgets in their final pose before
			// the animation stops.
			animation[clipName].time = clip.length;
			animation.Sample();
			animation.Stop();
		}

		NGUITools.SetActive(gameObject, false);

		Filter = FilterMode.None;

		if (CloseCallback != null)
		{
			CloseCallback();
		}
	}

	void OnClosed(GameObject go)
	{
		// Ignored while a clip is playing, so repeated close clicks do not stack reverse plays;
		// without an Animation component this handler never closes the panel.
		if (animation == null || animation.isPlaying) return;

		AnimationClip clip = animation.clip;
		if (clip == null)
		{
			Hide();
		}
		else
		{
			string clipName = clip.name;
			animation[clipName].time = clip.length;
			animation[clipName].speed = -1;
			animation.Play(clipName);
			// Hide runs after the clip's length, once the reverse play has reached the start.
			Invoke("Hide", clip.length);
		}
	}

	void OnSelectItemChanged(EquipmentItem item)
	{
		if (item == null) return;
		if (SelectChangeCallback != null)
		{
			SelectChangeCallback(item);
		}
	}
}
