/*
 * Shows a health fraction by scaling the bar child along x and moving it along local x.
 */
using UnityEngine;

public class HpBar : MonoBehaviour 
{
	public GameObject HPBar = null;

    public FightCardRender CardRender;
	
	public float InsetY = 0.1f;
	
	private float _percentage;
	
	private Vector3 _pos1;
	
	private Vector3 _pos2;
	
	public float Percentage
	{
		get
		{
			return _percentage;
		}
		set
		{
			// Values that are approximately zero hide the bar instead of repositioning it.
			_percentage = Mathf.Clamp01(value);
			
			if (Mathf.Approximately(_percentage, Mathf.Epsilon))
			{
				_percentage = 0;
				
				HPBar.SetActive(false);
			}
			else
			{
				CalculatePosition();
			}
		}
	}
	
	void Awake()
	{
		NGUIQuadObject quadObject = HPBar.GetComponent<NGUIQuadObject>();
		if(quadObject)
		{
			quadObject.Initialize();
		}
			
		_percentage = 1;
	}
	
	void OnEnable()
	{
		CalculatePosition();
	}
	
	private void CalculatePosition()
	{
		float xMax = 0;
		
		NGUIQuadObject quadObject = HPBar.GetComponent<NGUIQuadObject>();
		
		HPBar.transform.localScale = new Vector3(_percentage, 1, 1);

        // E.g. a quad Width of 10, a card Width of 10 and a percentage of 0.5 give scale 0.5 and x
        // -2.5, at height 5.
        xMax = ((_percentage * quadObject.Width) - CardRender.Width) * 0.5f;
        _pos2 = new Vector3(xMax, 5, 0);
			
		HPBar.transform.localPosition = _pos2;
	}
}
