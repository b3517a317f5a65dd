/*
 * Turns a particle effect on while the function named in m_FunctionName is unlocked and has
 * something running, and off otherwise, checked every frame. For the activity PVE key it walks the
 * current activity entries with ActivityMonitorVisitor. For the gank key it reads the gank close
 * time. Any other key leaves the effect off.
 */
using UnityEngine;
public class ActivityMonitorVisitor : EvdeRo.IIntKeyValueContainerVisitor
{
    public bool bHasActive = false;
    public override bool OnAccept(int Key, EvdeRo.IStrKeyValueContainer Value)
    {
        // An entry counts as live only if its CloseTime is positive and the time from now until
        // then still has a nonzero hour, minute or second. The first live entry sets the flag and
        // returns false.
        int t = Value.getInt("CloseTime");
        if (t > 0)
        {
            EvdeRo.SWIGTYPE_p_time_t time = EvdeRo.EvdeRoCore.IntToTime(t);
            EvdeRo.SWIGTYPE_p_time_t remaining = EvdeRo.EvdeRoCore.getCore().CalcNowToAfterTime(time);
            EvdeRo.TimeHMS hms = EvdeRo.EvdeRoCore.TimeDiffToHMS(remaining);

            if (hms.Hour > 0 || hms.Min > 0 || hms.Sec > 0)
            {
                bHasActive = true;
                return false;
            }
        }
        return true;
    }
};

public class ActivityMonitor : MonoBehaviour
{
    public ParticleSystem m_PS;
    public string m_FunctionName = "";
    void Start()
    {
    }

    void Update()
    {
        if (PlayerInfoHelpler.isValidMyPlayer() && Core.getCore().getFunctionOpenLevel().IsOpened(m_FunctionName))
        {
            bool bHasActive = false;
            if (m_FunctionName == MainCityUICenter.mActivityPVEFunctionName)
            {
                EvdeRo.IIntKeyValueContainer CurActive = EvdeRo.EvdeRoCore.getCore().getPVE().getCurActivityInfo();

                ActivityMonitorVisitor visitor = new ActivityMonitorVisitor();
                CurActive.iterator(visitor);
                bHasActive = visitor.bHasActive;
            }
            else if (m_FunctionName == MainCityUICenter.mGankFunctionName)
            {
                EvdeRo.IGankSystem pGankSystem = EvdeRo.EvdeRoCore.getCore().getGankSystem();
                if (pGankSystem != null)
                {
                    int CloseTime = pGankSystem.getBaseInfo().getCloseTime();
                    bHasActive = CloseTime > 0;
                }
            }


            if (bHasActive)
            {
                // The effect is activated only when it is inactive, so a running effect is not
                // activated again each frame.
                if (!NGUITools.GetActive(m_PS.gameObject))
                {
                    NGUITools.SetActive(m_PS.gameObject, true);
                }
            }
            else
            {
                NGUITools.SetActive(m_PS.gameObject, false);
            }
        }
        else
        {
            NGUITools.SetActive(m_PS.gameObject, false);
        }
    }
}
