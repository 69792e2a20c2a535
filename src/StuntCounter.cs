/*
 * Counts a checkpoint when one of the four named aircraft bodies leaves this trigger, then has the
 * main camera's CheckpointController refresh.
 */
using UnityEngine;

public class StuntCounter : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.name == "Airliner_MainBody" || col.gameObject.name == "Concorde_Body" || col.gameObject.name == "Arrow" || col.gameObject.name == "Cessna_Body")
        {
            // Disabling the trigger stops a second exit from counting the same checkpoint again.
            GetComponent<BoxCollider>().enabled = false;
            CheckpointController.currentcheckpoint++;
            GameObject.FindWithTag("MainCamera").GetComponent<CheckpointController>().updatecheckpoint();
        }
    }
}
