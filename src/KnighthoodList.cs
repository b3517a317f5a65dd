/*
 * Lists every knighthood rank by name once on Start and highlights the player's current rank in
 * its own color.
 */
using UnityEngine;
using EvdeRo;
public class KnighthoodList : MonoBehaviour {
	public UILabel[] KnighthoodItems;
	public Color CurKnighthoodColor;
	public Color NormalColor;
	void refreshFK()
	{
		var _PKT = EvdeRoCore.getCore ().getPlayerKnighthoodTable ();
		if (_PKT != null) {
			var fk = PlayerInfoHelpler.getMyPlayerKnighthood ();
			var _MaxKnighthood = _PKT.getMaxKnighthood ();
			// Ranks run from 1 to the maximum and fill KnighthoodItems[i-1], so the array needs at
			// least that many labels; rank 3 fills element 2.
			for (ushort i = 1; i<=_MaxKnighthood; i++)
			{
				KnighthoodItems[i-1].text = EvdeRoCore.getCore().getPlayerKnighthoodTable().getName(i).ToString();
				if (i == fk)
					KnighthoodItems [i - 1].color = CurKnighthoodColor;
				else
					KnighthoodItems [i - 1].color = NormalColor;
			}
		}
	}

	// Use this for initialization
	void Start () {
		refreshFK ();
	}

	void OnEnable()
	{
	}

	// Update is called once per frame
	void Update () {
	
	}
}
