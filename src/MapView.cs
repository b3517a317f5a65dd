/*
 * Draws the maps of the selected category and wires PVE events to the UI. Refresh clears the
 * previous items and lines, then walks the category's "Map" container with MapVisitor, which calls
 * AddMap for each key. It then joins consecutive items with line renderers. While enabled, a
 * MapViewPVEListener is registered with the PVE core; it loads the fight scene when a map is
 * entered and shows dialogs or hints on failure. Half a second after enabling, normal mode with an
 * unfinished guide registers tutorial triggers on the first map items and the return button.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Keys are added in iteration order, and that order decides which items the lines join.
/// </summary>
public class MapVisitor : EvdeRo.IStrKeyValueContainerVisitor
{
	public MapView m_MapView;
	public override bool OnAccept( string Key, string Value )
	{
		m_MapView.AddMap( Value );
		return true;
	}
}

public class MapViewPVEListener : EvdeRo.IPVEListener
{
	public MapCategory m_MC;

	public override void onAfterEnterMap (EvdeRo.IPVE pPVE, string MapName)
	{
		// Loads the fight scene, then closes any guide that is still running.
		LevelLoading.LoadLevel( "FightPosConfig", "FightPosConfig" );

		{
			FresherGuide Guide = FresherGuide.Instance;
			if ( null != Guide && false == Guide.Finished) {
				Guide.Close();
			}
		}
	}

	public override void onEnterMapFail (EvdeRo.IPVE pPVE, string MapName, EvdeRo.EPVEError Error)
	{
		// Errors are mapped the same way as in MapItem.OnClick.
		if ( EvdeRo.EPVEError.peCardBagIsFull == Error )
		{
			DialogCardBagFull.ShowDialog();
			return;
		}
		else	if ( EvdeRo.EPVEError.peEquipBagIsFull == Error )
		{
			DialogEquipBagFull.ShowDialog();
			return;
		}
		else	if ( EvdeRo.EPVEError.peOk != Error ) {
			string strError = Core.getLanguageText( PVEErrorInfo.strErrorText[(int)Error] );			
			Hint.ShowHint( strError, false );
		}
	}

	public override void onQuitMap (EvdeRo.IPVE pPVE, string MapName)
	{
	}
	public override void onPVEResult (EvdeRo.IPVE pPVE, string MapNam, int Result, EvdeRo.IIntKeyValueContainer pReplayData)
	{
	}
	public override void onSweepResult (EvdeRo.IPVE pPVE, string MapName, EvdeRo.EPVEError ErrorCode)
	{
	}

	public override void onCleanSweepCoolingResult (EvdeRo.IPVE pPVE, EvdeRo.EPVEError ErrorCode)
	{
	}
	public override void onQueryEvaluationResult (EvdeRo.IPVE pPVE)
	{
	}
	public override void onQueryActivityInfoResult (EvdeRo.IPVE pPVE)
	{
	}
}

public class MapView : MonoBehaviour {
	public MapCategory 		m_MapCategory;
	public GameObject		ReturnButton = null;
	public MapItem m_ItemPrefab = null;

	public LineRenderer m_LineRenderer = null;

	private ArrayList m_Items = null;
	private ArrayList m_Lines = null;

	private MapViewPVEListener m_PVEListener = null;
	/// <summary>
	/// The lists are created here, so Refresh and RemoveAll can use them before Start runs.
	/// </summary>
	private MapView() {
		m_Lines = new ArrayList();
		m_Items = new ArrayList();
	}
	/// <summary>
	/// 刷新显示
	/// </summary>
	public void Refresh( EvdeRo.IStrKeyValueContainer MapCategory ) {
		// RemoveAll destroys the old items and lines immediately, before the new ones are created.
		RemoveAll();

		string Altas = "MapBackground/";
		Altas += MapCategory.getString("Altas");
		string Sprite = MapCategory.getString("Sprite");

		EvdeRo.IStrKeyValueContainer MapContainer = MapCategory.getStrContainer( "Map" );
		MapVisitor MapVisitor = new MapVisitor();
		MapVisitor.m_MapView = this;
		MapContainer.iterator( MapVisitor );

		//画线数量
		for ( int i = 0; i < m_Items.Count - 1; ++i ) {
			MapItem ItemLeft = m_Items[i] as MapItem;
			MapItem ItemRight = m_Items[i+1] as MapItem ;

			//生成线体
			GameObject Line = Instantiate( m_LineRenderer.gameObject ) as GameObject;
			// No line is drawn into a hidden item, so the path stops at the last reachable map.
			// The unused copy is destroyed.
			if( Line != null && ItemRight.Visual ) {
				Line.transform.parent = this.transform;
				Line.transform.localPosition = new Vector3( 0f, 0f, 0f );
				Line.transform.localScale = new Vector3(1f, 1f, 1f);

				LineRenderer LineScript = Line.GetComponent<LineRenderer>();
				m_Lines.Add( LineScript );

				// Both ends use the maps' UI positions with z set to 1.
				Vector3 Left = new Vector3( ItemLeft.m_Pos.x, ItemLeft.m_Pos.y, 1 );
				Vector3 Right = new Vector3( ItemRight.m_Pos.x, ItemRight.m_Pos.y, 1 );

				LineScript.SetVertexCount( 2 );
				LineScript.SetPosition( 0, Left );
				LineScript.SetPosition( 1, Right );

			} else if ( Line != null ) {
				Destroy( Line );
			}
		}
	}

	void Start () {
		// A load parameter of "1" forces elite mode, as MapCategory.init does.
		if (LevelLoading.m_LoadParam == "1")
		{
			m_MapCategory.NormalPVE = false;
		}
	}
	void OnEnable ()
	{
		RegisterListener();
		Invoke("ShowGuide",0.5f);
	}
	
	void OnDisable ()
	{
		UnregisterListener();
	}
	
	private void RegisterListener() {
		EvdeRo.IPVE pPVE = EvdeRo.EvdeRoCore.getCore().getPVE();
		// The null check stops a second registration when OnEnable runs again.
		if ( null != pPVE && null == m_PVEListener ) {
			m_PVEListener = new MapViewPVEListener();
			EvdeRo.EvdeRoCore.getCore().getPVE().registerListner( m_PVEListener );
			m_PVEListener.m_MC = m_MapCategory;
		}
	}
	
	private void UnregisterListener() {
		EvdeRo.IPVE pPVE = EvdeRo.EvdeRoCore.getCore().getPVE();
		// Called from OnDisable, OnDestroy and OnApplicationQuit. Clearing the field makes later
		// calls do nothing.
		if ( null != pPVE && null != m_PVEListener ) {
			EvdeRo.EvdeRoCore.getCore().getPVE().unregisterListner( m_PVEListener );
			m_PVEListener = null;
		}
	}
	
	private void OnApplicationQuit () {
		UnregisterListener();
	}
	
	private void OnDestroy(){
		UnregisterListener();
	}
	
	public void AddMap( string Name ) {
		GameObject MapItem = Instantiate( m_ItemPrefab.gameObject ) as GameObject;
		if( MapItem != null ) {
			MapItem.name = Name;
			MapItem.transform.parent = this.transform;
			MapItem.transform.localPosition = new Vector3( 0f, 0f, 0f );
			MapItem.transform.localScale = new Vector3(1f, 1f, 1f);
			
			MapItem MapItemScript = MapItem.GetComponent<MapItem>();
			
			EvdeRo.IStrKeyValueContainer Container = EvdeRo.EvdeRoCore.getCore().getPVE().getMapList().getStrContainer( Name );
			// The mode is read when the item is created, so items reflect the mode at the time of
			// Refresh.
			MapItemScript.init( Name, Container, m_MapCategory.NormalPVE );
			
			m_Items.Add( MapItemScript );
		}
	}
	
	private void RemoveAll(){
		// Iterates backwards so that RemoveAt never shifts entries that are still to be visited.
		for ( int i = m_Lines.Count - 1; i > -1; --i ) {
			LineRenderer Line = m_Lines[i] as LineRenderer;
			DestroyImmediate( Line.gameObject );
			m_Lines.RemoveAt(i);
		}
		for ( int i = m_Items.Count - 1; i > -1; --i ) {
			MapItem Item = m_Items[i] as MapItem;
			DestroyImmediate( Item.gameObject );
			m_Items.RemoveAt(i);
		}
	}
	
	/// <summary>
	/// 显示引导
	/// </summary>
	private void ShowGuide()
	{
		// Registers triggers on items 0, 1 and 1 and on the return button, so at least two map
		// items must exist.
		if ( m_MapCategory.NormalPVE ) {
			FresherGuide Guide = FresherGuide.Instance;
			if ( null != Guide && false == Guide.Finished ) {
				Guide.RegisterTrigger( 3, 0, (m_Items[0] as MapItem).gameObject );			
				Guide.RegisterTrigger( 3, 1, (m_Items[1] as MapItem).gameObject );
				Guide.RegisterTrigger( 3, 2, (m_Items[1] as MapItem).gameObject );
				Guide.RegisterTrigger( 3, 3, ReturnButton );
				Guide.StartGuide( 3 );
			}		
		}
	}
}
