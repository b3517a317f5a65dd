/*
 * Creates and shows the SDK floating button at (0, 50) when the scene starts for a logged-in user
 * on that market build, and destroys it on disable.
 */
using UnityEngine;
using System.Collections;

public class MainCity : MonoBehaviour
{
    void OnDisable()
    {
        if (Core.Market == Market_Const.UCGAMESDK)
        {
            UCGameSdk.destroyFloatButton();
            UCGameSdk.showFloatButton(0, 50, false);
        }
    }

    IEnumerator Start()
    {
        if (Core.Market == Market_Const.UCGAMESDK && UCConfig.logined)
        {
            UCGameSdk.createFloatButton();
            UCGameSdk.showFloatButton(0, 50, true);
        }

        yield return null;
    }
}
