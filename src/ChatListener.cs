/*
 * Formats each received broadcast as the nick name and message wrapped in NGUI color tags and
 * appends it to the chat text list.
 */
using UnityEngine;

public class ChatListener : EvdeRo.IChatManagerListener
{	
	public UITextList textList;
	public Chat m_ChatUI;

    public override void onReceiveSystemBroadcast(EvdeRo.IChatManager pCM)
    {

    }

    public override void onReceiveBroadcast(EvdeRo.IChatManager pCM, string NickName, string Msg)
    {
        string str = "[FFAF66]" + NickName + ":[-][FFAFFF]" + Msg + "[-]";
		textList.Add(str);
    }
}
