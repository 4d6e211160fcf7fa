/*
 * Bridges to an Android Java activity to request orders, queries and unsubscribes by pay code.
 * Start fills two static caches shared by every instance: the Java activity object, and a map from
 * each of the 17 ItemId values to its pay-code string. A caller sets m_payCode, m_mmF and
 * optionally m_target and m_count, then sends the mmHandle message. mmHandle looks up the code and
 * calls the Java method named after m_mmF, so Start must have run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class mm : MonoBehaviour {
	
	public enum ItemId
	{
		item1,
		item2,
		item3,
		item4,
		item5,
		item6,
		item7,
		item8,
		item9,
		item10,
		item11,
		item12,
		item13,
		item14,
		item15,
		item16,
		item17,
	};
	
	public GameObject m_target = null;
	public ItemId m_payCode;
	public enum mmFunc{order_n, order_time, query, unsubscribe};
	public mmFunc m_mmF;
	public bool m_isNextCycle;
    public int m_count = 1;
	
	static private Dictionary<ItemId, string> s_payCodes;
	
	static private AndroidJavaObject s_jo = null;
	
	void Start () {
		
		// This field is static, so only the first successful Start fetches it; after a failure it
		// stays null, and the next instance's Start tries again.
		if(s_jo == null)
		{
			AndroidJavaClass jc = new AndroidJavaClass("com.raldetro.ydmmplugins.MainActivity");
			s_jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
			if(s_jo == null)
				Debug.LogError("get static object fail ***");
			else
				Debug.Log("jni init finish");
		}
		
		if(s_payCodes == null)
		{
			s_payCodes = new Dictionary<ItemId, string>();
			s_payCodes.Add(ItemId.item1, "PAYCODE_01");
			s_payCodes.Add(ItemId.item2, "PAYCODE_02");
			s_payCodes.Add(ItemId.item3, "PAYCODE_03");
			s_payCodes.Add(ItemId.item4, "PAYCODE_04");
			s_payCodes.Add(ItemId.item5, "PAYCODE_05");
			s_payCodes.Add(ItemId.item6, "PAYCODE_06");
			s_payCodes.Add(ItemId.item7, "PAYCODE_07");
			s_payCodes.Add(ItemId.item8, "PAYCODE_08");
			s_payCodes.Add(ItemId.item9, "PAYCODE_09");
			s_payCodes.Add(ItemId.item10, "PAYCODE_10");
			s_payCodes.Add(ItemId.item11, "PAYCODE_11");
			s_payCodes.Add(ItemId.item12, "PAYCODE_12");
			s_payCodes.Add(ItemId.item13, "PAYCODE_13");
			s_payCodes.Add(ItemId.item14, "PAYCODE_14");
			s_payCodes.Add(ItemId.item15, "PAYCODE_15");
			s_payCodes.Add(ItemId.item16, "PAYCODE_16");
			s_payCodes.Add(ItemId.item17, "PAYCODE_17");
			Debug.Log("mm payCodes init finish");
		}
		
	}
	
	void mmHandle()
	{
		// The indexer throws KeyNotFoundException when m_payCode holds a value outside the 17
		// mapped items.
		string mPayCode = s_payCodes[m_payCode];
		if(mPayCode == null || mPayCode == string.Empty)
		{
			Debug.LogError("get item id error!!!!");
			return;
		}
		if(m_target == null)
			m_target = this.gameObject;
		// The enum member name, such as order_n, is used directly as the Java method name, so
		// renaming a member changes which method is called.
		string funcName = m_mmF.ToString();
		Debug.Log("mm function name : " + funcName);
		Debug.Log("item id : " + mPayCode);
		Debug.Log("callBack object name : " + m_target.name);
		Debug.Log("buy count : " + m_count);
        switch (m_mmF)
        {
            case mmFunc.order_n:
                s_jo.Call(funcName, mPayCode, m_target.name, m_count);
                break;
            case mmFunc.order_time:
                s_jo.Call(funcName, mPayCode, m_target.name, m_count, m_isNextCycle, string.Empty);
                break;
            case mmFunc.query:
                s_jo.Call(funcName, mPayCode, m_target.name, string.Empty);
                break;
            case mmFunc.unsubscribe:
                s_jo.Call(funcName, mPayCode, m_target.name);
                break;
            default:
                Debug.LogError("please select a mm function");
                break;
        }
		
	}
}
