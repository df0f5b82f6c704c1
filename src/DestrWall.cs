using UnityEngine;

/// <summary>
/// Removes this object seven seconds after it first runs; the call repeats every frame.
/// </summary>
public class DestrWall : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Destroy (gameObject, 7);
    }
}
