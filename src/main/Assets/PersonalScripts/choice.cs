/*
 * Shows one option of a dialogue choice while pressEnter.enter equals howManyEnter and MainSys.sys
 * equals path. The option is highlighted when the mouse is inside its rectangle or the keyboard
 * cycle reaches forChoiceReact. Return or a left-click release then sets MainSys.sys to pathToWhat
 * and advances enter. It talks to pressEnter only through static fields: choiceInProgress blocks
 * ordinary enter presses, and choiceFrame stops the same release from counting twice.
 */
using UnityEngine;

public class choice : MonoBehaviour {
	public Transform transform;
	static int ent = 0;
	public GameObject player;
	public GameObject Text;
	public GameObject choiceBox;
	public int howManyEnter;
	public float pathToWhat;
	public float textComparedToX;
	public float textComparedToY;
	public float choiceBoxToWhatX;
	public float choiceBoxToWhatY;
	public float mouseToWhatX1;
	public float mouseToWhatX2;
	public float mouseToWhatY1;
	public float mouseToWhatY2;
	public int forChoiceReact;
	public int howManyChoice;
	public float path;

	public bool doStuff;
	bool checkOff;



	// Use this for initialization
	void Start () {
		transform = GetComponent<Transform> ();
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 mouse = Input.mousePosition;
		mouse = Camera.main.ScreenToWorldPoint (mouse);

		ent = pressEnter.enter;

		if (ent == howManyEnter && path == MainSys.sys) {

			pressEnter.forChoiceMax = howManyChoice;
			pressEnter.choiceInProgress = true;
			Text.transform.position = new Vector3 (player.transform.position.x + textComparedToX, player.transform.position.y + textComparedToY, 0);

			// All four bounds are exclusive, so a mouse exactly on an edge does not hover the
			// option.
			if ((mouse.x > mouseToWhatX1 && mouse.x < mouseToWhatX2) && (mouse.y > mouseToWhatY1 && mouse.y < mouseToWhatY2)) {
				doStuff = true;
				// Copying the id into the shared cycle keeps this option highlighted by the
				// else-if below after the mouse leaves.
				pressEnter.forChoiceSys = forChoiceReact;

			} else if (pressEnter.forChoiceSys == forChoiceReact) {
				doStuff = true;
			} else {
				doStuff = false;
				choiceBox.transform.position = new Vector3 (0, -100, 0);
			}
			if (doStuff && pressEnter.choiceReady) {
				choiceBox.transform.position = new Vector3 (choiceBoxToWhatX, choiceBoxToWhatY, 0);
				if (Input.GetKeyUp ("return") || Input.GetMouseButtonUp (0)) {
					MainSys.sys = pathToWhat;
					pressEnter.enter++;
					// pressEnter skips enter counting on this frame number, so the confirming
					// release is not counted again.
					pressEnter.choiceFrame = Time.frameCount;
					pressEnter.choiceInProgress = false;
					pressEnter.choiceReady = false;
					checkOff = true;
				}
			}
			pressEnter.choiceReady = true;
			// After a selection, this clears readiness and sets the cycle to 0 so no option starts
			// preselected. The next cycling key gives 1.
			if (checkOff) {
				pressEnter.choiceReady = false;
				pressEnter.forChoiceSys = 0;
				checkOff = false;
			}
		} else if (ent > howManyEnter) {
			// While enter is still below howManyEnter, neither object is moved.
			Text.transform.position = new Vector3 (0, -100, 0);
			choiceBox.transform.position = new Vector3 (0, -100, 0);
		}

	}
}
