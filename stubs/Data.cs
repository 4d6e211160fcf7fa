// Stand-in for Unity 4's data services: PlayerPrefs (kept in a file in the folder the host sets, so a
// saved game survives a restart), Resources (text files from the Resources folder beside the program,
// and the prefabs the host registers), TextAsset, textures, and WWW/AssetBundle/Caching, which have
// no network here and end with an error.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string[]> prefs;
		/// <summary>The folder that holds the prefs file; the host sets it.</summary>
		public static string folder = ".";

		static string FilePath { get { return Path.Combine(folder, "playerprefs.json"); } }

		static Dictionary<string, string[]> All
		{
			get
			{
				if (prefs == null)
					prefs = File.Exists(FilePath)
						? JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(FilePath))
						: new Dictionary<string, string[]>();
				return prefs;
			}
		}

		/// <summary>Forgets what is in memory, so the next read comes from the file, as after a restart.</summary>
		public static void Reload() { prefs = null; }

		static string Get(string key, string type)
		{
			string[] v;
			return All.TryGetValue(key, out v) && v[0] == type ? v[1] : null;
		}

		public static int GetInt(string key, int defaultValue) { string v = Get(key, "int"); return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture); }
		public static float GetFloat(string key, float defaultValue) { string v = Get(key, "float"); return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture); }
		public static string GetString(string key, string defaultValue) { return Get(key, "string") ?? defaultValue; }
		public static void SetInt(string key, int value) { All[key] = new[] { "int", value.ToString(CultureInfo.InvariantCulture) }; }
		public static void SetFloat(string key, float value) { All[key] = new[] { "float", value.ToString("R", CultureInfo.InvariantCulture) }; }
		public static void SetString(string key, string value) { All[key] = new[] { "string", value }; }
		public static void DeleteAll() { All.Clear(); }

		public static void Save()
		{
			Directory.CreateDirectory(folder);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(All));
		}
	}

	public class TextAsset : Object
	{
		public byte[] bytes { get; internal set; }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			Object asset;
			if (Engine.resources.TryGetValue(path, out asset)) return asset;
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
			foreach (string ext in new[] { ".txt", ".bytes", ".xml" })
			{
				string file = Path.Combine(dir, path + ext);
				if (File.Exists(file)) return new TextAsset { name = Path.GetFileName(path), bytes = File.ReadAllBytes(file) };
			}
			return null;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object o = Load(path);
			return systemTypeInstance.IsInstanceOfType(o) ? o : null;
		}

		public static void UnloadAsset(Object assetToUnload) { }
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
	}

	public class Texture : Object { }
	public enum TextureFormat { RGBA32 = 4 }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { }
		/// <summary>No image decoding here: any bytes count as loaded.</summary>
		public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
	}

	/// <summary>No network: every request ends at once with an error.</summary>
	public class WWW : YieldInstruction, IDisposable
	{
		public WWW(string url) { }
		public string error { get { return "no network"; } }
		public string text { get { return ""; } }
		public AssetBundle assetBundle { get { return null; } }
		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
		public void Dispose() { }
	}

	public class AssetBundle : Object
	{
		public Object mainAsset { get { return null; } }
		public void Unload(bool unloadAllLoadedObjects) { }
	}

	public static class Caching
	{
		public static bool ready { get { return true; } }
	}
}
