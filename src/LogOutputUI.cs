/*
 * Keeps a list of recent log lines and draws them on screen, each line fading out over LogTime
 * seconds. init creates a LogOutput bound to this component and registers it with the logger for
 * the console, file and DB output types, so messages on all three routes end in Print; clear
 * unregisters them. Update counts each item's remaining time down and drops expired items, and
 * OnGUI draws the remaining items inside LogRect, coloured by level.
 */
using UnityEngine;
using System.Collections;
using EvdeRo;

public class LogItem
{
	public string LogString;
	public ELoggerLevel Level;
	public float TimeRest;
}

public class LogOutputUI : MonoBehaviour {
	
	public Rect LogRect;
	public Color ErrorColor;
	public Color StandardColor;
	public Color WarningColor;
	public float LineSpace = 0.0f;
	
	private ArrayList m_Logs = null;
	private LogOutput m_LogOutput = null;
	public float LogTime = 20.0f;
	
	
	// Use this for initialization
	public void init () 
    {

		m_Logs= new ArrayList();
		m_LogOutput = new LogOutput();
		m_LogOutput.m_UI = this;
        EvdeRoCore.getCore().getLogger().registerLogOutput(ELogOutputType.lotConsole, m_LogOutput);
        EvdeRoCore.getCore().getLogger().registerLogOutput(ELogOutputType.lotFile, m_LogOutput);
        EvdeRoCore.getCore().getLogger().registerLogOutput(ELogOutputType.lotDB, m_LogOutput);
	
	}

    public void clear()
    {
        EvdeRoCore.getCore().getLogger().unregisterLogOutput(ELogOutputType.lotConsole);
        EvdeRoCore.getCore().getLogger().unregisterLogOutput(ELogOutputType.lotFile);
        EvdeRoCore.getCore().getLogger().unregisterLogOutput(ELogOutputType.lotDB);
    }

	public void Print(string LogString, ELoggerLevel Type)
	{
		LogItem item = new LogItem();
		item.LogString = LogString;
		item.Level = Type;
		item.TimeRest = LogTime;
	
		m_Logs.Add(item);
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
		// The list is null until init runs, so Update and OnGUI skip their work before then.
		if(m_Logs == null)
		{
			return ;
		}
		
		// Walks the list backwards so that RemoveAt does not shift items that have not yet been
		// visited.
		for(int i = m_Logs.Count - 1; i > -1 ; -- i)
		{
			LogItem item = m_Logs[i] as LogItem;
			item.TimeRest -= Time.deltaTime;
			if(item.TimeRest < 0.0f )
			{
				m_Logs.RemoveAt(i);
			}
		}				
	}
	
	void OnGUI()
	{
		Utils.AutoResize();	
		
		GUILayout.BeginArea(LogRect);
		GUILayout.BeginVertical();
		if(m_Logs != null)
		{
			for(int i = 0;i < m_Logs.Count; i ++)
			{
				LogItem item = m_Logs[i] as LogItem;
				
				Color nextColor =  StandardColor;
				switch(item.Level)
				{
				case ELoggerLevel.llErrors:
					nextColor =  ErrorColor;
					break;
				case ELoggerLevel.llStandard:
					nextColor =  StandardColor;
					break;
				case ELoggerLevel.llWarnings:
					nextColor =  WarningColor;
					break;
				}
				// Alpha falls linearly with the time left. With LogTime 20 and 5 seconds left,
				// alpha is 0.25, so a line fades from opaque to invisible.
				nextColor.a = item.TimeRest / LogTime ;
				GUI.color =  nextColor;
				GUILayout.Label(item.LogString);
				GUILayout.Space(LineSpace);		
			}
		}
			
		GUILayout.EndVertical(); 
		GUILayout.EndArea();
		
	}
}
