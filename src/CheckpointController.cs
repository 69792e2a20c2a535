using UnityEngine;

/// <summary>
/// On the main camera: only the current checkpoint is active; once all are passed the level is won.
/// </summary>
public class CheckpointController : MonoBehaviour
{
    public static int currentcheckpoint;
    public GameObject[] checkpoints;

    void Start()
    {
        currentcheckpoint = 0;
        updatecheckpoint();
    }

    public void updatecheckpoint()
    {
        for (int i = 0; i < checkpoints.Length; i++)
        {
            checkpoints[i].SetActive(i == currentcheckpoint);
        }
        if (currentcheckpoint > 0 && currentcheckpoint >= checkpoints.Length)
        {
            GameObject.FindWithTag("Plane").GetComponent<GameDialogs>().Dia_Success();
        }
    }
}
