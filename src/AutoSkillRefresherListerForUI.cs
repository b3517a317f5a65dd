/*
 * Turns failed skill refresh and replace results into UI feedback. A gold shortage opens the
 * top-up dialog. Any other code shows its localized message and redraws m_UI. Both handlers share
 * this logic and first hide the waiting indicator.
 */
using UnityEngine;
using EvdeRo;

public class  AutoSkillRefresherListerForUI : IAutoSkillRefresherListener{
	public AutoSkillRefresh		m_UI;
	
	public AutoSkillRefresherListerForUI(){
	}
	

	public override void  onRefresh( IAutoSkillRefresher pAutoSkillRefresher, int ErrorCode ){
		// 这里是失败，因为成功会直接调用技能刷新
		Waiting.Hide();
		if( ErrorCode == EvdeRoCore.AutoSkillRefresher_ErrorCode_GoldNotEnough ){
			// 金钱不足需要购买元宝
			DialogPayMoney.ShowDialog();
			return;
		}
		
		// 显示文字提示
		string		strError = Core.getLanguageText( AutoSkillRefreshErrorCode.StrErrorCode[ErrorCode] );
		Hint.ShowHint( strError, false );

		
		m_UI.Refresh();
	}
	/// 替换
	public override void  onReplace( IAutoSkillRefresher pAutoSkillRefresher, int ErrorCode ){
		// 这里是失败，因为成功会直接调用技能刷新
		Waiting.Hide();
		if( ErrorCode == EvdeRoCore.AutoSkillRefresher_ErrorCode_GoldNotEnough ){
			// 金钱不足需要购买元宝
			DialogPayMoney.ShowDialog();
			return;
		}
		
		// 显示文字提示
		string		strError = Core.getLanguageText( AutoSkillRefreshErrorCode.StrErrorCode[ErrorCode] );
		Hint.ShowHint( strError, false );

		
		m_UI.Refresh();
	}
}
