/*
 * Sends analytics events from C# to a Java activity through Unity's JNI bridge. Initialize caches
 * that activity in s_jo, and each logging method calls the same-named Java method on it, so
 * calling them before a successful Initialize throws on null. Dictionaries are copied into a Java
 * HashMap first.
 */
using System.Collections.Generic;
using UnityEngine;
using System;


public static class cChinaAnalytics {

	public static string callbackObject = null;

	//java相关
	public static AndroidJavaObject s_jo = null;

	public static void Initialize(){

		// This guard makes repeat calls do nothing, and a failed lookup leaves s_jo null so a
		// later call retries.
		if (s_jo == null) {

			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass ("com.raldetro.ydmmplugins.MainActivity");
			s_jo = cls_UnityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");

			if (s_jo == null) {
				UnityEngine.Debug.LogError ("get static object fail ***");
				return;
			}

			UnityEngine.Debug.Log ("jni init finish");

		}

	}

	public static void LogEvent(string evt){
		s_jo.Call ("LogEvent",evt);

	}

	public static void LogEventWithParameters(string evt,Dictionary<string, string> dict){
		s_jo.Call ("LogEventWithParameters",evt,ToJavaHashMap(dict));
		
	}

	public static void LogTimedEvent(string evt){
		s_jo.Call ("LogTimedEvent",evt);
	}

	public static void EndTimedEvent(string evt){
		s_jo.Call ("EndTimedEvent",evt);
	}

	static AndroidJavaObject ToJavaHashMap(Dictionary<string, string> dic)
	{
		AndroidJavaObject javaObject = new AndroidJavaObject("java.util.HashMap");
		// The put method ID is resolved once and reused for every entry, as is the two-slot
		// argument array.
		IntPtr methodID = AndroidJNIHelper.GetMethodID(javaObject.GetRawClass(), "put",
			"(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
		object[] array = new object[2];
		using (Dictionary<string, string>.Enumerator enumerator = dic.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<string, string> current = enumerator.Current;
				// Each key and value becomes a Java String wrapper that is disposed right after
				// its put call.
				using (AndroidJavaObject javaKey = new AndroidJavaObject("java.lang.String", new object[]
					{
						current.Key
					}))
				{
					using (AndroidJavaObject javaValue = new AndroidJavaObject("java.lang.String", new object[]
					{
						current.Value
					}))
					{
						array[0] = javaKey;
						array[1] = javaValue;
						AndroidJNI.CallObjectMethod(javaObject.GetRawObject(), methodID, AndroidJNIHelper.CreateJNIArgArray(array));
					}
				}
			}
		}
		return javaObject;
	}

}
