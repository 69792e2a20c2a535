using UnityEngine;

public class heliroation : MonoBehaviour {
	public float rotate;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rotates by a fixed amount per frame, so spin speed follows frame rate.
		transform.Rotate (0, rotate, 0);
	}
}
