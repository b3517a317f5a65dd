/*
 * Handles the role-creation button. It checks the nickname, takes the starting card from the front
 * card of the card animation, and asks the player manager to create the role. A login listener is
 * registered while the object is enabled and removed when it is disabled, quit or destroyed. The
 * listener holds this button and the failure hint.
 */
using UnityEngine;

public class btnSelectInitCard : MonoBehaviour
{
    public UIInput edtNickName;
    public UIButton m_btnEnter;
    public int m_MaxLength;
    public string m_NickNameTooLong;
    public string m_NickNameIsEmpty;
    public string m_CreateRoleFailHint;
    public CardsAnimationScript m_CardsAnimationScript;

    private LoginPlayManangerListener m_PlayManangerListener = null;

    // Use this for initialization
	void Start () 
    {
        RegisterListener();
	}
	
	// Update is called once per frame
	void Update () 
    {
	}

    void OnClick()
    {
        // The empty check runs before line breaks are stripped from the name.
        if (string.IsNullOrEmpty(edtNickName.text))
        {
            Hint.ShowHint(m_NickNameIsEmpty);
            return;
        }
        int frontCard = m_CardsAnimationScript.findFrontCard();
        EvdeRo.IElementDefine define = EvdeRo.EvdeRoCore.getElementSystem().getDefineLibrary().getElementDefine("InitCardList");
        EvdeRo.IStrKeyValueContainer propertyDefaultValues = define.getPropertyDefaultValues();
        // The front card's index picks which "CardName" key of the "InitCardList" definition
        // supplies the starting card.
        string cardNameKey = "CardName" + frontCard;                    
        string strCardName = propertyDefaultValues.getString(cardNameKey);

        edtNickName.text = edtNickName.text.Replace("\n", string.Empty);
        edtNickName.text = edtNickName.text.Replace("\r", string.Empty);
        
        // The limit is exclusive: with m_MaxLength 8, a 7-character name is accepted and an
        // 8-character one is rejected.
        if (edtNickName.text.Length < m_MaxLength)
        {
            EvdeRo.EvdeRoCore.getCore().getPlayerManager().createRole(edtNickName.text, strCardName);
        }else
        {
            Hint.ShowHint(m_NickNameTooLong);
            return;
        }
        
        // The button is disabled only after a create request has been sent, which prevents a
        // duplicate request.
        m_btnEnter.enabled = false;
    }

	void OnEnable()
    {
        RegisterListener();
    }
	
	void OnDisable()
    {
        ClearListener();
    } 

    void OnApplicationQuit()
    {
        ClearListener();
    }

    void OnDestroy()
    {
        ClearListener();
    }

    /// <summary>
    /// Creates the listener once with a back reference and the failure hint, then registers it with
    /// the player manager.
    /// </summary>
    void RegisterListener()
    {
        if (m_PlayManangerListener == null)
        {
            m_PlayManangerListener = new LoginPlayManangerListener();
            m_PlayManangerListener.m_BtnEnter = this;
            m_PlayManangerListener.CreatRoleFialHint = m_CreateRoleFailHint;
        }

        EvdeRo.EvdeRoCore.getCore().getPlayerManager().registerListener(m_PlayManangerListener);
    }    

    /// <summary>
    /// Unregisters and drops the listener, so the next RegisterListener builds a fresh one.
    /// </summary>
    void ClearListener()
    {
        if (m_PlayManangerListener != null)
        {
            EvdeRo.EvdeRoCore.getCore().getPlayerManager().unregisterListener(m_PlayManangerListener);
            m_PlayManangerListener = null;
        }
    }
    
}
