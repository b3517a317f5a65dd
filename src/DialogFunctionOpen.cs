/*
 * Presents the dialog announcing a function unlocked at the player's current level and lets the
 * player jump to that function's scene. ShowDialog first ties the OK button into new-player guide
 * stage 6, then Show looks up the entry for the level. Entries flagged ShowDialog get an icon, a
 * sound and a firework effect, while others are passed to DialogUpgrade as a hint. The entry is
 * kept in m_FunctionItem so OnClickOpen can later read its Scene and Param. The firework object is
 * tracked so that closing, opening or disabling the dialog removes it.
 */
using UnityEngine;
using EvdeRo;


public class DialogFunctionOpen : MonoBehaviour  {

    public GameObject m_Dialog;
    public UISprite m_spIcon;
    public UIButton m_ok;
    public static DialogFunctionOpen Instance;
    public AudioClip m_Sound;
    private IStrKeyValueContainer	m_FunctionItem;
    private GameObject _fireworks;


    public void PlayFireWorks()
    {
        GameObject fireWorksEffect = (GameObject)Resources.Load("Effects/UI/UI_F", typeof(GameObject));

        if (fireWorksEffect == null)
        {
            return;
        }

        _fireworks = NGUITools.AddChild(m_Dialog, fireWorksEffect);

        if (_fireworks != null)
        {
            // set zorder above graphic
            _fireworks.transform.localPosition = new Vector3(0, 0, -100);
            // Putting the effect on this object's layer keeps it drawn by the same UI camera as
            // the dialog.
            NGUITools.SetLayer(_fireworks, gameObject.layer);
        }

    }

     void OnClickCancel()
     {
        NGUITools.SetActive(m_Dialog, false);

        if (_fireworks != null)
        {
            Destroy(_fireworks);
            _fireworks = null;
        }
    }

     void OnDisable()
     {
        if (_fireworks != null)
        {
            Destroy(_fireworks);
            _fireworks = null;
        }
    }
   
	void Awake()
	{
        if (Instance)
		{
			Destroy(gameObject);
		}
		else
		{
		 DontDestroyOnLoad(gameObject);
		 Instance = this;
		}
	}

    /// <summary>
    /// Returns true only when this dialog itself is displayed; a missing entry, or one without the
    /// ShowDialog flag, yields false.
    /// </summary>
    bool Show()
    {
        int level = PlayerInfoHelpler.getMyPlayerLevel();

        m_FunctionItem = Core.getCore().getFunctionOpenLevel().GetOpenFunction(level);

        if (m_FunctionItem != null)
        {
            if (m_FunctionItem.getBool("ShowDialog"))
            {
                m_spIcon.spriteName = m_FunctionItem.getString("Icon");
                NGUITools.SetActive(m_Dialog, true);

                if (m_Sound != null)
                {
                    NGUITools.PlaySound(m_Sound);
                }

                PlayFireWorks();

                return true;
            }
            else
            {
                DialogUpgrade.ShowDialog(m_FunctionItem.getString("OpenHint"));
                return false;
            }
        }
        return false;
    }

    void OnClickOpen()
    {
        if (m_FunctionItem != null)
        {
            if (PlayerInfoHelpler.isValidMyPlayer())
            {
                EvdeRoCore.getCore().getPVE().clear();
                EvdeRoCore.getCore().getPVPTopList().clear();
            }

            FresherGuide guide = FresherGuide.Instance;
            if (guide != null && !guide.Finished)
            {
                guide.Close();
            }

            NGUITools.SetActive(m_Dialog, false);

            string scene = m_FunctionItem.getString("Scene");
            string param = m_FunctionItem.getString("Param");

            LevelLoading.LoadLevel(scene, param);

            // Goto only acts when the guide's current stage is 7, so this moves the guide into its
            // upgrade steps once the Upgrade scene has been chosen.
            if (scene == "Upgrade" && guide != null && !guide.Finished)
            {
                guide.Goto(7, 0);
            }
        }

        if (_fireworks != null)
        {
            Destroy(_fireworks);
            _fireworks = null;
        }
    }


    public static bool ShowDialog()
    {
        if (Instance == null)
        {
           return false;
        }

        FresherGuide guide = FresherGuide.Instance;
        if (guide != null && !guide.Finished)
        {
            // The button is registered before Show runs, so the guide's mask can be placed over it
            // when stage 6 starts.
            guide.RegisterTrigger(6, 0, Instance.m_ok.gameObject);
            guide.StartGuide(6);
        }

        return Instance.Show();
    }
}
