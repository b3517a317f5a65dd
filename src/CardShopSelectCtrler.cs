/*
 * An animated card-picker panel. Show(true) plays its clip forward, activates all children and
 * loads the card grid after a frame. Show(false) plays the clip backward and deactivates the
 * children 0.3 s later. Clicks on cards move a single check mark and record the chosen item in
 * m_SelectCardItem, which CardShopMySaleCardUI reads when the price is confirmed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using EvdeRo;

public class CardShopSelectCtrler : MonoBehaviour
{
    public CardBag ItemGrid;
    bool _moving = false;
    public CardBagItem m_SelectCardItem;

    void Start()
    {       
       
    }

    IEnumerator InitializeDataLate()
    {
        _moving = true;
        // Waiting until the end of the frame lets the children activated in Show take effect
        // before the grid is filled.
        yield return new WaitForEndOfFrame();

        ItemGrid.InitializeData(null);
        yield return new WaitForSeconds(0.3f);
        _moving = false;

        // After a 0.3 s pause, each loaded card's check mark is turned off, so no card appears
        // selected at the start.
        int count = ItemGrid.Count;
        for (int i = 0; i < count; i++)
        {
            GameObject item = ItemGrid.FindCard(i);
            if (item == null)
            {
                continue;
            }
            CardBagItem cbi = item.GetComponent<CardBagItem>();
            cbi.ShowChecker = false;
        }
    }

    void OnCardItemClicked(GameObject go)
    {
        CardBagItem clickedItem = go.GetComponent<CardBagItem>();
        // Only one card is checked at a time: the previous selection loses its mark before the
        // clicked card gets it.
        if (m_SelectCardItem != null) {
            m_SelectCardItem.ShowChecker = false;
        }
        m_SelectCardItem = clickedItem;
        m_SelectCardItem.ShowChecker = true;
    }

    public void Show(bool flag)
    {
        ItemGrid.Resort = true;
        ItemGrid.TipMode = 3;
        ItemGrid.CardSelectedListener = gameObject;

        Animation anim = GetComponent<Animation>();
        if (flag)
        {
            // Clears any selection from a previous opening, so a card picked earlier cannot be
            // sold by mistake.
            m_SelectCardItem = null;
            if (anim != null)
            {                
                anim[anim.clip.name].speed = 1;
                anim[anim.clip.name].time = 0;
                anim.Play(anim.clip.name);
            }            
            for (int i = 0; i < transform.childCount; i++)
            {
                NGUITools.SetActive(transform.GetChild(i).gameObject, true);
            }

            _moving = true;
            StartCoroutine(InitializeDataLate());
        }
        else
        {
            if (anim != null)
            {
                // A speed of -1 starting at the clip's length plays the same clip in reverse,
                // closing the panel.
                anim[anim.clip.name].speed = -1;
                anim[anim.clip.name].time = anim.clip.length;
                anim.Play(anim.clip.name);
            }            
            _moving = true;
            StartCoroutine(HideAllLate());
        }
    }

    void OnConfirmClicked(GameObject go)
    {
        Show(false);
    }

    IEnumerator HideAllLate()
    {
        yield return new WaitForSeconds(0.3f);
        for (int i = 0; i < transform.childCount; i++)
        {
            NGUITools.SetActive(transform.GetChild(i).gameObject, false);
        }
    }


    void Update()
    {

    }
}
