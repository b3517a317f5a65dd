/*
 * Builds the list of activity categories from the PVE core's category container and tracks which
 * one is selected. Start creates the item list and then calls init, which walks the container with
 * a visitor; the visitor's OnAccept calls AddCategory for each entry, cloning the prefab under
 * this grid. The selection setter flags items, updates the description label and stores the chosen
 * item's name in a static field, so a later instance selects the same category again.
 */
using UnityEngine;
using System.Collections;

public class ActivityPVECategoryVisitor : EvdeRo.IStrKeyValueContainerVisitor
{
	public ActivityPVECategory Category;

	public override bool OnAccept(System.String Key, EvdeRo.IStrKeyValueContainer Value)
	{
		Category.AddCategory(Key, Value);
		return true;
	}
}

public class ActivityPVECategory : MonoBehaviour
{
	public static string m_PreCategoryName = string.Empty;
	public ActivityPVECategoryItem ItemPrefab;
	public UILabel m_lbDescription;
    public ActivityView m_View;
    ActivityPVECategoryItem m_CurSelectedItem;
	ArrayList m_Items;
	// Use this for initialization
	void Start ()
	{
		m_Items = new ArrayList();
        init();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public ActivityPVECategoryItem CurSelectedItem
	{
		get { return m_CurSelectedItem; }
		set
		{
			if (m_CurSelectedItem != null)
			{
				m_CurSelectedItem.Selected = false;
			}
			m_CurSelectedItem = value;

			if (m_CurSelectedItem != null)
			{
				m_CurSelectedItem.Selected = true;
				// This stores the GameObject name, which AddCategory set to the category key, so
				// getItem can match it again after the list is rebuilt.
				m_PreCategoryName = m_CurSelectedItem.gameObject.name;
				m_lbDescription.text = m_CurSelectedItem.m_Description;
			}
		}
	}

	public void AddCategory(string Key, EvdeRo.IStrKeyValueContainer Container)
	{
		GameObject CategoryObj = Instantiate(ItemPrefab.gameObject) as GameObject;
		if (CategoryObj != null)
		{
			CategoryObj.name = Key;
			CategoryObj.transform.parent = this.transform;
			CategoryObj.transform.localPosition = new Vector3(0.0f, 0.0f, -2.0f);
			CategoryObj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			ActivityPVECategoryItem categoryitem = CategoryObj.GetComponent<ActivityPVECategoryItem>();
            // The view must be set before the item is ever selected, because selecting it calls
            // m_View.Refresh.
            categoryitem.m_View = m_View;
			categoryitem.init(this, Container);
			m_Items.Add(categoryitem);
		}
	}

	private void refresh()
	{
		for (int i = 0; i < m_Items.Count; ++i)
		{
			ActivityPVECategoryItem categoryitem = m_Items[i] as ActivityPVECategoryItem;
			categoryitem.CheckEnable();
		}
	}
	
	private void init()
	{
		UIGrid mUIGrid = this.GetComponent<UIGrid>();
	    EvdeRo.IPVE pv = EvdeRo.EvdeRoCore.getCore().getPVE();
	    if (pv != null)
	    {
	        EvdeRo.IStrKeyValueContainer categoryContainer = pv.getActivityPVECategory();
			if (categoryContainer == null)
				return;
			ActivityPVECategoryVisitor Visitor = new ActivityPVECategoryVisitor();
			Visitor.Category = this;
			categoryContainer.iterator(Visitor);
			mUIGrid.Reposition();
			mUIGrid.repositionNow = true;
	    }
		if (m_PreCategoryName == string.Empty)
		{
			// With no stored name, the first created item is selected. If the stored name no
			// longer exists, getItem returns null and nothing is selected.
			CurSelectedItem = m_Items[0] as ActivityPVECategoryItem;
		}
		else
		{
			CurSelectedItem = getItem(m_PreCategoryName);
		}
	}

    ActivityPVECategoryItem getItem(string Name)
    {
        for (int i = 0; i < m_Items.Count; ++i)
        {
            ActivityPVECategoryItem categoryitem = m_Items[i] as ActivityPVECategoryItem;
			if (categoryitem.gameObject.name == Name)
				return categoryitem;
        }
        return null;
    }
}
