/*
 * Writes the new value into LabCoin whenever an int property keyed "Coin" changes. Other keys are
 * ignored, and LabCoin must be assigned first.
 */
using UnityEngine;
using EvdeRo;

public class PlayerPropertyListenerForCoin : IStrKeyValueContainerListener
{
    public UILabel LabCoin = null;
    public PlayerPropertyListenerForCoin() { }

    /// <summary>
    /// 改变int属性；
    /// </summary>
   public override void onChangeInt(IStrKeyValueContainer pContainer, SStrKeyValuePairInt Pair)
   {
       if(Pair.Key == "Coin")
       {
           LabCoin.text = Pair.Value.ToString();
           return ;
       }
   }
}
