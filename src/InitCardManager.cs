/*
 * Hides the waiting indicator and gives each card in the starting-card carousel a name from the
 * InitCardList element's default values.
 */
using UnityEngine;

using EvdeRo;

public class InitCardManager : MonoBehaviour 
{
	public	GameObject				CardRoller;
	public	IStrKeyValueContainer	m_CardNames;

	private void Start() 
	{
		Waiting.Hide();

		IElementDefineLibrary eleLibrary = EvdeRoCore.getElementSystem().getDefineLibrary();
		IElementDefine eleDef = eleLibrary.getElementDefine("InitCardList");
		m_CardNames = eleDef.getPropertyDefaultValues();

		if (CardRoller != null)
		{
			CardsAnimationScript info = CardRoller.GetComponent<CardsAnimationScript>();
			if (info == null || info.cards == null || info.cards.Length == 0)
			{
				return;
			}

			// Names are read as CardName0, CardName1 and so on, up to the name count. Indexes past
			// the carousel's cards and null cards are skipped, and cards without a CardFaceRender
			// keep their name.
			for (int i = 0; i < m_CardNames.getCount(); ++i)
			{
				if (info.cards.Length <= i || info.cards[i] == null)
					continue;

				CardFaceRender cfr = info.cards[i].GetComponent<CardFaceRender>();
				if (cfr != null)
				{
					string cardName = m_CardNames.getString("CardName" + i.ToString());
					Debug.Log(cardName);
					cfr.CardName = cardName;
				}
			}
		}
	}
}
