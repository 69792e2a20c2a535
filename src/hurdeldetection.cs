/*
 * When an object named Plane enters this trigger, it shows the explosion object and, 0.7 seconds
 * later, opens the game-over dialog on the Plane-tagged object.
 */
using UnityEngine;
using System.Collections;

public class hurdeldetection : MonoBehaviour {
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
			StartCoroutine ("firstdelay");
		}
	}
	IEnumerator firstdelay()
	{
		exp.SetActive (true);
		// The wait uses scaled time, so it stalls while timeScale is 0.
		yield return new WaitForSeconds (.7f);
		GameObject.FindWithTag ("Plane").GetComponent<GameDialogs> ().Dia_GameOver ();
	}

}
