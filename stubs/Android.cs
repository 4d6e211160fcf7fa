// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject, AndroidJNI,
// AndroidJNIHelper) and for the Java side of the game's plug-in, the activity
// "com.raldetro.ydmmplugins.MainActivity". Billing is not rebuilt: order_n, order_time, query and
// unsubscribe answer "not paid" at the end of the frame, by sending the failure message to the
// callback object named in the call (only a test may set Engine.billingAnswersPaid). Analytics calls
// print the event and its parameters, a scheduled notification is printed; WeChat is not
// installed. java.util.HashMap and java.lang.String are plain dictionaries and strings, reached
// through handles as JNI does.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		const string Activity = "com.raldetro.ydmmplugins.MainActivity";
		static readonly Dictionary<IntPtr, object> handles = new Dictionary<IntPtr, object>();
		static int nextHandle = 1;

		readonly string className;
		internal readonly object value;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			if (className == "java.util.HashMap") value = new Dictionary<string, string>();
			else if (className == "java.lang.String") value = args.Length > 0 ? Convert.ToString(args[0]) : "";
		}

		internal static IntPtr Handle(object o)
		{
			IntPtr h = new IntPtr(nextHandle++);
			handles[h] = o;
			return h;
		}
		internal static object Deref(IntPtr h) { object o; return handles.TryGetValue(h, out o) ? o : null; }

		public IntPtr GetRawClass() { return Handle(className); }
		public IntPtr GetRawObject() { return Handle(this); }
		public void Dispose() { }
		public override string ToString() { return value is Dictionary<string, string> ? "{" + string.Join(", ", ((Dictionary<string, string>)value).Select(p => p.Key + "=" + p.Value)) + "}" : Convert.ToString(value); }

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			if (className == Activity && fieldName == "currentActivity") return (FieldType)(object)new AndroidJavaObject(Activity);
			return default(FieldType);
		}

		public void Call(string methodName, params object[] args)
		{
			if (className != Activity) return;
			switch (methodName)
			{
				case "order_n":
				case "order_time":
					Answer((string)args[1], Engine.billingAnswersPaid ? "OnOrderSuccess" : "OnOrderFailed", (string)args[0]);
					break;
				case "query": Answer((string)args[1], Engine.billingAnswersPaid ? "OnQuerySuccess" : "OnQueryFailed", (string)args[0]); break;
				case "unsubscribe": Answer((string)args[1], "OnUnsubFailde", (string)args[0]); break;
				case "LogEvent":
				case "LogEventWithParameters":
				case "LogTimedEvent":
				case "EndTimedEvent":
					Console.WriteLine("analytics: " + methodName + " " + string.Join(" ", args.Select(a => a.ToString())));
					break;
				case "ScheduleNotification":
					Console.WriteLine("notification: in " + args[0] + " s: " + args[1]);
					break;
				default:
					Console.WriteLine("wechat: " + methodName + ": WeChat is not installed");
					break;
			}
		}

		static void Answer(string target, string message, string payCode)
		{
			Console.WriteLine("billing: " + payCode + " -> " + message);
			Engine.Later(() =>
			{
				GameObject go = GameObject.Find(target);
				if (go != null) go.SendMessage(message, payCode);
			});
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			// isWeChatAvailable answers 0 and getWeChatInstallURL an empty address: WeChat is not installed.
			if (typeof(ReturnType) == typeof(string)) return (ReturnType)(object)"";
			return default(ReturnType);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public struct jvalue
	{
		public IntPtr l;
	}

	public static class AndroidJNIHelper
	{
		public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature) { return AndroidJavaObject.Handle(methodName); }

		public static jvalue[] CreateJNIArgArray(object[] args)
		{
			return args.Select(a => new jvalue { l = AndroidJavaObject.Handle(a is AndroidJavaObject ? ((AndroidJavaObject)a).value : a) }).ToArray();
		}
	}

	public static class AndroidJNI
	{
		public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID, jvalue[] args)
		{
			AndroidJavaObject target = AndroidJavaObject.Deref(obj) as AndroidJavaObject;
			Dictionary<string, string> map = target == null ? null : target.value as Dictionary<string, string>;
			if (map == null || (string)AndroidJavaObject.Deref(methodID) != "put") return IntPtr.Zero;
			map[Convert.ToString(AndroidJavaObject.Deref(args[0].l))] = Convert.ToString(AndroidJavaObject.Deref(args[1].l));
			return IntPtr.Zero;
		}
	}
}
