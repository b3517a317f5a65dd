/*
 * While this panel is enabled, it hides the main UI, the city and the 3D scene, as well as the
 * chat and player info panels, and slides itself in with the MoveLeft animation. Disabling it
 * hides the Waiting indicator and reactivates the main UI, the city and the 3D scene, but not the
 * chat or player info panels.
 */
using UnityEngine;

public class AutoReturnMainUI : MonoBehaviour {

    public GameObject MainUI;
    public GameObject MainCity;
    public GameObject UI3D;
	// Use this for initialization
	void Start () {
		
	}

    /// <summary>
    /// GameObject.Find only returns active objects, so the three references are resolved while
    /// still visible and kept in fields for OnDisable, which could not find them once they are
    /// deactivated.
    /// </summary>
    void OnEnable()
    {
        if (UI3D == null)
        {
            UI3D = GameObject.Find("3DScene");
        }

        if (MainCity == null)
        {
            MainCity = GameObject.Find("City");
        }

        if (MainUI == null)
        {
            MainUI = GameObject.Find("pnlMain");
        }

        GameObject pnlChat = GameObject.Find("pnlChat");

        if (pnlChat != null)
        {
            NGUITools.SetActive(pnlChat, false);
        }

        GameObject pnlPlayerInfo = GameObject.Find("pnlPlayerInfo");
        if (pnlPlayerInfo != null)
        {
            NGUITools.SetActive(pnlPlayerInfo, false);
        }

        if (UI3D != null)
        {
			NGUITools.SetActive(UI3D, false);	
        }

        if (MainUI != null)
        {
            NGUITools.SetActive(MainUI, false);
        }

        if (MainCity != null)
        {
            NGUITools.SetActive(MainCity, false);
        }

        Animation anim = gameObject.GetComponent<Animation>();
        if (anim != null)
        {
            ActiveAnimation.Play(anim, "MoveLeft", AnimationOrTween.Direction.Forward,
                AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
        }
    }

    void OnDisable()
    {
        Waiting.Hide();
        if (UI3D != null)
        {
            NGUITools.SetActive(UI3D, true);
        }
        if (MainUI != null)
        {
            NGUITools.SetActive(MainUI, true);
        }
        if (MainCity != null)
        {
            NGUITools.SetActive(MainCity, true);
        }
    }
}
