/*
 * Static helpers for a network hardware address, GUI scaling from a 1280x720 reference, line-based
 * text file read, append and delete, frame and time waits run as coroutines on a caller's
 * MonoBehaviour, and CVector3 conversion. The public Wait methods return null when they cannot
 * start, so a caller that yields the result just continues on the next frame.
 */
using UnityEngine;
using System.Collections;
using EvdeRo;
using System.IO;
using System;
using System.Net.NetworkInformation;


public class Utils : MonoBehaviour
{

    public static int m_ScreenWidth = 1280;
    public static int m_ScreenHeight = 720;

    /// <summary>
    /// Returns the first non-empty physical address in interface order, written as hex digits with
    /// no separators, or an empty string when there is none.
    /// </summary>
    public static string GetMac()
    {
        String sMacAddress = string.Empty;
        NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

        foreach (NetworkInterface adaper in interfaces)
        {
            if (!adaper.GetPhysicalAddress().ToString().Equals(string.Empty))
            {
                sMacAddress = adaper.GetPhysicalAddress().ToString();
                break;
            }
        }
        return sMacAddress;
    }

    public static void AutoResize()
    {

        // On a 1920x1080 screen the ratio is (1.5, 1.5). The matrix scales immediate-mode GUI
        // drawing only.
        Vector2 ratio = new Vector2((float)Screen.width / m_ScreenWidth, (float)Screen.height / m_ScreenHeight);

        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(ratio.x, ratio.y, 1));
    }

    public static ArrayList LoadFile(string Path, string Name)
    {

        StreamReader sr = null;
        try
        {
            // Path and name are joined with "//". A failed open returns null, which callers can
            // tell apart from an empty file, which returns an empty list.
            sr = File.OpenText(Path + "//" + Name);
        }
        catch (Exception)
        {
            return null;
        }

        string line;
        ArrayList arrlist = new ArrayList();
        while ((line = sr.ReadLine()) != null)
        {
            arrlist.Add(line);
        }
        sr.Close();
        sr.Dispose();
        return arrlist;
    }

    public static void CreateFile(string path, string name, ArrayList info)
    {

        StreamWriter sw;
        // An existing file is appended to rather than overwritten. Each entry is written as one
        // line, and an entry that is not a string becomes null through "as" and is written as an
        // empty line.
        FileInfo t = new FileInfo(path + "//" + name);
        if (!t.Exists)
        {
            sw = t.CreateText();
        }
        else
        {
            sw = t.AppendText();
        }

        for (int i = 0; i < info.Count; i++)
        {
            string add = info[i] as string;
            sw.WriteLine(add);
        }

        sw.Close();
        sw.Dispose();
    }

    public static void DeleteFile(string Path, string Name)
    {
        // File.Delete raises no error when the file does not exist.
        File.Delete(Path + "//" + Name);
    }

    public static Coroutine WaitForAnimationRatio(MonoBehaviour behaviour, Animation animation, string name, float ratio, bool autoStart = false)
    {
        if (animation == null || string.IsNullOrEmpty(name))
            return null;

        AnimationState anim = animation[name];

        if (anim == null || Mathf.Approximately(Mathf.Abs(anim.normalizedTime - ratio), 0.01f))
            return null;

        if (behaviour != null)
            return behaviour.StartCoroutine(WaitForAnimationRatioCo(animation, name, ratio, autoStart));

        return null;

    }

    public static Coroutine WaitForFrames(MonoBehaviour behaviour, int count)
    {
        if (behaviour != null)
            return behaviour.StartCoroutine(WaitForFramesCo(count));

        return null;

    }

    public static Coroutine WaitForRealSeconds(MonoBehaviour behaviour, float time)
    {
        if (behaviour != null)
            return behaviour.StartCoroutine(WaitForRealSecondsCo(time));

        return null;

    }

    static IEnumerator WaitForAnimationRatioCo(Animation animation, string name, float ratio, bool autoStart)
    {
        AnimationState anim = animation[name];

        if (anim == null)
            yield break;

        // With autoStart the clip is started first, and the wait ends at once if Play returns
        // false.
        if (autoStart && !animation.Play(name))
            yield break;

        // Waits until normalizedTime comes within 0.01 of the ratio. With a ratio of 0.5 the wait
        // ends once normalizedTime reaches about 0.49. It also ends early if the animation stops
        // playing.
        while (anim.normalizedTime + 0.01f + float.Epsilon < ratio)
        {
            if (!animation.isPlaying)
                yield break;
            yield return null;
        }
    }

    static IEnumerator WaitForFramesCo(int count)
    {
        // A count of 3 waits three frames, and zero or a negative count finishes immediately.
        for (; count > 0; --count)
            yield return null;
    }

    static IEnumerator WaitForRealSecondsCo(float time)
    {
        float current = Time.realtimeSinceStartup;

        // realtimeSinceStartup is not affected by Time.timeScale, so this wait keeps running while
        // the game is paused.
        while ((Time.realtimeSinceStartup - current) < time)
        {
            yield return null;
        }
    }

    public static Vector3 ConvertToVector3(CVector3 cv3)
    {
        // A null input maps to the origin.
        if (cv3 == null)
            return Vector3.zero;

        return new Vector3(cv3.x, cv3.y, cv3.z);
    }



}
