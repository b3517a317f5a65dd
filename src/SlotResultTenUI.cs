/*
 * Fills the ten-card result screen. refresh reads the static SlotUI.m_ST to choose the friendly,
 * gold or timed slot. It looks up each newly drawn card by name in the player's card bag and
 * initializes one CardBagItem per card, leaving each hidden. Finally it switches on m_FlyCard.
 */
using UnityEngine;

public class SlotResultTenUI : MonoBehaviour {
    public CardBagItem[] m_Cards;
    public UIPanel pnlSlotResult;    
    public GameObject m_FlyCard;    

	// Use this for initialization
	void Start () {
        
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
        // The presence of the timed slot gates the whole refresh. If it is null, no card is set
        // and m_FlyCard stays as it is.
        EvdeRo.ITimedSlot tmSlot = EvdeRo.EvdeRoCore.getCore().getTimedSlot();
        if (tmSlot != null)
        {
            EvdeRo.IPlayerManager mgr = EvdeRo.EvdeRoCore.getCore().getPlayerManager();
            EvdeRo.IEntity entity = mgr.getMyPlayerEntity();
            EvdeRo.IEntityContainer cards = mgr.getCardBagContainer(entity);
            switch(SlotUI.m_ST)
            {
                case SlotUI.ESlotActionType.satFriendTen:
                    { 
                        EvdeRo.IFriendlySlot fl = EvdeRo.EvdeRoCore.getCore().getFriendlySlot();                       
                        // The loop runs to the slot's new-card count and indexes m_Cards directly,
                        // so m_Cards needs at least that many entries. A draw of ten fills
                        // m_Cards[0] to m_Cards[9].
                        for (int i = 0; i < fl.getNewCardCount(); ++i)
                        {
                            EvdeRo.IEntity temp = cards.getEntity(fl.getNewCardName(i));
                            m_Cards[i].InitializeCard(temp);
                            NGUITools.SetActive(m_Cards[i].gameObject, false);
                        }
                    }break;
                case SlotUI.ESlotActionType.satGoldTen:
                    {                        
                        EvdeRo.IGoldSlot gl = EvdeRo.EvdeRoCore.getCore().getGoldSlot();
                        for (int i = 0; i < gl.getNewCardCount(); ++i)
                        {
                            EvdeRo.IEntity temp = cards.getEntity(gl.getNewCardName(i));
                            m_Cards[i].InitializeCard(temp);
                            NGUITools.SetActive(m_Cards[i].gameObject, false);
                        }
                    } break;
                case SlotUI.ESlotActionType.satTimeTen:
                    {
                        for (int i = 0; i < tmSlot.getNewCardCount(); ++i)
                        {
                            EvdeRo.IEntity temp = cards.getEntity(tmSlot.getNewCardName(i));
                            m_Cards[i].InitializeCard(temp);
                            NGUITools.SetActive(m_Cards[i].gameObject, false);
                        }
                    } break;
            }
            // Runs for any m_ST value. Single-draw values match no case and leave the cards
            // untouched.
            NGUITools.SetActive(m_FlyCard, true);
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
