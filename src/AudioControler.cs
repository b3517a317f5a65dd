/*
 * Keeps background music in step with the Core music setting. Start plays it if music is enabled
 * and subscribes to the change event, whose handler starts or stops m_Music. OnDestroy and
 * OnApplicationQuit unsubscribe.
 */
using UnityEngine;

public class AudioControler : MonoBehaviour {

	//背景音乐
	public Music m_Music;
	
	void Start () {
		Core core = Core.getCore();
		if(core!=null)
		{
			core.m_onEnableMusicChange += onEnableMusicChange;
			if(core.EnableMusic)
			{
				m_Music.Play();
			}
		}
	}
	
	void OnDestroy()
	{
		Core core = Core.getCore();
		if(core!=null)
		{
			core.m_onEnableMusicChange -= onEnableMusicChange;
		}
	}
	
	void OnApplicationQuit()
	{
		Core core = Core.getCore();
		if(core!=null)
		{
			core.m_onEnableMusicChange -= onEnableMusicChange;
		}
	}
	
	void Update () {
	
	}
	
	public void onEnableMusicChange(bool bEnableMusic)
	{
		if(m_Music!=null)
		{
			if(bEnableMusic)
			{
				m_Music.Play();
			}else{
				m_Music.Stop();	
			}
		}
	}
}
