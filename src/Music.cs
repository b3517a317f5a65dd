/*
 * Plays background music that persists across scene loads: Awake keeps the first instance alive
 * and destroys any later duplicate. After each level load, any scene not listed in
 * m_NotFightScenes gets the fight clip, while MainCity and Story get their own clips, each picked
 * by index from m_Clips. Play is skipped whenever Core's EnableMusic is off, and a clip that is
 * already playing under the same name is not restarted.
 */
using UnityEngine;
using EvdeRo;

public class Music : MonoBehaviour 
{

    private static Music Instance = null;

    public AudioClip[] m_Clips = null;
    private string m_CurClipName = string.Empty; // 当前正在播放的 Clip 名字，通过此变量避免重新播放已经播放的音源;

    public int m_MainCityIndex = 0;
    public int m_FightIndex = 0;
    public int m_StoryIndex = 0; 

    public AudioSource m_AudioSource = null; // 播放音源，添加到 Music 中；

    public string[] m_NotFightScenes = null; // 不是战斗的场景名字，其他场景为战斗场景；

    public ulong m_Delay = 0;

    public void Play()
    {
        if (!Core.getCore().EnableMusic)
        {
            return;
        }

        Play(m_Clips[m_MainCityIndex]);
    }

    public void Stop()
    {
        m_AudioSource.Stop();
    }

    void Awake()
    {
        if (Instance)
        {
            DestroyImmediate(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);

            Instance = this;
        }
    }
    
	// Use this for initialization
	void Start () 
    {

	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}

    void OnLevelWasLoaded(int level)
    {
        // The fight check comes first, so the MainCity and Story branches are reached only if
        // those names are listed in m_NotFightScenes.
        if (IsFightScene(Application.loadedLevelName))
        {
            Play(m_Clips[m_FightIndex]);
        }
        else if("MainCity" == Application.loadedLevelName)
        {
            Play(m_Clips[m_MainCityIndex]);
        }
        else if ("Story" == Application.loadedLevelName)
        {
            Play(m_Clips[m_StoryIndex]);
        }
        else
        {
            // Do Nothing;
        }
    }

    void Play(AudioClip Clip)
    {
        if (!Core.getCore().EnableMusic)
        {
            return;
        }

        // 已经播放，不播放相同的 Clip;
        if (m_AudioSource.isPlaying && Clip.name == m_CurClipName)
        {
            return;
        }

        m_AudioSource.Stop();
        m_AudioSource.clip = Clip;
        m_AudioSource.Play(m_Delay);

        m_CurClipName = Clip.name;
    }

    bool IsFightScene(string SceneName)
    {
        // An empty m_NotFightScenes makes every scene a fight scene.
        for (int i = 0; i < m_NotFightScenes.GetLength(0); ++i)
        {
            if (SceneName == m_NotFightScenes[i])
            {
                return false;
            }
        }

        return true;
    }
}
