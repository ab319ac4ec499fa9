using UnityEngine;

public class GoliGetter : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D collider) { 
		GameObject caller = collider.gameObject;
		// Any object whose name contains aplayer, in any case, collects this; destroying it
		// afterwards keeps the reward to one.
		if (caller.name.ToLower().Contains("aplayer")) {
			GameObject fHObj = GameObject.Find("Main Camera");
			fileHandler fh = fHObj.GetComponent<fileHandler>();
			fh.setPlayerGoli(true);
			fh.setPlayerScore(10);
			Destroy(gameObject);
		}
	}
}
