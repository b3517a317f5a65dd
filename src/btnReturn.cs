using UnityEngine;

public class btnReturn : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick ()
	{
		// Leaving keeps the MapCategory statics, so the next visit restores the category and mode.
		LevelLoading.LoadLevel( "MainCity", "MainCity" );
	}
}
