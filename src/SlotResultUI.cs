/*
 * Shows the card from a one-card draw. refresh picks the friendly, gold or timed slot from
 * SlotUI.m_ST and takes that slot's first new card name. It finds the matching entity in the
 * player's card bag, initializes m_CardInfo with it while hidden, and switches on m_FlyCard.
 * refresh is called from CameraAnimationEvent.OnCameraMoveInEnd and from OnVisible.
 */
using UnityEngine;

public class SlotResultUI : MonoBehaviour {
    public CardBagItem m_CardInfo;
    public UIPanel pnlSlotResultTen;  
    public GameObject m_FlyCard;    

	// Use this for initialization
	void Start () {
        
	}

    void OnVisible()
    {
        refresh();
    }

    void OnEnable()
    {
                
    }

    void OnDisable()
    {
        
    }

    void OnApplicationQuit()
    {
        
    }

    void OnDestroy()
    {
        
    }
    public void refresh()
    {
        EvdeRo.IPlayerManager mgr = EvdeRo.EvdeRoCore.getCore().getPlayerManager();
        if (mgr != null)
        {
            string front_card = string.Empty;
            switch (SlotUI.m_ST)
            {
                case SlotUI.ESlotActionType.satFriendOne:
                    {
                        front_card = EvdeRo.EvdeRoCore.getCore().getFriendlySlot().getNewCardName(0);
                    } break;
                case SlotUI.ESlotActionType.satGoldOne:
                    {
                        front_card = EvdeRo.EvdeRoCore.getCore().getGoldSlot().getNewCardName(0);
                    }
                    break;
                case SlotUI.ESlotActionType.satTimeOne:
                    {
                        front_card = EvdeRo.EvdeRoCore.getCore().getTimedSlot().getNewCardName(0);
                    }
                    break;
            }
            
            EvdeRo.IEntity entity = mgr.getMyPlayerEntity();
            EvdeRo.IEntityContainer cards = mgr.getCardBagContainer(entity);
            EvdeRo.IEntity temp = cards.getEntity(front_card);
            m_CardInfo.InitializeCard(temp);
            // The card starts hidden. When m_FlyCard carries CardFlyOut with m_CBI set to this
            // item, that component activates the card at the end of its fly-out clip.
            NGUITools.SetActive(m_CardInfo.gameObject, false);
            NGUITools.SetActive(m_FlyCard, true);
        }
    }

	// Update is called once per frame
	void Update () {
	
	}
}
