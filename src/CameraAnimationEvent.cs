/*
 * Runs the camera move between the slot panel and the result screens, and starts the next step
 * when each move ends. MoveIn restarts the slot particle and plays the in clip. An event that
 * Start adds near the end of that clip calls OnCameraMoveInEnd, which shows the single or ten-card
 * result according to the static SlotUI.m_ST. The again and return handlers rewrite m_ST and call
 * MoveOut, whose clip-end event calls OnCameraMoveOutEnd. That method reruns the matching SlotUI
 * draw, or shows the slot panel for satNone. Slot listeners stay registered while the component is
 * enabled.
 */
using UnityEngine;

public class CameraAnimationEvent : MonoBehaviour {

    public AudioClip m_Sound;

    public UIPanel m_pnlSlots;
    public SlotResultUI m_SlotResultUI;
    public SlotResultTenUI m_SlotResultTenUI;
    /// <summary>
    /// Must hold clips named by CameraMoveInAniName and CameraMoveOutAniName, because Start indexes
    /// it by those names and adds end events to both clips.
    /// </summary>
    public Animation m_CarmeraAni;
    public SlotUI m_SlotUI;
    public float m_MoveInOffset;
    public UIButton m_btnReturn;
    public UIButton m_btnClose;

    private FriendlySlotListenerForUI m_FriendlySlotListener;
    private GoldSlotListenerForUI m_GoldSlotListener;
    private TimedSlotListenerForUI m_TimedSlotListener;


    private string CameraMoveInAniName = "Door";
    private string CameraMoveOutAniName = "DoorBack";

    public void MoveIn()
    {
        if(m_Sound != null)
            NGUITools.PlaySound(m_Sound);
        // Stop and Clear before Play restart the particle effect from empty, so particles from an
        // earlier draw do not carry into this one.
        m_SlotUI.m_SlotParticle.Stop();
        m_SlotUI.m_SlotParticle.Clear();
        m_SlotUI.m_SlotParticle.Play();
        m_CarmeraAni.Play(CameraMoveInAniName);
    }

    public void MoveOut()
    {
        Debug.Log("MoveOut");
        // Each panel is swiped closed only if it is active, so MoveOut closes whatever is showing,
        // whether a result screen or the slot panel.
        if (NGUITools.GetActive(m_pnlSlots.gameObject))
            NGUIHelper.SwipingClose(m_pnlSlots.gameObject);
        if (NGUITools.GetActive(m_SlotResultUI.gameObject))
            NGUIHelper.SwipingClose(m_SlotResultUI.gameObject);
        if (NGUITools.GetActive(m_SlotResultTenUI.gameObject))
            NGUIHelper.SwipingClose(m_SlotResultTenUI.gameObject);
        m_SlotUI.m_SlotParticle.Stop();
        m_CarmeraAni.Play(CameraMoveOutAniName);
    }




    private void OnClickOneAgain()
    {
        // Maps either draw of a slot kind to that kind's single draw, e.g. satFriendTen becomes
        // satFriendOne. satNone matches no case and stays as it is, so OnCameraMoveOutEnd then
        // shows the slot panel instead of drawing.
        switch (SlotUI.m_ST)
        {
            case SlotUI.ESlotActionType.satFriendOne:
            case SlotUI.ESlotActionType.satFriendTen:
                {
                    SlotUI.m_ST = SlotUI.ESlotActionType.satFriendOne;                    
                }break;
            case SlotUI.ESlotActionType.satGoldOne:
            case SlotUI.ESlotActionType.satGoldTen:
                {
                    SlotUI.m_ST = SlotUI.ESlotActionType.satGoldOne;
                }
                break;
            case SlotUI.ESlotActionType.satTimeOne:
            case SlotUI.ESlotActionType.satTimeTen:
                {
                    SlotUI.m_ST = SlotUI.ESlotActionType.satTimeOne;                    
                }
                break;
        }
        // Activating the ten-card result and hiding the single one makes the ten-card panel the
        // one that MoveOut swipes closed.
        NGUITools.SetActive(m_SlotResultTenUI.gameObject, true);
        NGUITools.SetActive(m_SlotResultUI.gameObject, false);     
        MoveOut();
    }
    private void OnClickTenAgain()
    {

        // The same mapping as OnClickOneAgain, but to the ten-draw value. For example, satGoldOne
        // becomes satGoldTen, which OnCameraMoveOutEnd turns into a SlotGoldTen call once the out
        // clip ends.
        switch (SlotUI.m_ST)
        {
            case SlotUI.ESlotActionType.satFriendOne:
            case SlotUI.ESlotActionType.satFriendTen:
                {
                    SlotUI.m_ST = SlotUI.ESlotActionType.satFriendTen;
                }
                break;
            case SlotUI.ESlotActionType.satGoldOne:
            case SlotUI.ESlotActionType.satGoldTen:
                {
                    SlotUI.m_ST = SlotUI.ESlotActionType.satGoldTen;
                }
                break;
            case SlotUI.ESlotActionType.satTimeOne:
            case SlotUI.ESlotActionType.satTimeTen:
                {
                    SlotUI.m_ST = SlotUI.ESlotActionType.satTimeTen;
                }
                break;
        }
        NGUITools.SetActive(m_SlotResultTenUI.gameObject, true);
        NGUITools.SetActive(m_SlotResultUI.gameObject, false);
        MoveOut();
    }
    private void OnClickReturnAgain()
    {
        SlotUI.m_ST = SlotUI.ESlotActionType.satNone;
        MoveOut();
    }

    /// <summary>
    /// Fired by the in-clip event, m_MoveInOffset seconds before the clip ends. The result panel is
    /// picked from m_ST, which the SlotUI draw methods set before they extract.
    /// </summary>
    private void OnCameraMoveInEnd()
    {

        switch (SlotUI.m_ST)
        {
            case SlotUI.ESlotActionType.satFriendOne:
            case SlotUI.ESlotActionType.satGoldOne:
            case SlotUI.ESlotActionType.satTimeOne:
                {
                    NGUITools.SetActive(m_SlotResultUI.gameObject, true);
                    m_SlotResultUI.refresh();
                }
                break;
            case SlotUI.ESlotActionType.satFriendTen:
            case SlotUI.ESlotActionType.satGoldTen:
            case SlotUI.ESlotActionType.satTimeTen:
                {
                    NGUITools.SetActive(m_SlotResultTenUI.gameObject, true);
                    m_SlotResultTenUI.refresh();
                }
                break;
        }
        // After a single gold result, an unfinished beginner guide gets triggers 1 and 2 of guide
        // 10 bound to the return and close buttons. SlotUI.Start binds trigger 0 of the same guide
        // to m_btnGemSlot.
        if(SlotUI.m_ST == SlotUI.ESlotActionType.satGoldOne)
        {
            FresherGuide fs = FresherGuide.Instance;
            if (fs != null && !fs.Finished)
            {
                fs.RegisterTrigger(10, 1, m_btnReturn.gameObject);
                fs.RegisterTrigger(10, 2, m_btnClose.gameObject);
                fs.StartGuide(10);
            }
                
        }
    }

    /// <summary>
    /// Fired at the very end of the out clip. Each draw value calls the SlotUI method of the same
    /// kind and size, and that method sets m_ST again before it extracts.
    /// </summary>
    private void OnCameraMoveOutEnd()
    {
        if (SlotUI.ESlotActionType.satNone == SlotUI.m_ST)
        {
            NGUIHelper.SwipingShow(m_pnlSlots.gameObject);
        }
        else
        {
            switch (SlotUI.m_ST)
            {
                case SlotUI.ESlotActionType.satFriendOne:
                    {
                        m_SlotUI.SlotFriendlyOne();
                    }break;
                case SlotUI.ESlotActionType.satGoldOne:
                    {      
                        m_SlotUI.SlotGoldOne();
                    }break;
                case SlotUI.ESlotActionType.satTimeOne:
                    {    
                        m_SlotUI.SlotTimeOne();
                    }break;
                case SlotUI.ESlotActionType.satFriendTen:
                    {
                        m_SlotUI.SlotFriendlyTen();
                    }break;
                case SlotUI.ESlotActionType.satGoldTen:
                    {
                        m_SlotUI.SlotGoldTen();
                    }break;
                case SlotUI.ESlotActionType.satTimeTen:
                    {
                        m_SlotUI.SlotTimeTen();
                    }break;
            }
        }
        
    }
    // Use this for initialization
	void Start () {
        AnimationEvent move_in = new AnimationEvent();
        // Example: an in clip of 2 seconds with m_MoveInOffset 0.5 puts the event at 1.5 seconds,
        // so the result appears before the camera move finishes. Unity sends clip events to
        // scripts on the GameObject that plays the animation, so this component must sit on that
        // object.
        move_in.time = m_CarmeraAni[CameraMoveInAniName].clip.length - m_MoveInOffset;
        move_in.functionName = "OnCameraMoveInEnd";
        m_CarmeraAni[CameraMoveInAniName].clip.AddEvent(move_in);

        AnimationEvent move_out = new AnimationEvent();
        // The out event sits at the full clip length, so the next draw or the slot panel starts
        // only after the camera has fully moved back.
        move_out.time = m_CarmeraAni[CameraMoveOutAniName].clip.length;
        move_out.functionName = "OnCameraMoveOutEnd";
        m_CarmeraAni[CameraMoveOutAniName].clip.AddEvent(move_out);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnEnable()
    {
        // Listeners are registered on enable and dropped on disable, quit and destroy.
        // ClearListener nulls the fields, so a second clear skips the unregister calls and the
        // next enable builds new listeners.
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

    void RegisterListener()
    {
        // The timed slot being non-null gates all three registrations. If it is null, nothing is
        // registered and the fields keep their current values.
        EvdeRo.ITimedSlot tmSlot = EvdeRo.EvdeRoCore.getCore().getTimedSlot();
        if (tmSlot != null)
        {
            if(m_TimedSlotListener == null)
            {
                m_TimedSlotListener = new TimedSlotListenerForUI();
                m_TimedSlotListener.m_SlotUI = this.m_SlotUI;
            }
            EvdeRo.EvdeRoCore.getCore().getTimedSlot().registerListner(m_TimedSlotListener);

            if (m_GoldSlotListener == null)
            {
                m_GoldSlotListener = new GoldSlotListenerForUI();
                m_GoldSlotListener.m_SlotUI = this.m_SlotUI;
            }
                
            EvdeRo.EvdeRoCore.getCore().getGoldSlot().registerListner(m_GoldSlotListener);

            if (m_FriendlySlotListener == null)
            {
                m_FriendlySlotListener = new FriendlySlotListenerForUI();
                m_FriendlySlotListener.m_SlotUI = this.m_SlotUI;
            }
                
            EvdeRo.EvdeRoCore.getCore().getFriendlySlot().registerListner(m_FriendlySlotListener);           
        }
    }

    void ClearListener()
    {
        EvdeRo.ITimedSlot tmSlot = EvdeRo.EvdeRoCore.getCore().getTimedSlot();
        if (tmSlot != null)
        {
            if(m_FriendlySlotListener != null)
            { 
                EvdeRo.EvdeRoCore.getCore().getFriendlySlot().unregisterListner(m_FriendlySlotListener);
            }

            if(m_GoldSlotListener != null)
            { 
                EvdeRo.EvdeRoCore.getCore().getGoldSlot().unregisterListner(m_GoldSlotListener);
            }

            if(m_TimedSlotListener != null)
            { 
                EvdeRo.EvdeRoCore.getCore().getTimedSlot().unregisterListner(m_TimedSlotListener);
            }
                
            m_FriendlySlotListener = null;
            m_GoldSlotListener = null;
            m_TimedSlotListener = null;
        }
    }

}
