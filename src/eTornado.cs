/*
 * Runs a tornado sweep. initializeTornado copies settings from an mTornado, then startTornado
 * scales and places the push collider and moves this object along one of two zigzag paths chosen
 * at random. It also moves the push collider straight along Z for one second longer. During the
 * sweep, any non-prize rigidbody entering the trigger is pushed upward. cTable.tornadoOn is set
 * for the sweep and cleared when iTween calls TornadoComplete.
 */
using UnityEngine;
using System.Collections;

public class eTornado : MonoBehaviour {
	
	public GameObject tornado;
	public GameObject pushCollider;
	public float duration;
	public float force = 1000;
	public float height;
 
	float midX = -3;
	float xRange = 1; 
	public float radius;
	public Vector3 pushColliderPosition;
	public Vector3 pushColliderScale; 
	
	public Vector3 scale;
	
	private void startTornado()
	{
        cTable.tornadoOn = true;

		
			gameObject.transform.localScale = scale;
			pushCollider.transform.localScale = pushColliderScale;
			pushCollider.transform.localPosition = pushColliderPosition;
			Hashtable args = new Hashtable();
		
			// The two paths mirror each other across midX: x alternates between midX ± xRange
			// while z climbs from 0 to 6 at the given height.
			Vector3[] pathOne =
			{
				new Vector3(midX + xRange, height,0),new Vector3(midX - xRange, height,1.3f),new Vector3(midX + xRange, height,2),
				new Vector3(midX - xRange, height,2.7f),new Vector3(midX + xRange, height,3.5f),new Vector3(midX - xRange, height,6)
			};
			
			Vector3[] pathTwo =
			{
				new Vector3(midX - xRange, height,0),new Vector3(midX + xRange, height,1.3f),new Vector3(midX - xRange, height,2),
				new Vector3(midX + xRange, height,2.7f),new Vector3(midX - xRange, height,3.5f),new Vector3(midX + xRange, height,6)
			};
		
			Vector3[] pathThree =
			{
				new Vector3(-2.8f,pushCollider.transform.localPosition.y,pushCollider.transform.localPosition.z),new Vector3(-2.8f,pushCollider.transform.localPosition.y,6)
			};
		
			// Integer arguments give 0 to 3, so 0 or 1 picks pathOne, half the time.
			float i = Random.Range(0,4);
			if(i<2)
			{
				args.Add("path",pathOne);
			}
			else
			{
				args.Add("path",pathTwo);
			}
		
			args.Add("time",duration);
			args.Add("easetype", iTween.EaseType.linear);
			args.Add("onComplete", "TornadoComplete");
		
			iTween.MoveTo(gameObject, args);
		
			// The same table is reused for the collider's move, so it must be cleared first.
			// pathThree keeps the collider's current y and z as its start and ends at z = 6.
			args.Clear();
			args.Add("time", duration + 1);
			args.Add("easetype", iTween.EaseType.linear);
			args.Add("path", pathThree);
			iTween.MoveTo(pushCollider, args);
	}
	
	void OnTriggerEnter(Collider collision)
	{
		if( collision.gameObject.GetComponent<Rigidbody>() != null && collision.tag != "prize")
		{
			// Applies the upward force at the fixed world point Vector3.left rather than at the
			// contact, so bodies elsewhere also get torque.
			collision.gameObject.GetComponent<Rigidbody>().AddForceAtPosition( Vector3.up * force, Vector3.left);
		}
	}
	
	public void initializeTornado(mTornado tornado)
	{
		this.xRange = tornado.xRange;
		this.scale = tornado.sphereScale;
		this.duration = tornado.duration;
		this.height = tornado.sphereHeight;
		this.pushColliderPosition = tornado.pushColliderPosition;
		this.pushColliderScale = tornado.pushColliderScale;
		
		startTornado();
		cAudio.PlaySound(cAudio.Sound.tornado);	
	}
	
	void TornadoComplete()
	{
		Debug.Log("tornado complete..");
		cTable.tornadoOn = false;
	}
}
