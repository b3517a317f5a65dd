/*
 * Fills one leaderboard row from a GankTopListItem: place, nickname, score and HolyShitTimes
 * count, with the background sprite chosen by place.
 */
using UnityEngine;
using EvdeRo;

public class GankListItem : MonoBehaviour
{
    #region member vars
    public string m_FirstSpriteName;
    public string m_SecondSpriteName;
    public string m_ThirdSpriteName;
    public string m_OtherSpriteName;
    public UILabel m_labIndex;
    public UILabel m_labNickname;
    public UILabel m_labScore;
    public UILabel m_labHolyShitTimes;
    public UISprite m_spBG;
    #endregion

    public void init(GankTopListItem GTLI)
    {
        m_labIndex.text = GTLI.Place.ToString();
        // Places 1, 2 and 3 get their own sprites and anything above 3 gets the shared sprite. A
        // place of 0 or below matches no branch and keeps the background's current sprite.
        if (GTLI.Place == 1)
        {
            m_spBG.spriteName = m_FirstSpriteName;
        }
        if(GTLI.Place == 2)
        {
            m_spBG.spriteName = m_SecondSpriteName;
        }
        if (GTLI.Place == 3)
        {            
            m_spBG.spriteName = m_ThirdSpriteName;
        }
        if (GTLI.Place > 3)
        {
            m_spBG.spriteName = m_OtherSpriteName;
        }
        m_labNickname.text = GTLI.NickName;
        m_labScore.text = GTLI.Score.ToString();
        m_labHolyShitTimes.text = GTLI.HolyShitTimes.ToString();
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
