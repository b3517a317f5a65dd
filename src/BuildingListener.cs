/*
 * Receives the building manager's results for the four requests BuildingDialog sends and updates
 * that dialog. Each callback first hides the waiting screen shown when the request went out. On
 * success it refreshes m_UI and shows a localized success hint; otherwise it shows the text found
 * by indexing BuildingErrorCode.StrErrorCode with the error code.
 */
using Initialize;
using Initialize.Login;
using Initialize.LogicArgs;
using EvdeRo;
using UnityEngine;
/**
* 建筑监听者
*/
public class BuildingListener : IBuildingManagerListener
{
    /// <summary>
    /// Set by BuildingDialog.registerListener; success paths call it without a null check.
    /// </summary>
    public BuildingDialog m_UI;

    public override void onCleanBuildQueueCooling(IBuildingManager pBuildingManager, int ErrorCode, int Index)
    {
        Waiting.Hide();
        // Gold shortage is checked before success or failure and returns, so it opens the pay
        // dialog instead of an error hint.
        if (ErrorCode == EvdeRoCore.Building_ErrorCode_GoldNotEnough)//如果是因为元宝不足，则
        {
            DialogPayMoney.ShowDialog();//显示元宝不足对话框
            return;
        }
        if (ErrorCode == EvdeRoCore.Building_ErrorCode_Success)//如果清除建筑队列冷却时间成功，则
        {
            m_UI.Refresh();//刷新
            string l_str = Core.getLanguageText(BuildingErrorCode.StrCleanBuildQueueCoolingOK);
            Hint.ShowHint(l_str, false);
        }
        else//清除建筑队列冷却时间失败
        {
            string l_str = Core.getLanguageText(BuildingErrorCode.StrErrorCode[ErrorCode]);//获得错误描述
            Hint.ShowHint(l_str, false);//弹出提示
        }
    }
    public override void onUpgrade(IBuildingManager pBuildingManager, int ErrorCode, BuildingType Type, int Index)
    {
        Waiting.Hide();
        FresherGuide l_FG = FresherGuide.Instance;
        if (ErrorCode == EvdeRoCore.Building_ErrorCode_Success)//如果建筑升级成功，则
        {
            // After a successful upgrade the dialog is redrawn first, then the level-up sound and
            // the fireworks play, then the success hint shows.
            m_UI.Refresh();//刷新
            m_UI.PlayLvlupSound();//播放升级声
            m_UI.PlayFireWorks();//播放烟花效果
            string l_str = Core.getLanguageText(BuildingErrorCode.StrUpgradeOK);//"建筑升级成功！"
            Hint.ShowHint(l_str, false);//弹出提示
        }
        else//升级失败
        {
            string l_str = Core.getLanguageText(BuildingErrorCode.StrErrorCode[ErrorCode]);//获得错误代码文字
            Hint.ShowHint(l_str, false);//弹出提示
        }
    }
    public override void onLevy(IBuildingManager pBuildingManager, int ErrorCode)
    {
        Waiting.Hide();
        FresherGuide l_FG = FresherGuide.Instance;
        if (ErrorCode == EvdeRoCore.Building_ErrorCode_Success)//如果征收成功的话，则
        {
            // A successful levy plays the coin sound before the dialog redraw.
            UISound l_Sound = UISound.getUISound();
            l_Sound.PlayReceiveCoin();//播放收金币的音效
            m_UI.Refresh();//刷新
            string l_str = Core.getLanguageText(BuildingErrorCode.StrLevyOK);//收税成功！
            Hint.ShowHint(l_str, false);//弹出提示
        }
        else//征收失败
        {
            string l_str = Core.getLanguageText(BuildingErrorCode.StrErrorCode[ErrorCode]);
            Hint.ShowHint(l_str, false);
        }
    }
    public override void onCleanLevyCooling(IBuildingManager pBuildingManager, int ErrorCode)
    {
        Waiting.Hide();
        if (ErrorCode == EvdeRoCore.Building_ErrorCode_Success)//如果清除征收冷却成功，则
        {
            m_UI.Refresh();//刷新
            string l_str = Core.getLanguageText(BuildingErrorCode.StrCleanLevyCoolingOK);
            Hint.ShowHint(l_str, false);
        }
        else//清除征收冷却失败
        {
            string l_str = Core.getLanguageText(BuildingErrorCode.StrErrorCode[ErrorCode]);//获得错误代码文字
            Hint.ShowHint(l_str, false);//弹出提示
        }
    }
}
