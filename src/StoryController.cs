/*
 * Runs a scripted story scene on this object's animation and the PangBai animation. Update freezes
 * both once PangBai passes 3 seconds and shows Mask. OnTalking, OnPlayEffect and OnEnd, called by
 * name from outside this class, type out a line, show an effect or mark the end. Clicks on Mask
 * resume playback, either from the freeze point or from the start time of the next talk. Any other
 * click stops the story and, like the click on Mask after the end, loads CreateRole when a player
 * manager exists.
 */
using UnityEngine;
using System.Collections;

public class StoryController : MonoBehaviour {

    //显示文字的Label
    public UILabel lbText;
    //透明屏障对象
    public GameObject Mask;
    //胖白的动画
    public Animation PangBai;
    //左边忍者出现的光效
    public GameObject Effect1;
    //右边忍者出现的光效
    public GameObject Effect2;

    private bool _pangbaiStop = false;
    private float _stopAt;
    //是否到了最后
    private bool _end = false;
    //播放的是哪一段动画
    private int _currentIndex = 0;
	
    //播放到停
    void Update()
    {
        if (PangBai != null && !_pangbaiStop)
        {
            string name = PangBai.clip.name;
            if (PangBai[name].time >= 3.0f)
            {
                _stopAt = PangBai[name].time;
                PangBai.Stop();
                //记录一下是什么时候停过
                _pangbaiStop = true;

                if (animation != null)
                {
                    animation.Stop();
                }

                NGUITools.SetActive(Mask, true);
                // A value of -1 tells OnClicked to resume from _stopAt instead of seeking to a
                // talk start.
                _currentIndex = -1;
            }
        }
    }

    //通知剧情开始
    void OnTalking(int i)
    {
        //仇恨太难了，不做了
        if (i == 6)
        {
            return;
        }

        // Once a talk has started, events with a lower index than the current one are ignored.
        if ((_currentIndex >= 0) && (i < _currentIndex))
        {
            return;
        }
        PangBai.Stop();
        _currentIndex = i;
        Vector3 pos = lbText.transform.localPosition;
        // Even indices put the text at x -280, odd ones at x -580.
        if (i % 2 == 0)
        {
            pos.x = -280;
        }
        else
        {
            pos.x = -580;
        }

        lbText.transform.localPosition = pos;
        string name = animation.clip.name;
        animation.Stop();
        string[] strTalks = new string[] {
			"河水怎么忽然变黑。。。唉！真是叫人难堪，上个月不该每天都忘记洗脚。。。害我在女神面前出糗！", 
			"你这蠢材！真是气煞我也！明明是我魔王降临带来的强大压迫感惊得万物变色，与你的臭脚何干！", 
			"我靠！没想到你如此龌龊，偷看我与小冰冰的约会！", 
			"混蛋！儿女私情有何好看，想当年。。。咳咳！本尊是在此埋伏gank，谁知你这叛徒竟从不过河！", 
			"我靠！你当我傻呀，河水这么深，我会过去吗？昨天，我亲眼看到一个火枪在这里溺水，如果不是屠夫" +
			"勾走了他，我猜他是死定了！", 
			"勾走了就不死了吗。。。蠢材！与你多说就是浪费唇舌！各位，现身吧！拿人头分田分地啦！"
        };
        StartCoroutine(Talk(strTalks[i]));
    }

    //播放灵幻
    void OnPlayEffect(int i)
    {
        if (i == 0)
        {
            NGUITools.SetActive(Effect1, true);
        }
        else if (i == 1)
        {
            NGUITools.SetActive(Effect2, true);
        }
    }

    //最后一句话
    void OnEnd()
    {
        _end = true;
        NGUITools.SetActive(Mask, true);
    }

    IEnumerator Talk(string str)
    {
        int n = str.Length;
        for (int i = 0; i < n; i++)
        {
            // Adds one more character per frame, so a 40-character line takes 40 frames; Mask
            // appears once the line is complete.
            lbText.text = str.Substring(0, i + 1);
            yield return null;
        }

        NGUITools.SetActive(Mask, true);
    }

    IEnumerator FadeOut()
    {
        for (int i = 0; i < 10; i++)
        {
            // Ten steps of 0.099 take alpha from 1 down to about 0.01 before the text is cleared
            // and alpha is restored.
            lbText.alpha -= 0.099f;
            yield return null;
        }
        lbText.text = string.Empty;
        lbText.alpha = 1.0f;
    }
    
    //窗口被点击
    void OnClicked(GameObject go)
    {
        if (go == Mask)
        {
            NGUITools.SetActive(Mask, false);
            if (!_end)
            {
                if (_currentIndex >= 0)
                {
                    // Start times in seconds for each talk index; for example, index 0 seeks to
                    // 230/30, about 7.67 seconds.
                    float[] startPos = new float[]{230.0f/30.0f, 
						330.0f/30.0f, 
						455.0f/30.0f, 
						550.0f/30.0f, 
						652.5f/30.0f, 
						720.0f/30.0f};
                    string name = animation.clip.name;
                    animation[name].time = startPos[_currentIndex];
                    // Sample applies the pose at the new time before Play resumes from there.
                    animation.Sample();
                    animation.Play();
                    StartCoroutine(FadeOut());
                    _currentIndex++;
                }
                else
                {
                    PlayAtTime(PangBai, _stopAt);
                    PlayAtTime(animation, _stopAt);
                }
            }
            else if (EvdeRo.EvdeRoCore.getCore().getPlayerManager() != null)
            {
                LevelLoading.LoadLevel("CreateRole", string.Empty);
            }
        }
        else
        {
            animation.Stop();
            if (EvdeRo.EvdeRoCore.getCore().getPlayerManager() != null)
            {
                LevelLoading.LoadLevel("CreateRole", string.Empty);
            }
        }
    }

    void PlayAtTime(Animation an, float start)
    {
        string name = an.clip.name;
        an[name].time = start;
        an.Sample();
        an.Play(name);
    }
}
