/*
 * Holds the fixed values shared by the 91 SDK code: the orientation codes passed to
 * ND91SDK.initSDK, and the callback type names that ND91CallbackMessage matches against the first
 * field of each Java message.
 */
using UnityEngine;

public class ND91Constants : MonoBehaviour
{
    /** 
     * Init SDK Constants
	 */

    /// <summary>
    /// 屏幕方向横屏为0 竖屏为1 自动为4
    /// </summary>
    /// <value>The orientation.</value>
    public const int ORIENTATION_LANDSCAPE = 0;
    public const int ORIENTATION_PORTRAIT = 1;
    public const int ORIENTATION_AUTO = 4;

    //demo returned types
    public const string CALLBACKTYPE_InitSDK = "InitSDK";
    public const string CALLBACKTYPE_Login = "Login";
    public const string CALLBACKTYPE_Logout = "Logout";
    public const string CALLBACKTYPE_FloatMenu = "FloatMenu";
    public const string CALLBACKTYPE_Pay = "Pay";
    /// <summary>
    /// Only the string value has to match the Java side; the constant's name is spelled
    /// differently.
    /// </summary>
    public const string CALLBACKTYPE_PlatfromUIHide = "PlatformUIHide"; // 平台UI退出;

    public static int AppID = 0;
    public static string AppKey = "YOUR_APP_KEY";

    public static bool debugMode = false;
}
