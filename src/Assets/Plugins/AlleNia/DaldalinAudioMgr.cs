/*
 * Ties the native audio plugin's lifetime to this component. Awake registers the log callbacks and
 * starts the plugin on the streaming-assets folder, Update polls it, and OnDestroy terminates it
 * and sets HasTerminated. The callback delegates live in static fields, so what native code holds
 * stays reachable.
 */
using System.IO;
using UnityEngine;
using Daldalin.Audio;

public class DaldalinAudioMgr : MonoBehaviour
{
    public static bool HasTerminated { get; private set; }

    static TextCallback sPrintCallback = new TextCallback(_Print);
    static TextCallback sNotifyCallback = new TextCallback(_Notify);
    static TextCallback sFailCallback = new TextCallback(_Fail);

    [MonoPInvokeCallback(typeof(TextCallback))]
    static void _Print(string text)
    {
        Debug.Log(text);
    }

    [MonoPInvokeCallback(typeof(TextCallback))]
    static void _Notify(string text)
    {
        Debug.LogWarning(text);
    }

    [MonoPInvokeCallback(typeof(TextCallback))]
    static void _Fail(string text)
    {
        Debug.LogError(text);
    }

    public static string MakePlatformResourcePath(string path)
    {
        return Path.Combine(Application.streamingAssetsPath, path);
    }

    void Awake()
    {
        DaldalinAudioPlugin.RegisterCallbacks(sPrintCallback, sNotifyCallback, sFailCallback);
        DaldalinAudioPlugin.Init(Application.streamingAssetsPath, false);
        HasTerminated = false;
    }

    void Update()
    {
        DaldalinAudioPlugin.Poll();
    }

    void OnDestroy()
    {
        DaldalinAudioPlugin.Terminate();
        HasTerminated = true;
    }
}
