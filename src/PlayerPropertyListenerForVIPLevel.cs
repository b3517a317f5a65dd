/*
 * Calls m_UI.Refresh for every integer change it receives, whatever the key.
 */
using UnityEngine;
using EvdeRo;

public class PlayerPropertyListenerForVIPLevel : IStrKeyValueContainerListener
{
    public PlayerVipLevel m_UI;


    public override void onChangeInt(IStrKeyValueContainer pContainer, SStrKeyValuePairInt Pair)
    {
        m_UI.Refresh();
    }
}
