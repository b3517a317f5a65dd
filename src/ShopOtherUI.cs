/*
 * Builds the shop's list of non-gold goods. Refresh destroys the previous rows, creates one
 * ShopOtherItem per goods entry whose type is not gold, and asks the grid to lay them out. Refresh
 * is called from Start and by ShopUI.
 */
using EvdeRo;
using UnityEngine;
using System.Collections;

public class ShopOtherUI : MonoBehaviour
{
    public ShopOtherItem ItemPrefab;
    public UIPanel m_OtherGrid;
    ArrayList m_Items;

    public ShopOtherUI()
    {
        // The list is created in the constructor, so it exists before Start or ShopUI first calls
        // Refresh.
        m_Items = new ArrayList();
    }

    void Start()
    {
        Refresh();
    }

    void Update()
    {

    }

    public void Refresh()
    {
        IShop Shop = EvdeRoCore.getCore().getShop();
        if (Shop == null)
        {
            return;
        }
        for (int i = m_Items.Count - 1; i > -1; i--)
        {
            ShopOtherItem Other = m_Items[i] as ShopOtherItem;
            // The backward loop keeps indexes valid during RemoveAt. DestroyImmediate removes the
            // rows now, so the grid layout below does not include them.
            Object.DestroyImmediate(Other.gameObject);
            m_Items.RemoveAt(i);
        }
        IGoodsList GoodsList = Shop.getGoodsList();
        for (int i = 0; i < GoodsList.getCount(); i++)
        {
            Goods OtherGoods = GoodsList.getItem(i);
            if (OtherGoods.Type != EvdeRoCore.GOODS_TYPE_GOLD)
            {
                GameObject Other = Instantiate(ItemPrefab.gameObject) as GameObject;
                if (Other != null)
                {
                    ShopOtherItem OtherItem = Other.GetComponent<ShopOtherItem>();
                    OtherItem.Init(OtherGoods);

                    // Each row is named after its goods id.
                    Other.name = OtherGoods.Id.ToString();
                    Other.transform.parent = m_OtherGrid.transform;
                    Other.transform.localPosition = new Vector3(0, 0, -1);
                    Other.transform.localScale = new Vector3(1, 1, 1);
                    m_Items.Add(OtherItem);
                }
            }
        }
        UIGrid Grid = m_OtherGrid.GetComponent<UIGrid>();
        // repositionNow requests a layout on the grid's next update rather than laying out
        // immediately.
        Grid.repositionNow = true;
    }
}
