/*
 * Keeps its GameObject alive across scene loads and exposes public handlers that each take a
 * string argument. An order success completes the purchase through cShop. An order failure logs a
 * shop analytics event with cShop.pid. The other handlers only log or do nothing.
 */
using UnityEngine;

public class MMSDKCallbacks : MonoBehaviour {

	 
     void Awake()
   {
        GameObject.DontDestroyOnLoad(gameObject);
   }
	
public void OnOrderSuccess(string arg)
{
    Debug.Log("mm Order Success");
    cShop.PurchaseComplete();
}

 public void OnOrderFailed(string arg)
{
    Debug.Log("mm Order Failed");
    cAnalyticsInterface.LogShopEvent("RVS Purchase Failed", cShop.pid.ToString());
}

 public void OnHasAuth(string arg)
 {
     
 }

public void OnQuerySuccess(string arg)
{
    Debug.Log("mm Quary Success");
}

public void OnQueryFailed(string arg)
{
   Debug.Log("mm Quary Failed");
}

public void OnUnsubSuccess(string arg)
{
   Debug.Log("mm sub Sucess");
}

public void OnUnsubFailde(string arg)
{
    Debug.Log("mm sub Failed");
}
public void Test()
{
    Debug.Log("ydmm: test callback");
}
}
