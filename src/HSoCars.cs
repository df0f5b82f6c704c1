/*
 * Shows the stored best score of whichever car is selected in the menu. On start it reads one
 * float per car from the PlayerPrefs keys Level00 to Level06 and writes each, rounded, into its
 * own Text label. Each frame it reads NextCar from the CarCreationScript on the object named
 * CarsContainer and enables only the label whose index matches. So exactly one label is visible
 * when NextCar is 0 to 6, and none otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class HSoCars : MonoBehaviour
{
    public Text Level00_HS_txt;
    public float Level00_HS_float;

    public Text Level01_HS_txt;
    public float Level01_HS_float;

    public Text Level02_HS_txt;
    public float Level02_HS_float;

    public Text Level03_HS_txt;
    public float Level03_HS_float;

    public Text Level04_HS_txt;
    public float Level04_HS_float;

    public Text Level05_HS_txt;
    public float Level05_HS_float;

    public Text Level06_HS_txt;
    public float Level06_HS_float;


    // Start is called before the first frame update
    private int NextCarRef;
    void Start()
    {
        
        // PlayerPrefs.GetFloat returns 0 for a key that was never saved, so a car with no finished
        // run shows a best of 0.
        Level00_HS_float = PlayerPrefs.GetFloat("Level00");
        Level01_HS_float = PlayerPrefs.GetFloat("Level01");
        Level06_HS_float = PlayerPrefs.GetFloat("Level06");
        Level05_HS_float = PlayerPrefs.GetFloat("Level05");
        Level04_HS_float = PlayerPrefs.GetFloat("Level04");
        Level03_HS_float = PlayerPrefs.GetFloat("Level03");
        Level02_HS_float = PlayerPrefs.GetFloat("Level02");
        // Mathf.Round sends halves to the even number, so 12.5 shows as 12 and 13.5 shows as 14.
        Level00_HS_txt.text = "Car`s best: " + Mathf.Round(Level00_HS_float);

        //cars
        Level01_HS_txt.text = "Car`s best: " + Mathf.Round(Level01_HS_float);
        Level06_HS_txt.text = "Car`s best: " + Mathf.Round(Level06_HS_float);
        Level05_HS_txt.text = "Car`s best: " + Mathf.Round(Level05_HS_float);
        Level04_HS_txt.text = "Car`s best: " + Mathf.Round(Level04_HS_float);
        Level03_HS_txt.text = "Car`s best: " + Mathf.Round(Level03_HS_float);
        Level02_HS_txt.text = "Car`s best: " + Mathf.Round(Level02_HS_float);
    }

    // Update is called once per frame
    void Update()
    {
        // The scene needs an active object named CarsContainer with a CarCreationScript; it is
        // looked up by name every frame.
        NextCarRef = GameObject.Find("CarsContainer").GetComponent<CarCreationScript>().NextCar;
        if (NextCarRef == 0)
        {
            Level00_HS_txt.enabled = true;
        }
        else
        {
            Level00_HS_txt.enabled = false;
        }

        if (NextCarRef == 1)
        {
            Level01_HS_txt.enabled = true;
        }
        else
        {
            Level01_HS_txt.enabled = false;
        }
        if (NextCarRef == 6)
        {
            Level06_HS_txt.enabled = true;
        }
        else
        {
            Level06_HS_txt.enabled = false;
        }
        if (NextCarRef == 5)
        {
            Level05_HS_txt.enabled = true;
        }
        else
        {
            Level05_HS_txt.enabled = false;
        }
        if (NextCarRef == 4)
        {
            Level04_HS_txt.enabled = true;
        }
        else
        {
            Level04_HS_txt.enabled = false;
        }
        if (NextCarRef == 3)
        {
            Level03_HS_txt.enabled = true;
        }
        else
        {
            Level03_HS_txt.enabled = false;
        }
        if (NextCarRef == 2)
        {
            Level02_HS_txt.enabled = true;
        }
        else
        {
            Level02_HS_txt.enabled = false;
        }
    }
    
}
