/*
 * Wraps calls into the Android activity for WeChat postcards, thumbnails and availability checks.
 * Start stores the current activity in a static field that every call goes through. The object
 * survives scene loads.
 */
using UnityEngine;

public class cWeChatSDK : MonoBehaviour{
	public static AndroidJavaObject activity = null;
	// Use this for initialization
	void Awake(){
		DontDestroyOnLoad(gameObject);	
	}
	void Start () {
		AndroidJavaClass cls = new AndroidJavaClass("com.raldetro.ydmmplugins.MainActivity");
		activity = cls.GetStatic<AndroidJavaObject>("currentActivity");
	}
	 /// <summary>
	 /// These static calls use the activity, so they need Start to have run first.
	 /// </summary>
	 public static void sendPostCard(int postCardId)  {
		activity.Call("SendWeChatPostCard",postCardId);
	}
	
	public static void sendWeChatThumbnail()  {
		activity.Call("SendWeChatThumbnail");
	}
	
	public static string getWeChatInstallURL(){
		return activity.CallStatic<string>("getWeChatInstallURL");
	}
	
	public static bool isWeChatMinimumVersion(){
		return true;
	}
	
	public static bool IsWeChatAvailable(){
		// Only a returned value of 1 counts as available.
		int available = activity.CallStatic<int>("isWeChatAvailable",1);
		if(available == 1){
			return true;
		}
		return false;
	}
	
	public void RewardPlayer(){
		Debug.Log("sdk: Reward player");
		cPostCard.RewardPlayer();
	}
	
	public void PostFailed(){
		Debug.Log("sdk: WeChatPost Failed");
	}

}
