/*
 * Recolours a UILabel that shows a gold price every frame: the not-enough colour when the label's
 * number exceeds the player's gold, the normal colour otherwise.
 */
using UnityEngine;

public class GoldCost : MonoBehaviour {

    UILabel m_labNumber;
    public Color m_NormalColor;
    public Color m_NotEnoughColor;

    // Use this for initialization
    void Start () {

        m_labNumber = GetComponent<UILabel>();

    }
	
    // Update is called once per frame
    void Update () {

        if (m_labNumber != null)
        {
            int newNumber = PlayerInfoHelpler.getMyGold();
            // The label text must parse as an integer. For example, a price of 500 with 300 gold
            // shows m_NotEnoughColor.
            int oriNumber = System.Convert.ToInt32(m_labNumber.text);
            if (oriNumber > newNumber)
            {
                m_labNumber.color = m_NotEnoughColor;
            }
            else
            {
                m_labNumber.color = m_NormalColor;
            }
        }
	}
}
