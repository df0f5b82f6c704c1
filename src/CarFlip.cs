using UnityEngine;

/// <summary>
/// The player's car. Each tap while it is alive flips gravity and turns the car over, so that it
/// drives on the other side; ded is set once an enemy touches it.
/// </summary>
public class CarFlip : MonoBehaviour
{
    public bool ded;

    // Update is called once per frame
    void Update()
    {
        // A tap is read as Tap reads it.
        if (!ded && (Input.GetButtonDown("Fire1") || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
        {
            Physics.gravity = -Physics.gravity;
            transform.Rotate(new Vector3(180, 0, 0));
        }
    }

    void OnTriggerEnter(Collider other)
    {
        ded = true;
    }
}
