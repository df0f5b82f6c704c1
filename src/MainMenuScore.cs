/*
 * Colours the menu car models by whether the saved overall HighScore unlocks them. Each frame it
 * reads the score and the selected index from CarCreationScript. Each model gets CarMat at or
 * above its threshold (50, 155, 340, 550, 800 and 1000 for indices 1 to 6) and BlackMat below it.
 * LockedTxt gets an unlock hint only when the selected car is locked.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuScore : MonoBehaviour
{
    public Text hiScoreText;
    private float hiScoreCount;

    public Material BlackMat;
    public GameObject PoliceCar;
    public GameObject Taxi;
    public GameObject Truck;
    public GameObject ambulance;
    public GameObject vwvan;
    public GameObject firetruck;
    public GameObject ladder;
    public Material CarMat;
    public Button PlayButton;
    public int CarNo;
    public GameObject carcontainer;

    public Text LockedTxt;




    // Start is called before the first frame update
    void Start()
    {
        hiScoreCount = PlayerPrefs.GetFloat("HighScore");

        // With no saved key, the label keeps its editor text and the count is set to 0.
        if (PlayerPrefs.HasKey("HighScore"))
        {
            hiScoreCount = PlayerPrefs.GetFloat("HighScore");
            hiScoreText.text = "HighScore: " + Mathf.Round(hiScoreCount);
        }
        else
        {
            hiScoreCount = 0;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The score is read every frame rather than kept from Start. A missing key reads as 0,
        // which leaves every car past index 0 black.
        hiScoreCount = PlayerPrefs.GetFloat("HighScore");
        CarNo = carcontainer.GetComponent<CarCreationScript>().NextCar;
        if (CarNo == 0)
        {
            LockedTxt.text = string.Empty;
        }

        //police car-red
        if (hiScoreCount >= 50)
        {
            PoliceCar.GetComponent<MeshRenderer>().material = CarMat;
            // Blocks run in rising threshold order: an unlocked block clears the hint, and a
            // locked one writes it only for its own index. A score below one threshold is below
            // every later one, so a locked selected car's hint survives the frame. Example: score
            // 200 with CarNo 3 clears the hint at 50 and 155, then writes the 340 hint.
            LockedTxt.text = string.Empty;
        }
        else 
        {
            if (CarNo == 1)
            {
                LockedTxt.text = "Reach HighScore of \n 50+\n to unlock this car";
            }
            PoliceCar.GetComponent<MeshRenderer>().material = BlackMat;
        }


        //taxi
        if (hiScoreCount >= 155)
        {
            Taxi.GetComponent<MeshRenderer>().material = CarMat;
            LockedTxt.text = string.Empty;
        }
        else
        {
            if (CarNo == 2)
            {
                LockedTxt.text = "Reach HighScore of \n 155+\n to unlock this car";
            }
            Taxi.GetComponent<MeshRenderer>().material = BlackMat;
        }


        //truck
        if (hiScoreCount >= 340)
        {
            Truck.GetComponent<MeshRenderer>().material = CarMat;
            LockedTxt.text = string.Empty;
        }
        else
        {
            if (CarNo == 3)
            {
                LockedTxt.text = "Reach HighScore of \n 340+\n to unlock this car";
            }
            Truck.GetComponent<MeshRenderer>().material = BlackMat;
        }

        //Ambulance (the bomb of art)
        if (hiScoreCount >= 550)
        {
            ambulance.GetComponent<MeshRenderer>().material = CarMat;
            LockedTxt.text = string.Empty;
        }
        else
        {
            if (CarNo == 4)
            {
                LockedTxt.text = "Reach HighScore of \n 550+\n to unlock this car";
            }
            ambulance.GetComponent<MeshRenderer>().material = BlackMat;
        }

        //vw van
        if (hiScoreCount >= 800)
        {
            vwvan.GetComponent<MeshRenderer>().material = CarMat;
            LockedTxt.text = string.Empty;
        }
        else
        {
            if (CarNo == 5)
            {
                LockedTxt.text = "Reach HighScore of \n 800+\n to unlock this car";
            }
            vwvan.GetComponent<MeshRenderer>().material = BlackMat;
        }
        //firetruck
        if (hiScoreCount >= 1000)
        {
            firetruck.GetComponent<MeshRenderer>().material = CarMat;
            // The ladder is a separate mesh, so it is coloured together with the fire truck body.
            ladder.GetComponent<MeshRenderer>().material = CarMat;
            LockedTxt.text = string.Empty;
        }
        else
        {
            if (CarNo == 6)
            {
                LockedTxt.text = "Reach HighScore of \n 1000+\n to unlock this car";
            }
            firetruck.GetComponent<MeshRenderer>().material = BlackMat;
            ladder.GetComponent<MeshRenderer>().material = BlackMat;
        }
    }
}
