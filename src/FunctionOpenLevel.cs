/*
 * Gates game functions by player level, using a string-keyed container that the constructor
 * creates, loadFromBuffer fills and Free releases. Each function name maps to a sub-container
 * whose "Level" and "Hint" entries are read by IsOpened and GetHint. GetOpenFunction walks every
 * entry with a visitor given the requested level. Free nulls the container, so it must be the last
 * call.
 */
using UnityEngine;

public class FunctionOpenLevel
{
    EvdeRo.IStrKeyValueContainer m_Container = null;

    public FunctionOpenLevel()
    {
        m_Container = EvdeRo.EvdeRoCore.getCore().getTest().newStrKeyContainer();
    }

    void Start()
    {
    }

    void Update()
    {
    }

    public EvdeRo.IStrKeyValueContainer GetOpenFunction(int Level)
    {
        // The visitor gets the level, is run over every entry, and its m_OpenLevelContainer is
        // what the caller receives.
        ValueVisitorForFunctionOpenLevel value_Visitor = new ValueVisitorForFunctionOpenLevel();
        value_Visitor.m_Level = Level;
        m_Container.iterator(value_Visitor);
        return value_Visitor.m_OpenLevelContainer;
    }

    public bool IsOpened(string FunctionName)
    {
        // Debug mode opens every function whatever the player's level.
        if (Core.getCore().m_bDebugMode)
        {
            return true;
        }

        EvdeRo.IStrKeyValueContainer Container = m_Container.getStrContainer(FunctionName);
        if (Container != null)
        {
            int requireLevel = Container.getInt("Level");
            int myLevel = PlayerInfoHelpler.getMyPlayerLevel();
            // Example: a required Level of 10 gives false at player level 9 and true at 10.
            if (myLevel >= requireLevel)
            {
                return true;
            }
            return false;
        }
        // A function with no entry in the table counts as open.
        return true;
    }

    public string GetHint(string FunctionName)
    {
        string Hint = string.Empty;
        EvdeRo.IStrKeyValueContainer Container = m_Container.getStrContainer(FunctionName);
        if (Container != null)
        {
            Hint = Container.getString("Hint");
            return Hint;
        }
        // A missing entry yields an empty string, never null.
        return Hint;
    }

    public void loadFromBuffer(EvdeRo.CByteBuffer BB)
    {
        EvdeRo.EvdeRoCore.loadStrKeyValueContainerFromBuffer(m_Container, BB.getMemory(), BB.getSize());
    }

    public void Free()
    {
        EvdeRo.EvdeRoCore.getCore().getTest().freeStrKeyContainer(m_Container);
        m_Container = null;
    }
}
