// Stand-in for the device side's UnitySendMessage: how the store SDKs' answers reach the game's callback script.
using UnityEngine;

internal static class UnityMessage
{
    /// <summary>
    /// Sends message to method of the first active script whose class is named script, as the
    /// device side does through the GameObject that holds that script. No receiver drops it.
    /// </summary>
    internal static void Send(string script, string method, string message)
    {
        foreach (Object o in Object.FindObjectsOfType(typeof(MonoBehaviour)))
        {
            if (o.GetType().Name == script)
            {
                ((MonoBehaviour)o).SendMessage(method, message);
                return;
            }
        }
        Debug.LogWarning(script + "." + method + " has no receiver: " + message);
    }
}
