/*
 * Holds static dialogue state shared with choice, textForGame and theEnd. Each frame, a Return or
 * left-click release adds one enter step unless a choice or movement is running or a choice was
 * just confirmed this frame. Otherwise, arrows, WASD and Space cycle forChoiceSys.
 */
using UnityEngine;

public class pressEnter : MonoBehaviour {

	public static bool canPressEnter = true;
	public static int enter;
	public static int forChoiceSys = 1;
	public static int forChoiceMax = 2;
	public static int forChoiceMin = 2;
	public static bool choiceInProgress;
	public static bool movementInProgress;
	public static bool choiceReady;
	public static int choiceFrame;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		Vector3 mouse = Input.mousePosition;
		mouse = Camera.main.ScreenToWorldPoint (mouse);

		print (enter);
		print (MainSys.sys);
		print (mouse);
		print ("choiceReady: " + choiceReady);


		
		// choiceFrame matches the frame a choice was confirmed in, so the same release does not
		// also advance enter.
		if (canPressEnter && choiceInProgress==false && movementInProgress==false && choiceFrame != Time.frameCount) {

			if (Input.GetKeyUp("return") || Input.GetMouseButtonUp(0)){
				enter++;
				choiceReady = false;
			}
		} else if (Input.GetKeyUp("space") || Input.GetKeyUp("left") || Input.GetKeyUp("right") || Input.GetKeyUp("up") || Input.GetKeyUp("down") || Input.GetKeyUp("a") || Input.GetKeyUp("s") || Input.GetKeyUp("d") || Input.GetKeyUp("w"))
		   {
			forChoiceSys++;
			// The cycle wraps, e.g. with forChoiceMax 2: 1, 2, then 3 becomes 1.
			if (forChoiceSys > forChoiceMax) {
				forChoiceSys = 1;
			}
			
		}
	}


}
