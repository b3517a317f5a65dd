/*
 * Toggles the fight and card panels between expanded and collapsed, with animations. m_bExpan
 * starts true, so the first click collapses them: the button clip plays forward and both panel
 * clips play in reverse, disabling the panels afterwards. The next click plays the button clip in
 * reverse and enables each panel before playing its clip forward.
 */
using UnityEngine;

public class btnPop : MonoBehaviour {
    public UIPanel m_pnlFight;
    public UIPanel m_pnlCard;
    public string m_ExpanBGName;
    public string m_ContractBGName;
    public UISprite m_BG;
    bool m_bExpan = true;
    void OnClick()
    {
        // Flipped before the branch, so the branch handles the state just entered, not the
        // previous one.
        m_bExpan = !m_bExpan;
        if (m_bExpan)
        {
            Animation _Ani = GetComponent<Animation>();
            ActiveAnimation.Play(_Ani, "btnPOP", AnimationOrTween.Direction.Reverse);
            _Ani = m_pnlFight.GetComponent<Animation>();
            ActiveAnimation.Play(_Ani, "ExpainFightPanel", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
            _Ani = m_pnlCard.GetComponent<Animation>();
            ActiveAnimation.Play(_Ani, "ExpainCard", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
        }
        else
        { 
            Animation _Ani = GetComponent<Animation>();
            ActiveAnimation.Play(_Ani, "btnPOP", AnimationOrTween.Direction.Forward);
            _Ani = m_pnlFight.GetComponent<Animation>();
            ActiveAnimation.Play(_Ani, "ExpainFightPanel", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterReverse);
            _Ani = m_pnlCard.GetComponent<Animation>();
            ActiveAnimation.Play(_Ani, "ExpainCard", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterReverse);
        }

    }
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
