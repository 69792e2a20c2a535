/*
 * Moves an object along its own forward axis each frame while flying, steered by on-screen buttons
 * found with raycasts from hCamera and by a joystick's horizontal axis. Update turns input into
 * shared flags, then applies them in a fixed order: speed and position, braking, yaw, then pitch.
 * Pressing the fly button hands the object tagged Plane to the aeroplane scripts and starts three
 * timed steps. Touching one marker collider lets a later platform contact report success.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
using UnityStandardAssets.Vehicles.Aeroplane;

public class PlaneControl : MonoBehaviour 
{
	public GameObject[] squares;
	public EasyJoystick leftjoystick;

	public GameObject up;
	public GameObject down;
	public GameObject handel;
	public GameObject r1;
	public GameObject l1;
	public GameObject canvas;
	public GameObject thumb;
	public GameObject cam;


	public float chaseBias = 0.9f;
	public float speed;
	public float controlEffect;

	public bool isFly;
	public bool isTurn;
	public bool isLeftTurn;
	public bool isRightTurn;
	public bool isUp;
	public bool isDown;
	public bool isStright=true ;
	public bool isBreak;
	public bool isAchive;

	private int i;
	public float left;
	public float right;

	private int touchCount;
	private Touch touch;
	private Ray ray;
	private RaycastHit hit;

	public Sprite forward;
	public Sprite forward1;
	public Texture green;

	public Camera hCamera;
	public GameObject btnFly;
	public GameObject btnLeft;
	public GameObject btnRight;
	public GameObject btnUp;
	public GameObject btnDown;
	public GameObject btnPause;
	public GameObject btnBreak;
    private float l;
	private float r;
	/// <summary>
	/// Pitch in degrees for the X Euler angle; negative values raise the nose, so the up button
	/// lowers it.
	/// </summary>
	private float pitch;
	

	/// <summary>
	/// Yaw in degrees, starting at 360 (the same heading as 0) and never wrapped.
	/// </summary>
	private float turn = 360;
	private bool isSpeedx;

	void Awake()
	{
		MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId);
	}
		

	void Start () 
	{
	}

	void Update () 
	{
		if (isFly) 
		{
			btnFly.GetComponent<SpriteRenderer> ().sprite = forward1; 
		}
		else
		{
			btnFly.GetComponent<SpriteRenderer> ().sprite = forward; 
		}

		// Joystick x below zero picks a left turn and above zero a right turn; at exactly zero the
		// flags keep their last values.
		if (leftjoystick.GetComponent<EasyJoystick>().JoystickAxis.x < 0) 
		{
			isTurn = false;
			isLeftTurn = true;
			isRightTurn = false;
		}

		if (leftjoystick.GetComponent<EasyJoystick>().JoystickAxis.x > 0) {
			isTurn = false;
			isRightTurn = true;
			isLeftTurn = false;
		}

		// One speedx runs at a time, so speed is set back every four seconds.
		if (!isSpeedx) {
			isSpeedx = true;
			StartCoroutine ("speedx");
		}

		// GetMouseButton is true on every frame the button is held, so these flags are set again
		// each frame until a release over the same button clears them.
		if (Input.GetMouseButton (0)) 
		{

			ray = hCamera.ScreenPointToRay (Input.mousePosition);

			if (Physics.Raycast (ray, out hit))
			{
				if (hit.collider.gameObject == btnFly) 
				{
					isFly = true;
					// Vertical position is frozen first; firstdelay2 frees it after five seconds,
					// and firstdelay3 shows the canvas and sets speed after eleven.
					GameObject.FindWithTag ("Plane").GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionY;
					StartCoroutine ("firstdelay");
					GameObject.FindWithTag ("Plane").GetComponent<AeroplaneUserControl2Axis> ().enabled = true;
					GameObject.FindWithTag ("Plane").GetComponent<AeroplaneController> ().enabled = true;
					GameObject.FindWithTag ("Plane").GetComponent<Rigidbody> ().isKinematic = false;
					StartCoroutine ("firstdelay2");
					StartCoroutine ("firstdelay3");
				}

				if (hit.collider.gameObject == btnLeft) {
					isTurn = false;
					isLeftTurn = true;

				}

				if (hit.collider.gameObject == btnRight) {
					isTurn = false;
					isRightTurn = true;
				}
				if (hit.collider.gameObject == btnUp) {
					isStright = false;
					isUp = true;
					isDown = false;
				}
				if (hit.collider.gameObject == btnDown) {
					isStright = false;
					isDown = true;
					isUp = false;
				}

				if (hit.collider.gameObject == btnBreak) {
					isBreak = true;
				}
					
			}
		}

		if (Input.GetMouseButtonUp (0)) 
		{

			ray = hCamera.ScreenPointToRay (Input.mousePosition);

			if (Physics.Raycast (ray, out hit))
			{
				if (hit.collider.gameObject == btnLeft) {
					isTurn = true;
					isLeftTurn = false;

				}

				if (hit.collider.gameObject == btnRight) {
					isTurn = true;
					isRightTurn = false;

				}
				if (hit.collider.gameObject == btnUp) {
					isStright = true;
					isUp = false;
				}
				if (hit.collider.gameObject == btnDown) {
					isStright = true;
					isDown = false;
				}

			}
		}


		i = 0;

		touchCount=Input.touchCount;
		while (i < touchCount) 
		{
			touch = Input.GetTouch (i);

					ray = hCamera.ScreenPointToRay (touch.position);

					if (Physics.Raycast (ray, out hit))
					{
					// Only the Began phase sets flags, and a touch on the fly button sets isFly
					// without the aeroplane setup that the mouse path performs.
					if (touch.phase == TouchPhase.Began) 
						{
						if (hit.collider.gameObject == btnFly) 
						{
							isFly = true;
							Debug.Log ("Touch on btnFly");
						}

						if (hit.collider.gameObject == btnLeft) 
						{
							isTurn = false;
							isLeftTurn = true;

						}

						if (hit.collider.gameObject == btnRight) {
							isRightTurn = true;
							isTurn = false;
						}
						if (hit.collider.gameObject == btnUp) {
							isStright = false;
							isUp = true;
							isDown = false;
						}
						if (hit.collider.gameObject == btnDown) {
							isStright = false;
							isDown = true;
							isUp = false;
						}
					}
				
					}

			i++;
		}

		if (transform.position.y - 5 <Terrain.activeTerrain.SampleHeight(transform.position))
		{
		}

		if (isFly) 
		{
			// Climbing costs speed and diving adds it: with forward.y at 0.5 the plane loses 0.5
			// per frame, and the floor below keeps speed at 10 or more.
			speed -= transform.forward.y;

			if(speed<10)
			{
				speed = 10;
			}

			// Speed over 60: 60 gives 1, and the floor of 10 gives about 0.17.
			controlEffect = speed / 60;
			transform.position += transform.forward * Time.deltaTime* speed;
		}
		if (isBreak) 
		{
			// Braking clears isFly but keeps moving along forward at the falling speed, so the
			// object coasts to a stop.
			isFly = false;
			transform.position += transform.forward * Time.deltaTime * speed;

			if(speed>0)
			{
				// Speed drops 4.5 per frame and stops at zero.
				speed = speed -4.5f;
				if(speed<0)
				{
					speed = 0;
				}
			}
		}
		if (isTurn) 
		{
			// Resets the rotation to pure yaw, dropping any pitch.
			transform.rotation = Quaternion.Euler(new Vector3(0, turn, 0));
		}


		if (isLeftTurn) 
		{
			// Slerp clamps its factor to 1, and Time.time*2 reaches 1 after half a second of play,
			// so the rotation is then set straight to the target yaw. Both turn branches add the
			// signed joystick x to turn, so the sign, not the flag, sets the direction.
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler(new Vector3(0, turn, 0)),Time.time*2);
			turn += leftjoystick.GetComponent<EasyJoystick> ().JoystickAxis.x;
		}

		if (isRightTurn) 
		{
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler(new Vector3(0, turn, 0)),Time.time*2);
			turn += leftjoystick.GetComponent<EasyJoystick> ().JoystickAxis.x;
		}

		if (isUp) 
		{
			transform.rotation =  Quaternion.Euler(new Vector3(pitch, turn, 0));
			// Pitch changes 5.4 degrees per second (0.09 a frame at 60 fps).
			pitch -= 5.4f * Time.deltaTime;
		}

		if (isDown) {
			transform.rotation =  Quaternion.Euler(new Vector3(pitch, turn, 0));
			pitch += 5.4f * Time.deltaTime;
		}

		if (isStright)
		{
			transform.rotation =  Quaternion.Euler(new Vector3(pitch, turn, 0));

			// Levelling steps of 0.05 rarely land exactly on 0, so pitch can oscillate around
			// level.
			if (pitch > 0) 
			{
				pitch -= 0.05f;
			} 
			else if (pitch < 0) {
				pitch += 0.05f;
			} else {

			}
		}
	}
	void Stop()
	{
		// Makes this Rigidbody kinematic so physics stops moving it, then has the Plane's
		// GameDialogs show success.
		GetComponent<Rigidbody> ().isKinematic = true;
		Debug.Log ("Task Complete");
		GameObject.FindWithTag ("Plane").GetComponent<GameDialogs> ().Dia_Success ();
	}
		void OnTriggerEnter(Collider collider)
		{
		// The platform only counts once polySurface1 has set isAchive; Stop runs two seconds after
		// contact.
		if (collider.name == "polySurface57" && isAchive) 
		{
				Invoke ("Stop", 2);
			Debug.Log ("Plane in PlateForm");
			}
		if (collider.name == "polySurface57_2") 
		{
		}
		if (collider.name == "polySurface1") 
		{
			// Reading material gives this renderer its own copy, so only this marker turns green.
			collider.GetComponent<Renderer> ().material.mainTexture = green;
			isAchive = true;
		}
		}
	public void setspeed_planecontrol(float setspeed)
	{
		// The next flying frame still applies the slope change and the floor of 10 to this value.
		speed = setspeed; 
	}

	private IEnumerator firstdelay()
	{     
		yield return new WaitForSeconds(.02f);
		// Disabling a MonoBehaviour does not stop coroutines it already started, so the five and
		// eleven second steps still run.
		GameObject.FindWithTag ("Plane").GetComponent<PlaneControl> ().enabled = false;
		thumb.GetComponent<BoxCollider>().enabled = false;

	}

	private IEnumerator firstdelay2()
	{     
		yield return new WaitForSeconds(5f);
		GameObject.FindWithTag ("Plane").GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
	}

	private IEnumerator firstdelay3()
	{
		yield return new WaitForSeconds (11f);
		canvas.SetActive (true);
		// Speed is set 60 above paused.instance.speedp, so a speedp of 20 gives 80.
		speed = paused.instance.speedp+60;

	}

	private IEnumerator speedx()
	{
		yield return new WaitForSeconds (4f);
		// This overwrite replaces any slope gain or braking loss, so a braking plane gets its
		// speed back here.
		speed = paused.instance.speedp+60;
		isSpeedx = false;
	}
}
