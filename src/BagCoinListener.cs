/*
 * Relays changes to the integer "Coin" entry to the tab controller's OnMoneyChanged, ignoring
 * other keys and a null controller.
 */
using UnityEngine;
using EvdeRo;

class BagCoinListener : IStrKeyValueContainerListener
{
	public CardBagTabController ctrler = null;
	public BagCoinListener(CardBagTabController c)
	{
		ctrler = c;
	}

	public override void onChangeInt (IStrKeyValueContainer pContainer, SStrKeyValuePairInt Pair)
	{
		if(Pair.Key=="Coin")
		{
			if(ctrler!=null)
			{
				ctrler.OnMoneyChanged();
				return;
			}
		}
	}
}
