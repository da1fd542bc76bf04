/*
 * Turns the world-space mouse height into menu actions. Each band is open, with the first bound as
 * its top. In the start band, a Return, Space or left-click release loads startGame, and in the
 * info band it loads Info. In the rolling band, both heads follow the mouse height and turn in
 * opposite directions.
 */
using UnityEngine;

public class menuSys : MonoBehaviour {
	private Transform transform;
	public GameObject head1;
	public GameObject head2;
	public float markYStartGame1;
	public float markYStartGame2;
	public float markYInfo1;
	public float markYInfo2;
	public float rollingHeadY1;
	public float rollingHeadY2;
	private Vector3 headPos;
	private float rotationOfHead;
	
	// Use this for initialization
	void Start () {
		transform = GetComponent<Transform> ();
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 mouse = Input.mousePosition;
		mouse = Camera.main.ScreenToWorldPoint (mouse);
		print (mouse);

		
		// If the start and info bands overlap, the start band takes priority.
		if (mouse.y < markYStartGame1 && mouse.y > markYStartGame2) {
			if (Input.GetKeyUp("return") || Input.GetKeyUp("space") || Input.GetMouseButtonUp(0)){
					Application.LoadLevel("startGame");
			}
		} else if (mouse.y < markYInfo1 && mouse.y > markYInfo2) {
			if (Input.GetKeyUp("return") || Input.GetKeyUp("space") || Input.GetMouseButtonUp(0)){
				Application.LoadLevel("Info");
			}
		}
		if (mouse.y < rollingHeadY1 && mouse.y > rollingHeadY2) {

			// Only y is replaced, so each head keeps its own x and z.
			headPos = head1.transform.position;
			// For example, mouse.y 0.5 gives 45 degrees for head1 and -45 for head2.
			rotationOfHead = mouse.y * 90;
			headPos.y = mouse.y;
			head1.transform.localEulerAngles = new Vector3(0, 0, rotationOfHead);
			head1.transform.position = new Vector3(headPos.x, headPos.y, headPos.z);
			headPos = head2.transform.position;
			headPos.y = mouse.y;
			head2.transform.localEulerAngles = new Vector3(0, 0, -rotationOfHead);
			head2.transform.position = new Vector3(headPos.x, headPos.y, headPos.z);

		}
	}
}
