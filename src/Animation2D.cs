/*
 * Plays a looping frame sequence through immediate-mode GUI: each Draw call, which must happen
 * during OnGUI, adds frame time and advances one frame per 1/m_Fps seconds.
 */
using UnityEngine;

public class Animation2D : MonoBehaviour {
	
	public float m_Fps=10;
	//序列帧图片
	public Texture2D[] m_Textures;
	
	public Rect m_Rect;
	
	private float m_Time;
	
	private int m_NowFram;
	
	public void Draw()
	{
		if(m_Textures.Length==0)
		{
			return;	
		}
		m_Time+=Time.deltaTime;
		if(m_Time>=1.0/m_Fps)
		{
			
			m_NowFram++;
			
			
			
			m_Time=0;
			
			if(m_NowFram>=m_Textures.Length)
			{
				
				m_NowFram=0;	
			}
		}
		
		if(m_Textures[m_NowFram]!=null)
		{
			GUI.DrawTexture(m_Rect,m_Textures[m_NowFram]);
		}
		
	}
}
