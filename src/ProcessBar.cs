/*
 * Draws a progress bar with immediate-mode GUI: the background, then a front image cut to
 * m_Percent of the inner width, then the frame on top, then an optional effect at the fill edge.
 * Draw uses GUI.DrawTexture, so it has to run inside OnGUI.
 */
using UnityEngine;

public class ProcessBar : MonoBehaviour
{
    public int m_Percent;
    public Animation2D m_Effect;
    public int m_EffectOffset = 0;
    public Texture2D m_ImageBackground;
    public Texture2D m_ImageFront;
    private Rect m_RectBackground;

    public Rect m_RectBackgroundFrame;
    public Texture2D m_ImageBackgroundFrame;

    public float m_FrontOffsetX = 0.0f;
    public float m_FrontOffsetY = 0.0f;

    public void Draw()
    {
        // The inner area is the frame inset by the offsets on each side. A 200-wide frame with
        // m_FrontOffsetX 10 gives 180, and 50 percent then fills 90.
        Rect rect = m_RectBackgroundFrame;
        rect.x += m_FrontOffsetX;
        rect.y += m_FrontOffsetY;
        rect.width -= (m_FrontOffsetX * 2.0f);
        rect.height -= (m_FrontOffsetY * 2.0f);
        m_RectBackground = rect;
        // Clamping writes back into m_Percent, so an out-of-range value stays corrected on later
        // frames.
        if (m_Percent < 0)
            m_Percent = 0;
        if (m_Percent > 100)
            m_Percent = 100;
        rect.width *= (m_Percent / 100.0f);
        if (m_ImageBackground != null)
            GUI.DrawTexture(m_RectBackground, m_ImageBackground);
        if (m_ImageFront != null)
            GUI.DrawTexture(rect, m_ImageFront);
        if (m_ImageBackgroundFrame != null)
            GUI.DrawTexture(m_RectBackgroundFrame, m_ImageBackgroundFrame);
        if (m_Effect)
        {
            m_Effect.m_Rect.x = rect.x + rect.width + m_EffectOffset;
            if (m_Percent <= 2)
            {
                m_Effect.m_Rect.x = m_RectBackground.x + 18 + m_EffectOffset;
            }
            else if (m_Percent >= 98)
            {
                m_Effect.m_Rect.x = m_RectBackground.x + m_RectBackground.width - 18 + m_EffectOffset;
            }
            m_Effect.Draw();
        }
    }
}
