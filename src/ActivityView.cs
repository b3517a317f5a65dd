/*
 * Shows the maps of the selected activity category and reacts to map entry results. Refresh runs
 * when a category tab is selected: it destroys the old map buttons and shows the remaining entry
 * count for the category's activity id. It then walks the category's "Map" container with
 * ActivityItemVisitor, whose OnAccept calls AddActivity for each map name. While the view is
 * enabled it keeps a PVE listener registered; after a map is entered the listener loads the fight
 * setup scene, and on failure it shows the entry error.
 */
using UnityEngine;
using System.Collections;
using EvdeRo;

public class ActivityItemVisitor : EvdeRo.IStrKeyValueContainerVisitor
{
	public ActivityView m_View;
	public override bool OnAccept(System.String Key, System.String Value)
	{
		// Only the string value is used; it is the map name that AddActivity looks up in the PVE
		// map list.
		m_View.AddActivity(Value);
		return true;
	}
}

public class ActivityViewPVEListener : EvdeRo.IPVEListener
{
    public override void onAfterEnterMap(EvdeRo.IPVE pPVE, string MapName)
    {
        LevelLoading.LoadLevel("FightPosConfig", "FightPosConfig");
    }

    public override void onEnterMapFail(EvdeRo.IPVE pPVE, string MapName, EvdeRo.EPVEError Error)
    {
        if (Error == EvdeRo.EPVEError.peCardBagIsFull)
        {
            DialogCardBagFull.ShowDialog();
            return;
        }
        if (Error == EvdeRo.EPVEError.peEquipBagIsFull)
        {
            DialogEquipBagFull.ShowDialog();
            return;
        }

        if (Error != EvdeRo.EPVEError.peOk)
        {
            // This mirrors ActivityItem.OnClick: bag-full errors get their own dialogs, and any
            // other non-ok code is used as an index into PVEErrorInfo.strErrorText.
            string ErrorMessage = Core.getLanguageText(PVEErrorInfo.strErrorText[(int)Error]);
            Hint.ShowHint(ErrorMessage, false);
        }
    }

    public override void onQuitMap(EvdeRo.IPVE pPVE, string MapName)
    {
        
    }

    public override void onPVEResult(EvdeRo.IPVE pPVE, string MapNam, int Result, EvdeRo.IIntKeyValueContainer pReplayData)
    {
        
    }

    public override void onSweepResult(EvdeRo.IPVE pPVE, string MapName, EvdeRo.EPVEError ErrorCode)
    {
        
    }

    public override void onCleanSweepCoolingResult(EvdeRo.IPVE pPVE, EvdeRo.EPVEError ErrorCode)
    {
        
    }

    public override void onQueryEvaluationResult(EvdeRo.IPVE pPVE)
    {
        
    }

    public override void onQueryActivityInfoResult(EvdeRo.IPVE pPVE)
    {
        
    }
}

public class ActivityView : MonoBehaviour
{
	public UILabel m_labCount;
	public ActivityItem m_ItemPrefab;
	ArrayList m_Items;
	public ActivityPVECategory m_Category;

    ActivityViewPVEListener m_PVEListener;

	ActivityView()
	{
		m_Items = new ArrayList();
	}

	void RemoveAll()
	{
		// The loop walks from the end so RemoveAt never shifts an entry not yet visited.
		// DestroyImmediate removes the old children at once, before new items are added under the
		// same parent.
		for (int i = m_Items.Count - 1; i > -1; --i)
		{
			ActivityItem pItem = m_Items[i] as ActivityItem;
			DestroyImmediate(pItem.gameObject);
			m_Items.RemoveAt(i);
		}
	}

	public void Refresh(EvdeRo.IStrKeyValueContainer MapCategory)
	{
		RemoveAll();
        CCtrlerPlayerActivityRecord paraCtrler = EvdeRoCore.getMyPlayerActivityCtrler();
        // This needs m_Category.CurSelectedItem to be set already; the category selection setter
        // stores the item before selecting it.
        m_labCount.text = paraCtrler.getRemainderAPVEEnterTimers(m_Category.CurSelectedItem.m_ActivityId).ToString();
		string AltasPath = "MapBackground/";
		AltasPath += MapCategory.getString("Altas");
		string prefix = MapCategory.getString("Sprite");
		UIAtlas Atlas = Resources.Load(AltasPath, typeof(UIAtlas)) as UIAtlas;
		EvdeRo.IStrKeyValueContainer container = MapCategory.getStrContainer("Map");
		ActivityItemVisitor visitor = new ActivityItemVisitor();
		visitor.m_View = this;
		container.iterator(visitor);
	}

    void OnEnable()
	{
        RegisterListener();
    }

    void OnDisable()
	{
		UnregisterListener();
	}

    void RegisterListener()
    {
        IPVE PVE = EvdeRoCore.getCore().getPVE();
        // The null check on m_PVEListener stops repeated enable calls from registering twice.
        // UnregisterListener clears the field, so disable, destroy and quit can run in any order.
        if (PVE != null && m_PVEListener == null)
        {
			m_PVEListener = new ActivityViewPVEListener();
            EvdeRoCore.getCore().getPVE().registerListner(m_PVEListener);
        }
    }

    void UnregisterListener()
    {
        IPVE PVE = EvdeRoCore.getCore().getPVE();
        if (PVE != null && m_PVEListener != null)
        {
			EvdeRoCore.getCore().getPVE().unregisterListner(m_PVEListener);
			m_PVEListener = null;
        }
    }

    void OnApplicationQuit()
    {
        UnregisterListener();
    }

	void OnDestroy()
	{
        UnregisterListener();
	}

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void AddActivity(string Name)
	{
		GameObject ActivityObj = Instantiate(m_ItemPrefab.gameObject) as GameObject;
		if (ActivityObj != null)
		{
			ActivityObj.name = Name;
			ActivityObj.transform.parent = this.transform;
			ActivityObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			ActivityObj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			ActivityItem PVEItem = ActivityObj.GetComponent<ActivityItem>();
			EvdeRo.IStrKeyValueContainer Container = EvdeRoCore.getCore().getPVE().getMapList().getStrContainer(Name);
			// Each map button is bound to the currently selected category item and copies that
			// item's Enabled state every frame.
			PVEItem.init(m_Category.CurSelectedItem, Name, Container);
			m_Items.Add(PVEItem);
		}
	}
}
