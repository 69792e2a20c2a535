/*
 * Lets the player pick one of two airports by clicking. Each frame a ray is cast from the mouse,
 * and on a left click the hit collider's name decides which highlight shows, which sprite the
 * preview uses, and which number is stored under the "Airport" preference.
 */
using UnityEngine;
public class AirportSelection : MonoBehaviour {
	Ray ray;
	RaycastHit hit;
	public GameObject airport1;
	public GameObject airport2;
	public GameObject ok;
	public GameObject back;
	public GameObject airport;	
	public Sprite Sprite1;
	public Sprite Sprite2;	
	public GameObject green1;
	public GameObject green2;	
		public AudioClip bsound;
	

	void Start () {
		// Stores 1 at start, so the first airport is the saved choice until another is clicked.
		PlayerPrefs.SetInt("Airport",1);
	}
	
	// Update is called once per frame
	void Update () {
		ray=Camera.main.ScreenPointToRay(Input.mousePosition);	
		if(Physics.Raycast(ray,out hit)){
			if(Input.GetMouseButtonDown(0)==true){
				GetComponent<AudioSource>().PlayOneShot(bsound);
				if(hit.collider.name=="airport1"){
					green1.SetActive(true);
					green2.SetActive(false);
					airport.GetComponent<SpriteRenderer>().sprite=Sprite1;
					PlayerPrefs.SetInt("Airport",1);
				}
				
				if(hit.collider.name=="airport2"){
					green1.SetActive(false);
					green2.SetActive(true);
					airport.GetComponent<SpriteRenderer>().sprite=Sprite2;	
					PlayerPrefs.SetInt("Airport",2);
				}
				
				if(hit.collider.name=="ok"){
					GetComponent<AudioSource>().PlayOneShot(bsound);
					Application.LoadLevel(0);
				}
				
				if(hit.collider.name=="back"){
					GetComponent<AudioSource>().PlayOneShot(bsound);
					Application.LoadLevel(0);
					Debug.Log("Back");
				}
			
			}
		}
	}
}
