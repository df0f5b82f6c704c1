using UnityEngine;

public class enemyMovement : MonoBehaviour
{

    public int movementspeed;
    void Start()
    {
        
    }



    // Update is called once per frame
    void Update()
    {
        

        {
            // Moves along local negative X at movementspeed units per second, independent of frame
            // rate.
            transform.position += -transform.right * Time.deltaTime * movementspeed;
        }

    }
}
