/*
 * Single persistent player for card voice lines. Awake keeps the first instance across scene loads
 * and destroys later copies. Unless Core has sound disabled, Play picks one of a card's two sounds
 * at random and, when that clip loads, restarts the shared AudioSource with it.
 */
using UnityEngine;

public class CardSound : MonoBehaviour {

    public AudioSource m_AudioSource;
    // Singleton
    static CardSound Instance;

    void Awake()
    {
        if (Instance)
        {
            DestroyImmediate(gameObject);
        } else {
            DontDestroyOnLoad(gameObject);
            Instance = this;
        }
    }

    public void Play(string CardName)
    {
        if (!Core.getCore().EnableSound)
        {
            return;
        }
        AudioClip clip = CardInfoHelper.getCardSoundClipRandom(CardName);
        if (clip != null)
        {
            m_AudioSource.Stop();
            m_AudioSource.clip = clip;
            m_AudioSource.Play();
        }
    }

    void Start()
    {
    }

    public static CardSound getCardSound()
    {
        return Instance;
    }

	void Update () {
	
	}
}
