using UnityEngine;

/// <summary>
/// Help page that only swipes itself in and out.
/// </summary>
public class HelpUI : MonoBehaviour 
{
    public void Open()
    {
        NGUIHelper.SwipingShow(gameObject);
    }

	// Use this for initialization
	void Start () 
    {
	
	}

	// Update is called once per frame
	void Update () 
    {
	
	}

    private void OnClickReturn()
    {
        NGUIHelper.SwipingClose(gameObject);
    }
}
