// Stand-in for Unity's Android JNI bridge (not served by any registry): a phone whose vibrator records each vibration.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, it reaches no Java. Only the vibrator calls answer, hasVibrator is always
    /// true, vibrate just records and prints its milliseconds, and any other member throws
    /// NotSupportedException.
    /// </summary>
    public class AndroidJavaObject
    {
        private readonly string _className;
        public readonly List<long> vibrations = new List<long>();

        public AndroidJavaObject(string className)
        {
            _className = className;
        }

        public T GetStatic<T>(string fieldName) => (_className, fieldName) switch
        {
            ("com.unity3d.player.UnityPlayer", "currentActivity") => (T)(object)new AndroidJavaObject("android.app.Activity"),
            _ => throw Unknown(fieldName)
        };

        public T Call<T>(string methodName, params object[] args) => (_className, methodName) switch
        {
            ("android.app.Activity", "getSystemService") when "vibrator".Equals(args[0]) => (T)(object)new AndroidJavaObject("android.os.Vibrator"),
            ("android.os.Vibrator", "hasVibrator") => (T)(object)true,
            _ => throw Unknown(methodName)
        };

        public void Call(string methodName, params object[] args)
        {
            if (_className != "android.os.Vibrator" || methodName != "vibrate") throw Unknown(methodName);
            long ms = Convert.ToInt64(args[0]);
            vibrations.Add(ms);
            Console.WriteLine($"Vibrate {ms} ms");
        }

        private Exception Unknown(string member) => new NotSupportedException($"{_className}.{member} is not part of this stand-in");
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
