/*
 * One row in the notice list. Init binds the row to a notice entity, shows its content and shows
 * or hides the "new" marker by its state. Clicking marks the notice read through the notice
 * manager. For some notice tags it also opens the related main city function.
 */
using UnityEngine;
using EvdeRo;
public class NotifyItem : MonoBehaviour {
    public UILabel m_labTitle;
    public UISprite m_spNew;
    public CCtrlerNoticeBaseInfo m_CNBI;
    IEntity m_pEntity;
    public MainCityUICenter m_UICenter;
    public string getName()
    {
        // Pads the receive time to seven digits, so 1234 becomes "0001234".
        return m_CNBI.getNoticeReceiveTime().ToString("D7");
    }
    /// <summary>
    /// Must run before OnClickRead, which uses the entity and controller stored here.
    /// </summary>
    public void Init(IEntity pEntity)
    {
        m_pEntity = pEntity;
        m_CNBI = EvdeRoCore.getMyNoticeBaseInfoCtrler(pEntity);
        m_labTitle.text = m_CNBI.getNoticeContent();
        if (m_CNBI.getNoticeState() == NoticeState.nsNew)
        {
            NGUITools.SetActive(m_spNew.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(m_spNew.gameObject, false);
        }
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnClickRead()
    {
        var _NManager = EvdeRoCore.getCore().getNoticeManager();
        if (_NManager != null)
        {
            var _UniqueID = EvdeRoCore.getUniqueId(m_pEntity);
            _NManager.readNotice(_UniqueID);
            // Tags without a case are still marked read but open nothing; both trade tags open the
            // card shop.
            switch ((NoticeTag)(int)m_CNBI.getNoticeTag())
            {
            case NoticeTag.NoticeTag_RobCoin:
                m_UICenter.OpenFunction(MainCityUICenter.mRobFunctionName);
                break;
            case NoticeTag.NoticeTag_Trade_DEAL:
                m_UICenter.OpenFunction(MainCityUICenter.mCardShopFunctionName);
                break;
            case NoticeTag.NoticeTag_Trade_UNSELL:
                m_UICenter.OpenFunction(MainCityUICenter.mCardShopFunctionName);
                break;
            case NoticeTag.NoticeTag_Ladder:
                m_UICenter.OpenFunction(MainCityUICenter.mPVPFunctionName);
                break;
            case NoticeTag.NoticeTag_EquipRenting:
                m_UICenter.OpenFunction(MainCityUICenter.mEquipFunctionName);
                break;
            }
        }
    }
}
