/*
 * Spins the object about its up axis every frame, scaled by frame time.
 */
using UnityEngine;

public class SpinFinger : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {
        transform.Rotate(Vector3.up * 100000000 * Time.deltaTime);
    }
}
