// Stand-in for Unity 4's core services (Time, Input, Screen, Application, Debug, yield instructions,
// attributes, GUI, Handheld, SystemInfo). Time and input follow the host's frame loop; the device
// services (vibration, URLs, system info) are plain stand-ins that print or give fixed answers.
using System;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;

		internal static void Advance()
		{
			// Each frame adds a fixed 0.02 s times timeScale, unlike Unity, where deltaTime is the
			// measured time of the frame.
			deltaTime = 0.02f * timeScale;
			time += deltaTime;
		}
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.mousePosition; } }
		public static bool GetKeyDown(KeyCode key) { return Engine.keyDown == key; }
		public static bool multiTouchEnabled { get; set; } = true;
	}

	public static class Screen
	{
		/// <summary>
		/// Always 640 by 960 here, unlike Unity, which reports the actual screen or window size.
		/// </summary>
		public static int width { get { return 640; } }
		public static int height { get { return 960; } }
	}

	public enum RuntimePlatform { Android = 11 }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		/// <summary>
		/// Always Android, whatever the host runs on, unlike Unity, which reports the platform it
		/// runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		/// <summary>The stand-in has no network.</summary>
		public static NetworkReachability internetReachability { get { return NetworkReachability.NotReachable; } }
		public static AsyncOperation LoadLevelAsync(string levelName) { return Engine.RequestLoad(levelName, false); }
		public static AsyncOperation LoadLevelAdditiveAsync(string levelName) { return Engine.RequestLoad(levelName, true); }
		public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }
		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.quitRequested = true;
		}
	}

	public class YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		internal float until;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message)
		{
			Engine.errors.Add(Convert.ToString(message));
			Console.Error.WriteLine(message);
		}
	}

	public static class Handheld
	{
		public static void Vibrate() { Console.WriteLine("vibrate"); }
	}

	public static class SystemInfo
	{
		public static string deviceModel { get { return "Stand-in Phone"; } }
		public static string operatingSystem { get { return "Android OS 4.4 (stand-in)"; } }
		public static string deviceUniqueIdentifier { get { return "0000-stand-in-device"; } }
	}

	public static class GUI
	{
		/// <summary>Draws nothing; returns true when the host clicks the button with this text.</summary>
		public static bool Button(Rect position, string text)
		{
			if (Engine.guiButton != text) return false;
			Engine.guiButton = null;
			return true;
		}
	}

	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	public sealed class RequireComponent : Attribute { public RequireComponent(Type requiredComponent) { } }
	public sealed class ExecuteInEditMode : Attribute { }
}
