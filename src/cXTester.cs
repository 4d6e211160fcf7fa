/*
 * Logs each line of the testasset text resource at startup and then unloads it. If the resource is
 * missing, it logs that and stops.
 */
using UnityEngine;
using System.IO;

public class cXTester : MonoBehaviour {
  
  void Start (){
        TextAsset sample = Resources.Load ("testasset") as TextAsset;
    
        if (sample == null) {
            Debug.Log("Data not found");
            return;
        }
        
        StringReader data = new StringReader(sample.text);

        if (data == null) {
            Debug.Log("Data not readable");
            return;
        }
        
		string line;
		while ((line = data.ReadLine()) != null) {
			Debug.Log("-->" + line);
		}
		
		Resources.UnloadAsset(sample);
  }
	// Update is called once per frame

	void Update () {
		
	}
}
