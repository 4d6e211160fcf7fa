/*
 * Hands economy settings text to cSettingsLoader. Awake loads the TextAsset named Economy from
 * Resources. LoadOnlineEconomy reads a version number from a text file at the live or dev base
 * URL. If that fails, it falls back to the version last saved in PlayerPrefs or to the Resources
 * copy. DownloadAndCacheEconomy then loads the asset bundle through Unity's cache, keyed by that
 * version. On success it passes the bundle's main asset on and saves the version. Any download or
 * bundle failure falls back to the Resources copy.
 */
using System.Collections;
using UnityEngine;
using System;

public class eEconomyUpdate : MonoBehaviour
{
    private const string kEconomyVersion = "kEconomyVersion";
    private TextAsset economyData;
	void Awake ()
    {
        LoadOfflineEconomy();
	}

    IEnumerator LoadOnlineEconomy()
    {
        string versionUrl = GetVersionUrl();
        WWW www = new WWW(versionUrl);

        yield return www;
        if (www.error == null)
        {
            Debug.Log("Version file downloaded...........");
            // The response body must be plain integer text; otherwise Convert.ToInt32 throws and
            // the coroutine stops.
            int version = Convert.ToInt32(www.text);
            StartCoroutine(DownloadAndCacheEconomy(version));
        }
        else
        {
            // A value of -1 means no version has been saved yet, so only the Resources copy
            // remains.
            int prefVersion = PlayerPrefs.GetInt(kEconomyVersion, -1);
            Debug.Log("Error downloading version file, pref version is ......." + prefVersion);
            if (prefVersion != -1)
                StartCoroutine(DownloadAndCacheEconomy(prefVersion));
            else
            {
                Debug.Log("version not found in prefs..........");
                LoadOfflineEconomy();
            }
        }
    }

    IEnumerator DownloadAndCacheEconomy(int version)
    {
        string url = GetBundleUrl();
        // Wait for the Caching system to be ready
        while (!Caching.ready)
            yield return null;

        Debug.Log("Bundle version        "+version);
        Debug.Log("Bundle url        "+url);
        
        // Start the download
        using (WWW www = WWW.LoadFromCacheOrDownload(url, version))
        {
            // The same URL and version are served from the cache; a higher version number forces a
            // fresh download.
            yield return www;
            if (www.error != null)
            {
                LoadOfflineEconomy();
                yield break;
            }
            AssetBundle bundle = www.assetBundle;
            if (bundle != null)
            {
                economyData = bundle.mainAsset as TextAsset;
                cSettingsLoader.LoadEconomy(economyData);
                // The version is saved only after a successful load, so a later offline start
                // reuses this cached bundle.
                PlayerPrefs.SetInt(kEconomyVersion, version);
                Debug.Log("Bundle Downloaded sucessfully......\n"+economyData.text);
                
                // Passing false frees the bundle but keeps the already loaded economyData asset
                // usable.
                bundle.Unload(false);
            }
            else
            {
                Debug.Log("Bundle is not downlaoded properly..................");
                LoadOfflineEconomy();
            }
        } // memory is freed from the web stream (www.Dispose() gets called implicitly)
    }
  
    void LoadOfflineEconomy()
    {
        Debug.Log("Loading Economy from resources........");
        economyData = Resources.Load("Economy") as TextAsset;
        cSettingsLoader.LoadEconomy(economyData);
    }

    string GetBundleUrl()
    {
        // The bundle and version file names must match per build type, because the version picks
        // the bundle in the cache.
        if (!gSimulation.isDevelopmentBuild)
            return gSimulation.assetBundleURL_Live + "china_live_coinparty_android_4_1_5.unity3d";
        else
            return gSimulation.assetBundleURL_Dev + "china_dev_coinparty_android_4_1_5.unity3d";
    }

    string GetVersionUrl()
    {
        if (!gSimulation.isDevelopmentBuild)
            return gSimulation.assetBundleURL_Live + "china_live_coinparty_android_4_1_5_version.txt";
        else
            return gSimulation.assetBundleURL_Dev + "china_dev_coinparty_android_4_1_5_version.txt";
    }

}
