using UnityEngine;

public class check : MonoBehaviour
{

    // Use this for initialization
    public int count2;
    public int totalcount;
    void Start()
    {
        count2 = 0;
    }

    // Update is called once per frame
    void Update()
    {

        totalcount = count2;
    }
    /// <summary>
    /// Counts exits of objects named "Collider"; Update then mirrors count2 into totalcount every
    /// frame.
    /// </summary>
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.name == "Collider")

        {
            count2++;
            totalcount = count2;
            Debug.Log("totalcount" + totalcount);

        }
    }
}
