using UnityEngine;

public class MainSys : MonoBehaviour {
	/// <summary>
	/// Current story branch. Scripts act only while their path equals this value.
	/// </summary>
	public static float sys = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		print (sys);
	}
}
