/*
 * Builds a list of guide entries from the guide config and shows the text of the selected one.
 * Refresh walks the config with GuideVisitor, which reads each entry's Name and Text and passes
 * them to Add. Add instantiates a GuideItem under the panel and wires its activation to OnActive,
 * which keeps a single selection.
 */
using UnityEngine;
using System.Collections;
using EvdeRo;

public class GuideVisitor : IStrKeyValueContainerVisitor
{
    public GuideUI m_UI = null;
    public override bool OnAccept(string Key, IStrKeyValueContainer Value)
    {
        string Name = Value.getString("Name");
        string Text = Value.getString("Text");

        m_UI.Add(Key, Name, Text);
        return true;
    }
}

public class GuideUI : MonoBehaviour 
{
    public GuideItem ItemPrefab;

    public UIPanel m_Panel;

    public UILabel m_labText;

    private ArrayList m_GuideItems;

	// Use this for initialization
	void Start () 
    {
        m_GuideItems = new ArrayList();

        Refresh();
    }

	// Update is called once per frame
	void Update () 
    {
	
	}

    //在这个方法中，管理选中
    //当前选中就一个单独的方法，然后其他的都取消
    public void OnActive(GuideItem GI)
    {
        // Only items other than GI are cleared, and clearing does not call back, so this runs once
        // per click.
        for (int i = 0; i < m_GuideItems.Count; i++)
        {
            GuideItem CurGI = m_GuideItems[i] as GuideItem;
            if (CurGI != GI)
            {
                CurGI.Actived = false;
            }
        }

        m_labText.text = GI.m_Text;
    }

    public void Add(string Key, string Name, string Text)
    {
        GameObject GO = Instantiate(ItemPrefab.gameObject) as GameObject;
        if (GO != null)
        {
            GO.transform.parent = m_Panel.transform;
            GO.transform.localPosition = new Vector3(0f, 0f, -1f);
            GO.transform.localScale = new Vector3(1f, 1f, 1f);
            GO.name = Key;

            GuideItem GI = GO.GetComponent<GuideItem>();
            GI.Init(Name, Text);
            GI.m_OnActive = OnActive;

            m_GuideItems.Add(GI);

            // The first item is selected as soon as it is added. Its callback fires here because
            // m_OnActive is already set, so its text shows at once.
            if (m_GuideItems.Count == 1)
            {
                GI.Actived = true;
            }
        }
    }

    void Refresh()
    {
        GuideVisitor visitor = new GuideVisitor();
        visitor.m_UI = this;
        IStrKeyValueContainer Pars = EvdeRoCore.getCore().getGuideConfig();
        IPlayerManager PM = EvdeRoCore.getCore().getPlayerManager();
        if (PM != null)
        {
            Pars.iterator(visitor);
        }

        UIGrid uiGrid = m_Panel.GetComponent<UIGrid>();
        uiGrid.repositionNow = true;
    }
}
