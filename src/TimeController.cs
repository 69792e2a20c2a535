/*
 * Runs a per-level countdown from a table indexed by scene. A click on the pause object freezes
 * time, and on expiry it flags time over, opens the times-up dialog on the Plane-tagged object and
 * stops time. Start resets the static flags, which otherwise keep their values across scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TimeController : MonoBehaviour
{
    public TextMesh timeTM;	//Text Mesh to display countdown timer.
    public float timeToCompleteLevel;    //Time in seconds to complete the level.
    public static bool isTimeOver = false; //Flag to denote whether time is over. It becomes true when level duration is exceeded.
    public static bool isGamePaused = false;
    public GameObject buttonPaused;
    public Camera cam;
    RaycastHit hit;
    Ray ray;

    /// <summary>
    /// Seconds allowed per level, indexed by build scene index, so the loaded scene index must be
    /// below 15.
    /// </summary>
    bool checkIt = false;    int[] timeToCompleteLevels = { 1000, 100, 100, 300, 370, 410, 450, 500, 600, 700,
105, 100, 95, 90, 80 };

    void Start()
    {
        timeToCompleteLevel = timeToCompleteLevels[Application.loadedLevel];
        checkIt = false;
        isTimeOver = false;
        isGamePaused = false;
    }

    void Update()
    {
        ray = cam.ScreenPointToRay(Input.mousePosition);
        if (Input.GetMouseButtonDown(0))
        {
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.gameObject == buttonPaused)
                {
                    isGamePaused = true;
                    Time.timeScale = 0;
                }
            }
        }
        if (timeToCompleteLevel >= 0 && !isGamePaused)
        {
            timeToCompleteLevel -= Time.deltaTime;
        }
        // The countdown stops once it drops below zero, and isTimeOver makes this block run only
        // once per scene.
        if (timeToCompleteLevel < 0f && !isTimeOver)
        {
            isTimeOver = true;
			if (Application.platform == RuntimePlatform.Android) {
				Debug.Log ("*** Chartboost Interstitial() Called  " );
			}
            GameObject.FindWithTag ("Plane").GetComponent<GameDialogs> ().Dia_TimesUp ();
            Time.timeScale = 0;
        }
        // Example: level 2 allows 100 s, so after 30.6 s the text reads 69/100, and a value just
        // below zero casts to 0.
        timeTM.text = ((int)timeToCompleteLevel).ToString() + "/" + timeToCompleteLevels[Application.loadedLevel].ToString();
    }
    IEnumerator Delay(float t)
    {
        yield return new WaitForSeconds(t);
    }
}
