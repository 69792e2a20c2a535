/*
 * Sets the global level-success flag when this object's trigger touches a collider named
 * ShipPoint.
 */
using UnityEngine;

public class ShipControler : MonoBehaviour {

    
	void Start ()
    {
	
	}
	
	void Update ()
    {
	
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.GetComponent<Collider>().name == "ShipPoint")
        {
            GlobalScripts.Levelsuccesflag = true;
        }

    }
}
