/*
 * Shows one map of an activity category as a button whose name, position, power text and icon come
 * from the map's key-value config in init. Each frame the button copies the enabled state of the
 * category item it belongs to. Clicking an enabled button asks the PVE core to start that map as
 * an activity, and known failures become dialogs or hints.
 */
using UnityEngine;

public class ActivityItem : MonoBehaviour
{
	public UILabel m_labName;
	public UIButton m_Btn;
	public UISprite m_BG;
	public UISprite m_spIcon;
	public UILabel m_labPower;
	/// <summary>
	/// Format string for the power label; init fills its {0} with the map's "Power" value, so
	/// "Power {0}" and 120 give "Power 120".
	/// </summary>
	public string m_PowerText;
	public string m_BGNormalName;
	public string m_BGDisableName;
	bool m_bEnable = false;
	ActivityPVECategoryItem m_CategoryItem = null;
	EvdeRo.CVector2 m_Pos;
	string m_MapKey = null;
	EvdeRo.IStrKeyValueContainer m_MapInfo = null;
	public bool Enabled
	{
		get {return m_bEnable;}
		set
		{
			m_bEnable = value;
			if (m_bEnable == true)
			{
				m_spIcon.spriteName = m_BGNormalName;
			}
			else
			{
				m_spIcon.spriteName = m_BGDisableName;
			}
		}
	}

	public void init(ActivityPVECategoryItem CategoryItem, string Key,EvdeRo.IStrKeyValueContainer MapInfo)
    {
        m_CategoryItem = CategoryItem;
        m_MapKey = Key;
		m_MapInfo = MapInfo;
		string strName = m_MapInfo.getString("Name");
		m_labName.text = strName;

		m_Pos = m_MapInfo.getVector2("UIPos");
		Vector3 Position = new Vector3(m_Pos.x, m_Pos.y, 0.0f);
		m_Btn.transform.localPosition = Position;

		Enabled = true;

		int power = m_MapInfo.getInt("Power");
		m_labPower.text = string.Format(m_PowerText, power);

		m_BGNormalName = m_MapInfo.getString("Sprite");
		m_BGDisableName = m_BGNormalName + "Disable";
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// This overwrites the state every frame, so the Enabled = true set in init lasts only
		// until the first Update; after that the button follows its category's open state.
		Enabled = m_CategoryItem.Enabled;
	}

	void OnClick()
	{
		if (Enabled)
		{
		    EvdeRo.EPVEError retVal = EvdeRo.EPVEError.peOk;
		    retVal = EvdeRo.EvdeRoCore.getCore().getPVE().start(m_MapKey, EvdeRo.EPVEType.ptActivity);
		    if (retVal == EvdeRo.EPVEError.peCardBagIsFull)
		    {
		        DialogCardBagFull.ShowDialog();
		        return;
		    }
		    if (retVal == EvdeRo.EPVEError.peEquipBagIsFull)
		    {
		        DialogEquipBagFull.ShowDialog();
		        return;
		    }

		    if (retVal != EvdeRo.EPVEError.peOk)
		    {
		        // Any other failure uses the enum's integer value as an index into
		        // PVEErrorInfo.strErrorText to get a language key; peOk shows nothing.
		        string ErrorMessage = Core.getLanguageText(PVEErrorInfo.strErrorText[(int)retVal]);
		        Hint.ShowHint(ErrorMessage, false);
		    }
		}
	}
}
