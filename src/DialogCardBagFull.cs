/*
 * Shows one persistent dialog whose buttons either close it or ask LevelLoading.LoadLevel for
 * another scene, each with its own second argument, and then hide the dialog. Awake keeps the
 * first instance and destroys any later one. ShowDialog opens the panel through that instance and
 * does nothing if none exists.
 */
using UnityEngine;

public class DialogCardBagFull : MonoBehaviour {
	public static DialogCardBagFull Instance ;
	public GameObject m_Dialog;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClickUpgradeCard()
	{
		LevelLoading.LoadLevel("Upgrade", "0");
		NGUITools.SetActive(m_Dialog, false);
	}
	
	void OnClickUpgradeBar()
	{
		LevelLoading.LoadLevel("MainCity", "Bar");
		NGUITools.SetActive(m_Dialog, false);
	}
	
	void OnClickSaleCard()
	{
		LevelLoading.LoadLevel("Bag", "2");
		NGUITools.SetActive(m_Dialog, false);
	}
	
	void OnClickBuyCell()
	{
		LevelLoading.LoadLevel("MainCity", "Shop");
		NGUITools.SetActive(m_Dialog, false);
	}
	
	void OnClickCancel()
	{
		NGUITools.SetActive(m_Dialog, false);
	}
	void Awake()
	{
		if (Instance)
		{
			Destroy(this.gameObject);
			return;
		}
		
		DontDestroyOnLoad(this.gameObject);
		Instance = this;
	}
	
	void Show()
	{
		NGUITools.SetActive(m_Dialog, true);
	}
	
	public static void ShowDialog()
	{
		if(Instance == null)
		{
			return;
		}
		
		Instance.Show();
	}
}
