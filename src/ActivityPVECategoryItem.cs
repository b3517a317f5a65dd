/*
 * Drives one category tab: its label colour and background width follow selection, and its
 * background sprite follows whether the activity is open. CheckEnable runs from init and then
 * every frame; it reads the activity's close and next-open times from the PVE core and writes a
 * countdown into the time label. Selecting a tab widens it and makes the shared ActivityView
 * rebuild its map buttons from this category's container. Clicking an unselected tab passes the
 * selection to the parent ActivityPVECategory.
 */
using UnityEngine;

public class ActivityPVECategoryItem : MonoBehaviour
{
	public ActivityView m_View;
	public UILabel	m_labTime;
	public Color	m_CheckColor;
	public Color	m_DisableColor;
	public Color	m_NormalColor;
	public string	m_Description;
	public int		m_NormalWidth;
	public int		m_ActiveWidth;
	bool		m_Selected = false;
	bool		m_bEnable = true;
	public string m_BGNormalName;
	public string m_BGDisableName;
	public UISprite m_BG;
	public UILabel labName;
	public int		m_ActivityId;
	public string	m_WaitingOpenText;
	public string	m_WillCloseText;
	ActivityPVECategory m_Category;
	EvdeRo.IStrKeyValueContainer m_Container;
	public bool Selected
	{
		get { return m_Selected; } 
		set
		{
		    m_Selected = value;
		    if (m_Selected)
		    {
		        int Width = m_NormalWidth;
		        if (m_Selected)
		            Width = m_ActiveWidth;
		        Vector3 BGScale = m_BG.transform.localScale;
		        BGScale.x = Width;
		        m_BG.transform.localScale = BGScale;
                // When selection goes through ActivityPVECategory's setter, this item is already
                // stored as current, so Refresh reads the right activity id for the entry count.
                m_View.Refresh(m_Container);
				labName.color = m_CheckColor;
		    }
		    else
		    {
		        Vector3 BGScale = m_BG.transform.localScale;
		        BGScale.x = m_NormalWidth;
		        m_BG.transform.localScale = BGScale;
				// An unselected tab takes its colour from the open state at the moment it is
				// deselected.
				if (Enabled)
				{
					labName.color = m_NormalColor;
				}
				else
				{
					labName.color = m_DisableColor;
				}
		    }
		}
	}

	public bool Enabled
	{
		get {return m_bEnable;}
		set
		{
			m_bEnable = value;
			if (m_bEnable == true)
			{
				m_BG.spriteName = m_BGNormalName;
			}
			else
			{
				m_BG.spriteName = m_BGDisableName;
			}
		}
	}

	public bool CheckEnable()
	{
		if (PlayerInfoHelpler.isValidMyPlayer())
		{
			EvdeRo.IIntKeyValueContainer container = EvdeRo.EvdeRoCore.getCore().getPVE().getCurActivityInfo();
			if (container != null)
			{
				EvdeRo.IStrKeyValueContainer activityInfo = container.getStrContainer(m_ActivityId);
                if (activityInfo != null)
                {
					int CloseTime = activityInfo.getInt("CloseTime");
					if (CloseTime > 0)
					{
						EvdeRo.SWIGTYPE_p_time_t mCloseTime = EvdeRo.EvdeRoCore.IntToTime(CloseTime);
						EvdeRo.SWIGTYPE_p_time_t mCloseToAfterTime = EvdeRo.EvdeRoCore.getCore().CalcNowToAfterTime(mCloseTime);
		                EvdeRo.TimeHMS diffTime = EvdeRo.EvdeRoCore.TimeDiffToHMS(mCloseToAfterTime);
						// The tab is enabled only while time remains before closing. A positive
						// CloseTime whose difference is all zero falls through to the disabled
						// state below and leaves the label unchanged.
						if ((diffTime.Hour > 0) || (diffTime.Min > 0) || (diffTime.Sec > 0))
		                {
							// The parts are not zero-padded, so 1 hour 5 minutes 9 seconds shows
							// as 1:5:9.
							m_labTime.text = m_WillCloseText + " " + diffTime.Hour.ToString() + ":" + diffTime.Min.ToString() + ":" + diffTime.Sec.ToString();
		                    Enabled = true;
		                    return Enabled;
		                }
					}
					else
					{
						// A CloseTime of zero or less means the activity is not running: the label
						// counts down to NextOpenTime and the tab ends up disabled.
						int NextOpenTime = activityInfo.getInt("NextOpenTime");
						EvdeRo.SWIGTYPE_p_time_t mNextOpenTime = EvdeRo.EvdeRoCore.IntToTime(NextOpenTime);
			            EvdeRo.SWIGTYPE_p_time_t mNextToAfterTime = EvdeRo.EvdeRoCore.getCore().CalcNowToAfterTime(mNextOpenTime);
		                EvdeRo.TimeHMS diffTime = EvdeRo.EvdeRoCore.TimeDiffToHMS(mNextToAfterTime);
						m_labTime.text = m_WaitingOpenText + " " + diffTime.Hour.ToString() + ":" + diffTime.Min.ToString() + ":" + diffTime.Sec.ToString();
					}
		        }
			}
	    }
	    Enabled = false;
	    return Enabled;
	}

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		CheckEnable();
	}

	void OnClick()
	{
        if (Selected == false)
        {
			m_Category.CurSelectedItem = this;
        }
	}
	
	public void init(ActivityPVECategory Category, EvdeRo.IStrKeyValueContainer Container)
	{
		m_Category = Category;
		string name = Container.getString("Name");
		labName.text = name;
		labName.color = m_NormalColor;
		m_Container = Container;
		m_Description = Container.getString("Description");
		m_ActivityId = Container.getInt("ActivityId");
		CheckEnable();
	}
}
