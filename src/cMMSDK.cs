using UnityEngine;

/// <summary>
/// The shop's billing through the MM SDK in the Java activity, as mm.cs does for the test screen:
/// a pay code per item, with the answers sent back to the object carrying MMSDKCallbacks.
/// </summary>
public static class cMMSDK
{
	/// <summary>
	/// The names are compared with cShop.pid, so they are part of the purchase flow.
	/// </summary>
	public enum ItemId
	{
		Coins_50, Coins_100, Coins_300, Coins_650,
		Bucks_5, Bucks_10, Bucks_30, Bucks_65,
		Potion_1, Potion_6, Potion_20,
		Token_3, Token_10, Token_30,
		Key_Bronze, Key_Silver, Key_Gold
	}

	public enum mmFunc { order_n, order_time, query, unsubscribe }

	/// <summary>
	/// The Java side answers with UnitySendMessage to this object's name.
	/// </summary>
	private const string kCallbackObject = "MMSDKCallbacks";

	private static AndroidJavaObject s_jo = null;

	public static void Init()
	{
		if (s_jo == null)
		{
			AndroidJavaClass jc = new AndroidJavaClass("com.raldetro.ydmmplugins.MainActivity");
			s_jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
			if (s_jo == null)
				Debug.LogError("get static object fail ***");
		}
	}

	public static void mmHandle(ItemId id, mmFunc func, int count, bool isNextCycle)
	{
		// Pay codes follow the item order: Coins_50 is PAYCODE_01, Key_Gold is PAYCODE_17.
		string payCode = ((int)id + 1).ToString("PAYCODE_00");
		string funcName = func.ToString();
		Debug.Log("mm function name : " + funcName + ", item id : " + payCode + ", buy count : " + count);
		switch (func)
		{
			case mmFunc.order_n:
				s_jo.Call(funcName, payCode, kCallbackObject, count);
				break;
			case mmFunc.order_time:
				s_jo.Call(funcName, payCode, kCallbackObject, count, isNextCycle, string.Empty);
				break;
			case mmFunc.query:
				s_jo.Call(funcName, payCode, kCallbackObject, string.Empty);
				break;
			case mmFunc.unsubscribe:
				s_jo.Call(funcName, payCode, kCallbackObject);
				break;
		}
	}
}
