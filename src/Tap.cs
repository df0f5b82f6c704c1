using UnityEngine;

public class Tap : MonoBehaviour
{
    private float SpeedOfTime; // simple name of time affecting variable.
    public GameObject tint;

    void Start()
    {
        Time.timeScale = 0; // time used is set to zero at the start of the game
    }
    void Update()
    {
        // Either a mouse or button press or the start of the first touch starts the game.
        if (Input.GetButtonDown("Fire1") || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
            // if touch is detected, the time is set running
            Time.timeScale = 1.75f;
            if (tint != null) // a later tap finds the tint already destroyed
            {
                Destroy(tint.gameObject);
            }
        }
    }
}
