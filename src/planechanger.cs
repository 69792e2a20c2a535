/*
 * Switches the object tagged "Plane" between two control modes and updates the on-screen controls
 * to match. arow turns on PlaneControl, makes the Rigidbody kinematic, follows with SmoothFollow,
 * and shows the joystick, up, down, hndl and button2. til undoes each of these: it restores
 * AeroplaneUserControl2Axis, AeroplaneController physics and aircraftcam, and shows button1. Both
 * methods set the same components to opposite states, so a control added to one mode must also be
 * toggled in the other.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Aeroplane;

public class planechanger : MonoBehaviour {
	public GameObject joystick;
	public GameObject tilt;
	public GameObject button1;
	public GameObject button2;
	public GameObject up;
	public GameObject down;
	public GameObject hndl;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void arow(){
		// Each FindWithTag call finds the tagged object again and returns an active object with
		// that tag.
		GameObject.FindWithTag("Plane").GetComponent<AeroplaneUserControl2Axis>().enabled = false;
		GameObject.FindWithTag("Plane").GetComponent<PlaneControl>().enabled = true;
		GameObject.FindWithTag("Plane").GetComponent<AeroplaneController>().enabled = false;
		// While kinematic, the Rigidbody is not moved by forces or gravity.
		GameObject.FindWithTag("Plane").GetComponent<Rigidbody>().isKinematic = true;
		// These camera scripts are on this object, not on the plane.
		gameObject.GetComponent<aircraftcam>().enabled = false;
		gameObject.GetComponent<SmoothFollow>().enabled = true;
		joystick.SetActive (true);
		button2.SetActive (true);
		button1.SetActive (false);
		up.SetActive (true);
		down.SetActive (true);
		hndl.SetActive (true);
	}

	public void til(){
		gameObject.GetComponent<SmoothFollow>().enabled = false;
		gameObject.GetComponent<aircraftcam>().enabled = true;
		GameObject.FindWithTag("Plane").GetComponent<AeroplaneUserControl2Axis>().enabled = true;
		GameObject.FindWithTag("Plane").GetComponent<PlaneControl>().enabled = false;
		GameObject.FindWithTag("Plane").GetComponent<AeroplaneController>().enabled = true;
		GameObject.FindWithTag("Plane").GetComponent<Rigidbody>().isKinematic = false;
		joystick.SetActive (false);
		button1.SetActive (true);
		button2.SetActive (false);
		up.SetActive (false);
		down.SetActive (false);
		hndl.SetActive (false);

	}
}
