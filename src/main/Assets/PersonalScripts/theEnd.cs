using UnityEngine;

public class theEnd : MonoBehaviour {

	public float path;
	public int howManyEnter;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (path == MainSys.sys && howManyEnter == pressEnter.enter) {
			Application.LoadLevel("menu");
			// Statics outlive the scene load, so branch and step are reset here.
			MainSys.sys = 0;
			pressEnter.enter = 0;
		}
	}
}
