/*
 * Every frame, hides the assigned object while the CarFlip on the object named car reports ded,
 * and shows it again once ded is false.
 */
using UnityEngine;

public class DisableIfLose : MonoBehaviour
{
    public GameObject disabledthing;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (GameObject.Find("car").GetComponent<CarFlip>().ded)
        {
            disabledthing.gameObject.SetActive(false);
        }
        if (!GameObject.Find("car").GetComponent<CarFlip>().ded)
        {
            disabledthing.gameObject.SetActive(true);
        }
    }
}
