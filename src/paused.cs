/*
 * Runs the in-flight controls: while the mouse is held, a ray from hCamera opens the pause dialog
 * on the "Plane" object when it hits btnPause. Three button handlers set speedp and rotate which
 * speed button is shown. innerview and outview swap the zoom buttons and turn cop and cam1 on or
 * off.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class paused : MonoBehaviour {

	public static paused instance;
	private Ray ray;
	private RaycastHit hit;
	public Camera hCamera;
	public GameObject btnPause;
	public GameObject hcam;
	public static float setspeed;
	public float speedp;
	public bool stop;
	public bool speedup;
	public bool speeddown;
	public bool btnx4x;
	public GameObject btnup;
	public GameObject btndwn;
	public GameObject btn4x;
	public GameObject viewcam;
	public GameObject zoomin;
	public GameObject zoomout;
	public GameObject cop;
	public GameObject cam1;

	// Use this for initialization
	void Start () {
		// Only the first instance to start is stored; later ones leave the static reference
		// unchanged.
		if(instance == null){
			instance = this;
		}

		speedp = 20;

	}

	/// <summary>
	/// The speed buttons form a cycle: speeddownbtn (30) shows btn4x, btn4xx (50) shows btndwn, and
	/// speedupbtn (10) shows btnup and hides btndwn.
	/// </summary>
	public void speedupbtn(){
		speedp = 10;
		btnup.SetActive (true);
		btndwn.SetActive (false);
	}
	public void speeddownbtn(){
		speedp = 30;
		btnup.SetActive (false);
		btn4x.SetActive (true);
	}

	public void btn4xx(){
		speedp = 50;
		btndwn.SetActive (true);
		btn4x.SetActive (false);
	}

	public void innerview(){		
		zoomout.SetActive (true);
		zoomin.SetActive (false);
		cop.SetActive(true);
		cam1.SetActive(true);
		// The coroutine is started by its name, so renaming firstdelay breaks this call.
		StartCoroutine ("firstdelay");
	}

	public void outview(){		
		zoomout.SetActive (false);
		zoomin.SetActive (true);
		cop.SetActive(false);
		cam1.SetActive(false);
	}

	// Update is called once per frame
	void Update () {

		// GetMouseButton stays true on every frame the button is held, so Dia_Paused(true) is
		// called once per frame while btnPause is under the pointer.
		if (Input.GetMouseButton(0))
		{
			ray = hCamera.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray, out hit)) {
				
				if (hit.collider.gameObject == btnPause)
				{
					GameObject.FindWithTag("Plane").GetComponent<GameDialogs>().Dia_Paused(true);
					
				}
				
			}
		}
			
	}

	/// <summary>
	/// Turns hcam off for 0.4 seconds and then on again.
	/// </summary>
	IEnumerator firstdelay(){
		hcam.SetActive (false);
		yield return new WaitForSeconds (0.4f);
		hcam.SetActive (true);
	}

}
