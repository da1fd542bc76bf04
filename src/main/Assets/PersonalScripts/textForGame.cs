/*
 * Keeps textBox above the player by playerOffset while enter equals howManyEnter and MainSys.sys
 * equals path. Once enter moves past it, the box is parked at y -100.
 */
using UnityEngine;
using Fps;

public class textForGame : MonoBehaviour {

	private Transform transform;
	private Animator animator;
	public GameObject player;

	public GameObject textBox;
	public float playerOffset;
	public int howManyEnter;
	public int ent;

	public float path;



	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {



		ent = pressEnter.enter;
		if (ent == howManyEnter && path == MainSys.sys) {
			textBox.transform.position = new Vector3 (player.transform.position.x, player.transform.position.y + playerOffset, 0);
		} else if (ent > howManyEnter) {
			// While enter is below howManyEnter the box is left where it is.
			textBox.transform.position = new Vector3 (0, -100, 0);
		}

	}
}
