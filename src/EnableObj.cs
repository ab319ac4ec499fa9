using UnityEngine;

public class EnableObj : MonoBehaviour {


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	
	}

	/// <summary>
	/// The Animator runs only while some camera renders this object, so offscreen copies do no
	/// animation work.
	/// </summary>
	void OnBecameVisible()
	{
		GetComponent<Animator>().enabled = true;
	}

	void OnBecameInvisible()
	{
		GetComponent<Animator>().enabled = false;
	}
}
