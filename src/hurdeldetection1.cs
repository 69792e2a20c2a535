/*
 * An object named Plane entering this trigger shows the explosion object for seven seconds, then
 * hides it, and nothing else happens.
 */
using UnityEngine;
using System.Collections;

public class hurdeldetection1 : MonoBehaviour {
	public GameObject exp;
	public AudioSource audio;
	public AudioClip bsound;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		Debug.Log ("enter in cube" + col.gameObject.name); 
		if (col.gameObject.name == "Plane")

		{
			Debug.Log ("hitttttttttttttttttttttttttttttttt");
			// Each entry starts a separate run, so runs can overlap.
			StartCoroutine ("firstdelay");
		}
	}
	IEnumerator firstdelay()
	{
		exp.SetActive (true);
		yield return new WaitForSeconds (7f);
		exp.SetActive (false);
	}

}
