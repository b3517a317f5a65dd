using UnityEngine;

public class btnSendChat : MonoBehaviour
{
    public Chat mChat;
    void Start()
    {
    }

    /// <summary>
    /// Sending goes through Chat.sendChat, which drops input that is empty after StripSymbols.
    /// </summary>
    void OnClick() 
    {
        mChat.sendChat();
    }
    // Update is called once per frame 
    void Update()
    {
    }
}
