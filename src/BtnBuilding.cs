using Initialize;
using Initialize.Login;
using Initialize.LogicArgs;
using EvdeRo;
using UnityEngine;
/**
* 
* 建筑按钮
*/

public class BtnBuilding : MonoBehaviour
{ 
    public UILabel m_labLevel;//建筑等级
    public BuildingItem m_BI;//建筑条目
    public BuildingDialog m_BuildingDialog;//建筑对话框
    public BuildingType m_BuildingType;//建筑类型
    IBuildingManager m_BM;//建筑管理器
    CCtrlerPlayerBaseInfo m_CPBI;//控制器玩家基本信息
    void Start()
    {
        m_BM = EvdeRoCore.getCore().getBuildingManager();//获得建筑管理器
        if (m_BM != null)//如果建筑管理器不为null，则
        {
            m_CPBI = EvdeRoCore.getMyPlayerBaseInfoCtrler();//获得控制器玩家基本信息
            m_BI = m_CPBI.getBuildingItem(m_BuildingType);//获得建筑条目
        }
    }
    void Update()
    {
        // Hides the button and turns off its collider while the building is locked, keeping the
        // object active so Update keeps running and can show it again once unlocked.
        if (m_BM != null && EvdeRoCore.getCore().getPlayerManager().getMyPlayerEntity() != null)//如果建筑管理器不为null且获得的玩家实体不为null，则
        {
            bool l_bEnabled = m_CPBI.checkBuildingEnabled(m_BuildingType);//检查建筑是否已解锁，true为可操作
            foreach (UIWidget l_Widget in GetComponentsInChildren<UIWidget>(true))
            {
                l_Widget.enabled = l_bEnabled;//按是否解锁设置控件的显示状态
            }
            Collider l_Collider = GetComponent<Collider>();
            if (l_Collider != null)
            {
                l_Collider.enabled = l_bEnabled;//按是否解锁设置是否可点击
            }
            m_labLevel.text = m_CPBI.getBuildingLevel(m_BuildingType).ToString();//设置等级
        }
    }

    void OnClick()
    {
        m_BuildingDialog.m_BuildingType = m_BuildingType;//设置建筑类型
        // Deactivating first makes the next activation run the dialog's OnEnable again, which
        // refreshes it for the type set above.
        NGUITools.SetActive(m_BuildingDialog.gameObject, false);//不激活建筑对话框
        NGUIHelper.PopShow(m_BuildingDialog.gameObject);//弹出显示建筑对话框
    }

}
