/*
 * Visitor that looks for the entry whose Level equals m_Level. On a match it stores the entry in
 * m_OpenLevelContainer and returns false; every other entry returns true.
 */
using EvdeRo;

public class ValueVisitorForFunctionOpenLevel : IStrKeyValueContainerVisitor
{
	public int					m_Level;
	public IStrKeyValueContainer				m_OpenLevelContainer;	
		
	public override bool OnAccept(string Key,IStrKeyValueContainer Value)
	{
		int Level = Value.getInt("Level");		
		if(Level == m_Level)
		{
			m_OpenLevelContainer = Value;
		   return false;
		}
		return true;
	}
};
