using UnityEngine;

//*************************************************************************************************
//eoTableUpdate.cs
//Written: ????????
//This is the main event handler for everything going on on the main table during game play.
//It is a FixedUpdate based event handler.
//*************************************************************************************************
public class eTableUpdate : MonoBehaviour 
{
	public GameObject dozer;
	
	//=============================
	//Start
	//=============================
	protected void Start()
	{
		cTable.Initialize(dozer);
	}
	
	//=============================
	//FixedUpdate
	//=============================
	protected void FixedUpdate()
	{
		// Nothing on the table ticks until the simulation reports it is initialized.
		if(!gSimulation.initComplete)return;
		
		// Called in a fixed order once per physics step. Changing the order changes which system
		// sees the others' state first.
		cTable.Tick();
		cFireworks.TickFireWorks();
		cTableCannon.Update();
		cWheel.SpinWheel();
		cBanker.TickLimiter();
		cSpawner.TickSpawns();
	}
}
