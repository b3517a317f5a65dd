/*
 * Forwards logger messages as text to the attached LogOutputUI, but only while Core's debug mode
 * flag is set. m_UI must be assigned before any print call.
 */
using UnityEngine;
using EvdeRo;

public class LogOutput : ILogOutput
{
    
	public LogOutputUI m_UI = null;
    public LogOutput()
    {

    }
    public override void print(ILogMsg pLogMsg, ELoggerLevel Type)
    {
        if (Core.getCore().m_bDebugMode)
        {
            string LogString = pLogMsg.ToString();
            print(LogString, Type);
        }
    }
    public override void print(string LogString, ELoggerLevel Type)
    {    
        if (Core.getCore().m_bDebugMode)
        {
            m_UI.Print(LogString, Type);
        }
    }
}
