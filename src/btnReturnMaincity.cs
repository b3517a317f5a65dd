using UnityEngine;
using EvdeRo;

public class btnReturnMaincity : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// Tapping returns to the main city by loading the MainCity level.
	/// </summary>
	void OnClick()
    {
		LevelLoading.LoadLevel("MainCity", "MainCity");
	}
}
