/*
 * Test screen that draws one button per pay code. Pressing a button sets the chosen item on the mm
 * component of the assigned object and sends that object the mmHandle message. The public On
 * handlers store their result text in resultArg.
 */
using UnityEngine;

public class main : MonoBehaviour {
	
	/// <summary>
	/// This field hides the inherited gameObject property, so the lookup and the message below go
	/// to the object assigned in the inspector, not to this one.
	/// </summary>
	public GameObject gameObject;
	private string resultArg = "nothing";
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI()
	{
		for(int i = 0 ; i < 17; ++ i)
		{
			// Buttons sit in two columns 210 apart and rows 110 apart; i=3 gives x=260, y=160 and
			// the label PAYCODE_04, which matches item4's code.
			float x = 50 + i % 2 * 210;
			float y = 50 + i / 2 * 110;
			if(GUI.Button(new Rect(x, y, 200, 100), (i + 1).ToString("PAYCODE_00")))
			{
				mm scriptAction = gameObject.GetComponent<mm>();
				if(scriptAction)
				{
					scriptAction.m_payCode = (mm.ItemId)i;
					gameObject.SendMessage("mmHandle");
				}
			}
		}
	}
	
	public void OnOrderSuccess(string arg)
	{
		resultArg = "OnOrderSuccess+" + arg;
		Debug.Log("mm function name : " + resultArg);
	}
	
	public void OnOrderFailed(string arg)
	{
		resultArg = "OnOrderFailed +" + arg;
		Debug.Log("mm function name : " + resultArg);
	}
	
	public void OnHasAuth(string arg)
	{
		resultArg = "OnHasAuth" + arg;
	}
	
	public void OnQuerySuccess(string arg)
	{
		resultArg = "OnQuerySuccess" + arg;
	}
	
	public void OnQueryFailed(string arg)
	{
		resultArg = "OnQueryFailed" + arg;
	}
	
	public void OnUnsubSuccess(string arg)
	{
		resultArg = "OnUnsubSuccess" + arg;
	}
	
	public void OnUnsubFailde(string arg)
	{
		resultArg = "OnUnsubFailde" + arg;
	}
}
