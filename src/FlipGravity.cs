/*
 * On start, sets the global physics gravity to a strong downward pull.
 */
using UnityEngine;

public class FlipGravity : MonoBehaviour
{
    void Start()
    {
        Physics.gravity = new Vector3(0, -70.4f, 0);
    }
    
}
