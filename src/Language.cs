/*
 * Looks up localized text in the core's language config, where each key names an int-keyed
 * container read by the current LanguageCode. The config is fetched again on every call, so
 * m_Container only keeps the last fetched one until Free clears it.
 */
using UnityEngine;

public class Language {

    EvdeRo.IStrKeyValueContainer m_Container = null;

    public Language()
    {
        
    }

    public string getClearCooldownHint(int Diamond)
    {
        m_Container = EvdeRo.EvdeRoCore.getCore().getLanguageConfig();
        EvdeRo.IIntKeyValueContainer bCon = m_Container.getIntContainer("CLEAR_COOLDOWN_WITH_DIAMOND");
        string Text = string.Empty;
        if (bCon != null)
        {
            Text = bCon.getString(Core.getCore().LanguageCode);
        }
        else
        {
            // Without the key, an English fallback is used. Its {0} receives the diamond count, so
            // 20 gives "Clear cooldown with 20 diamond?".
            Text = "Clear cooldown with {0} diamond?";
        }

        Text = string.Format(Text, Diamond);
        return Text;
    }

    public string getText(string Key)
    {
        m_Container = EvdeRo.EvdeRoCore.getCore().getLanguageConfig();
        EvdeRo.IIntKeyValueContainer bCon = m_Container.getIntContainer(Key);
        string Text = string.Empty;
        if (bCon != null)
        {
            Text = bCon.getString(Core.getCore().LanguageCode);
        }
        // An unknown key returns an empty string.
        return Text;
    }

    void Update()
    {

    }

    public void Free()
    {
        m_Container = null;
    }

}
