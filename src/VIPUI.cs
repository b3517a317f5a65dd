/*
 * A VIP screen showing the player's level, the score against the next threshold, and one entry per
 * VIP level. Activating an entry deactivates the rest and shows its description. Refresh rebuilds
 * all entries each time the screen is enabled and highlights the next level, or the last one at
 * the maximum level. Update scrolls to the highlighted entry once, after the grid has laid out.
 */
using UnityEngine;
using EvdeRo;
using System.Collections;

public class VIPUI : MonoBehaviour
{
    public VIPItem ItemPrefab;
    public UILabel m_labVIPLevel;
    public UILabel m_labVIPScore;
    public UIPanel m_Panel;
    public UILabel m_labText;
    public UIGrid m_Grid;

    ArrayList m_VIPItems;

    bool m_bAutoMove = true;

    void Awake()    
    {
        m_VIPItems = new ArrayList();
    }

	void Start ()
    {
        
	}

    void OnEnable()
    {
        Refresh();
    }

    void Update ()
    {
        // Waits until the grid has finished its requested layout. m_bAutoMove is only ever
        // cleared, so this scroll happens once per component lifetime.
        if (m_bAutoMove && !m_Grid.repositionNow)
        {
            for (int i = 0; i < m_VIPItems.Count; i++)
            {
                VIPItem VI = m_VIPItems[i] as VIPItem;
                if (VI.Actived)
                {
                    NGUIHelper.MoveToGridItem(VI.gameObject);
                }
            }
            m_bAutoMove = false;
        }
    }

    public void OnActive(VIPItem VLI)
    {
        for (int i = 0; i < m_VIPItems.Count; i++)
        {
            VIPItem VI = m_VIPItems[i] as VIPItem;
            if (VI != VLI)
            {
               // Setting false does not call OnActive back, so this loop does not recurse.
               VI.Actived = false;
            }
        }
        m_labText.text = VLI.m_VLI.Description;
    }
    void Refresh()
    {
        for (int i = 0; i < m_VIPItems.Count; i++ )
        {
            VIPItem VI = m_VIPItems[i] as VIPItem;
            // Destroyed immediately so the grid layout below does not include the old entries.
            Object.DestroyImmediate(VI.gameObject);
        }
        m_VIPItems.Clear();

        IVIPSystem VIPSys = EvdeRoCore.getCore().getVIPSystem();
        if (VIPSys != null)
        {
            CCtrlerPlayerBaseInfo PersonInfo = EvdeRoCore.getMyPlayerBaseInfoCtrler();
            int VIPLevel = PersonInfo.getVIPLevel();
            m_labVIPLevel.text = VIPLevel.ToString();
            int VIPScore = PersonInfo.getVIPScore();
           
            int MaxLevel = VIPSys.getVIPLevelTable().getMaxVIPLevel();
            VIPLevelItem LastVLI = VIPSys.getVIPLevelTable().getItem(MaxLevel);
            if (MaxLevel == VIPLevel)
            {
                // At the maximum level, the divisor is the top level's own minimum score.
                m_labVIPScore.text = VIPScore.ToString() + "/" + LastVLI.MinScore;
            }
            else
            {
                // Otherwise the divisor is the next level's minimum: level 3 with 450 points shows
                // "450/" followed by level 4's MinScore.
                VIPLevelItem VLI2 = VIPSys.getVIPLevelTable().getItem(VIPLevel + 1);
                m_labVIPScore.text = VIPScore.ToString() + "/" + VLI2.MinScore;
            }
            
            
            // Entries cover levels 1 to MaxLevel, so level i sits at list index i - 1.
            for (int i = 1; i < MaxLevel + 1; i++ )
            {
                VIPLevelItem VLI = VIPSys.getVIPLevelTable().getItem(i);
                GameObject Item = Instantiate(ItemPrefab.gameObject) as GameObject;
                if (Item != null)
                {
                    Item.transform.parent = m_Panel.transform;
                    Item.transform.localPosition = new Vector3(0, 0, -1);
                    Item.transform.localScale = new Vector3(1, 1, 1);
                    Item.name = i.ToString();
                    VIPItem VI = Item.GetComponent<VIPItem>();
                    VI.Init(VLI);
                    // The callback is set before Actived, so activating this entry clears the
                    // entries already created; later entries are set to false explicitly.
                    VI.m_OnActive = OnActive;
                    m_VIPItems.Add(VI);
                    // The entry for the next level is the one highlighted.
                    if (i == VIPLevel + 1)
                    {
                        VI.Actived = true;
                    }
                    else
                    {
                        VI.Actived = false;
                    }
                }
            }
            // At the maximum level no entry matches VIPLevel + 1, so the last entry, at index
            // MaxLevel - 1, is highlighted instead.
            if (VIPLevel == MaxLevel)
            {
                VIPItem VI = m_VIPItems[MaxLevel - 1] as VIPItem;
                VI.Actived = true;
            }
            UIGrid grid = m_Panel.GetComponent<UIGrid>();
            grid.repositionNow = true;
        }
    }
}
