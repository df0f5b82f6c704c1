/*
 * Applies timeSpeed as the global time scale on every frame.
 */
using UnityEngine;

public class TimeTime : MonoBehaviour
{
    public float timeSpeed;
    void Update()
    {
        Time.timeScale = timeSpeed;
    }
}
