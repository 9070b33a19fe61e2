// Stand-in for the TTSManager text-to-speech plug-in, which speaks through the phone's speech
// engine (a device): it speaks nothing, it logs what it would say and calls the listeners back.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class TTSManager
{
    public enum STREAM { MUSIC }

    public class Locale
    {
        public string Name;
    }

    static bool initialized;

    public static void Initialize(string gameObjectName, string initializeMethodName)
    {
        initialized = true;
        GameObject.Find(gameObjectName).SendMessage(initializeMethodName, "0");
    }

    public static bool IsInitialized() => initialized;

    public static void Speak(string text, bool flush, STREAM stream, float volume, float pan, string gameObjectName, string completedMethodName, string utteranceId)
    {
        Debug.Log("speaks: " + text);
        GameObject.Find(gameObjectName).SendMessage(completedMethodName, utteranceId);
    }

    public static void Stop() => Debug.Log("speech stopped");

    public static void Shutdown() => initialized = false;

    public static List<Locale> GetAvailableLanguages() => new List<Locale> { new Locale { Name = CultureInfo.CurrentCulture.Name } };
}
