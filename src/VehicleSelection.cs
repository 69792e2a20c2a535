/*
 * Drives the aircraft selection screen. Clicks found by a raycast from the main camera pick one of
 * two planes, highlight it, swap the preview sprite and store the choice as 1 or 2 under the Plane
 * preference, while the ok and back objects return to scene 0. On Android, Escape opens a native
 * exit dialog prepared in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class VehicleSelection : MonoBehaviour
{
    AndroidJavaClass exitClass; // a java class that can stored inside the variable
    AndroidJavaObject exitClassObject; // obj is for calling
    Ray ray;
    RaycastHit hit;
    public bool isSlideDown = false;
    public AudioClip bsound;
    public GameObject plane1;
    public GameObject plane2;
    public GameObject ok;
    public GameObject back;
    public GameObject plane;
    public Sprite Sprite1, Sprite2;
    public GameObject green1, green2;
    int g, r, y;

    void Start()
    {
        Debug.Log("InStart");
        if (Application.platform == RuntimePlatform.Android)
        {
            // The Java object made here is what Update calls on Escape, so both paths depend on
            // the same Android check.
            exitClass = new AndroidJavaClass("com.unity.exitdialog.MainActivity");
            exitClassObject = exitClass.CallStatic<AndroidJavaObject>("instance");
            exitClassObject.Call("CreateExitDialog");
        }
        // Defaults the choice to plane 1 so the preference holds a value even if the player picks
        // nothing.
        PlayerPrefs.SetInt("Plane",1);

    }

    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                exitClassObject.Call("ShowExitDialog");
            }
        }

        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Colliders are matched by name in separate if blocks, and each click plays the button
        // sound before any branch runs.
        if (Physics.Raycast(ray, out hit) && Input.GetMouseButtonDown(0))
        {
            GetComponent<AudioSource>().PlayOneShot(bsound);
            if (hit.collider.name == "plane1")
            {

                green1.SetActive(true);
                green2.SetActive(false);
                plane.GetComponent<SpriteRenderer>().sprite = Sprite1;
                PlayerPrefs.SetInt("Plane", 1);
            }
            if (hit.collider.name == "plane2")
            {
                green1.SetActive(false);
                green2.SetActive(true);
                plane.GetComponent<SpriteRenderer>().sprite = Sprite2;
                PlayerPrefs.SetInt("Plane", 2);


            }
            if (hit.collider.name == "ok")
            {
                GetComponent<AudioSource>().PlayOneShot(bsound);
                Application.LoadLevel(0);
            }

            if (hit.collider.name == "back")
            {
                GetComponent<AudioSource>().PlayOneShot(bsound);
                Application.LoadLevel(0);
                Debug.Log("Back");
            }

        }
    }
}
