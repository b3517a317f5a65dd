/*
 * Builds the list of gold goods from the shop. Refresh, called only from Start, asks the shop to
 * update its goods list and reads it right away. It then destroys the old rows, creates one
 * ShopGoldItem named by its id for each goods entry of gold type, and asks the grid to reposition.
 */
using System;
using System.Collections;
using EvdeRo;

using UnityEngine;

public class ShopGlodUI : MonoBehaviour
{
	public ShopGoldItem ItemPrefab;
	public UIPanel m_GoldGrid;

    private ArrayList m_Items;
	
	public ShopGlodUI()
    {
        m_Items = new ArrayList();
    }
	void Start ()
    {
        Refresh();
	}
	
	void Update () {
	
	}

    void OnClickBuy()
    {
    }

    public void Refresh()
    {
        IShop Shop = EvdeRoCore.getCore().getShop();
        if (Shop == null)
        {
            return;
        }

        // The goods list is read straight after this call, without waiting for any reply.
        Shop.updateGoodsList();
        //清空旧的
        for (int i = (m_Items.Count - 1); i > -1; --i)
        {
            ShopGoldItem MI = m_Items[i] as ShopGoldItem;
            DestroyImmediate(MI.gameObject);
            m_Items.RemoveAt(i);
        }

        IGoodsList GoodsList = Shop.getGoodsList();
        for (int i = 0; i < GoodsList.getCount(); ++i)
        {
            Goods G = GoodsList.getItem(i);
            // Entries of every other type are skipped.
            if (G.Type != EvdeRoCore.GOODS_TYPE_GOLD)
            {
                continue;
            }

            GameObject NewObj = Instantiate(ItemPrefab.gameObject) as GameObject;
            if (NewObj != null)
            {
                ShopGoldItem SGI = NewObj.GetComponent<ShopGoldItem>();
                SGI.Init(G);
                NewObj.name = G.Id.ToString();
                NewObj.transform.parent = m_GoldGrid.transform;
                NewObj.transform.localPosition = new Vector3(0, 0, -1);
                NewObj.transform.localScale = new Vector3(1, 1, 1);

                m_Items.Add(SGI);
            }
        }

        // The grid component lives on the panel object, so it is fetched from there.
        UIGrid GD = m_GoldGrid.GetComponent<UIGrid>();
        GD.repositionNow = true;
    }
}
