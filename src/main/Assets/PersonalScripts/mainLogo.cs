 /*
  * Logs the start time, waits ten seconds of scaled game time, then loads the menu scene.
  */
 using UnityEngine;
using System.Collections;
 
public class mainLogo : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		StartCoroutine ("Example");
	}

	IEnumerator Example(){
		print (Time.time); 
		yield return new WaitForSeconds (10);
		Application.LoadLevel ("menu");
	}

}
