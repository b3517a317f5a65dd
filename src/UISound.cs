/*
 * Keeps one sound player alive across scene loads and plays the coin clip through its AudioSource.
 * Other code reaches it through getUISound.
 */
using UnityEngine;

public class UISound : MonoBehaviour {
    private static UISound Instance;

    public AudioSource m_AudioSource;

    public AudioClip m_acReceiveCoin;

	// Use this for initialization
    void Awake()
    {
        // A later copy destroys itself at once, so only the first instance survives and getUISound
        // keeps returning it.
        if (Instance)
        {
            DestroyImmediate(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);
        Instance = this;
    }

    public void PlayReceiveCoin()
    {
        if (m_acReceiveCoin)
        {
            m_AudioSource.clip = m_acReceiveCoin;
            m_AudioSource.Play();
        }
    }

    public static UISound getUISound()
    {
        return Instance;
    }
}
