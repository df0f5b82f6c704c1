using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the scene for the selected car if the overall high score meets that car's threshold,
/// otherwise plays Locked.
/// </summary>
public class MainMenu : MonoBehaviour
{
    public AudioSource Locked;
    public string PlayGameLevel;
    public GameObject carcontainer;

    public string LevelName;
    private float hiScoreCount;
    private int CarNo;


    // Start is called before the first frame update
    void Start()
    {
        hiScoreCount = PlayerPrefs.GetFloat("HighScore");
    }

    // Update is called once per frame
    public void Update()
    {
        // Read again every frame so a HighScore written while the menu is open is picked up.
        if(PlayerPrefs.HasKey("HighScore"))
        {
            hiScoreCount = PlayerPrefs.GetFloat("HighScore");
        }

        // Scene names are Level0 followed by the car index, so car 3 loads Level03.
        LevelName = "Level0" + carcontainer.GetComponent<CarCreationScript>().NextCar;
        CarNo = carcontainer.GetComponent<CarCreationScript>().NextCar;
        Debug.Log("Lvl:" + LevelName);
        Debug.Log(CarNo);
        Debug.Log(LevelName);
    }

    /// <summary>
    /// Every threshold block runs in turn: it loads the scene for the cars it unlocks, and the
    /// block of the chosen car's own threshold plays Locked while the high score is below it.
    /// LoadScene takes effect on the next frame.
    /// </summary>
    public void PlayGame()
    {
        // Car 0 always plays below 50; at 50 or more the later blocks cover it.
        if(hiScoreCount < 50 && CarNo == 0)
        {
            SceneManager.LoadScene(LevelName);
        }
        if(hiScoreCount >= 50)
        {
            if (CarNo == 0 || CarNo == 1)
            {
                SceneManager.LoadScene(LevelName);
            }
        }
        else if (CarNo == 1)
        {
            Locked.Play();
        }

        if(hiScoreCount >= 155)
        {
            if (CarNo == 0 || CarNo == 1 || CarNo == 2)
            {
                SceneManager.LoadScene(LevelName);
            }
        }
        else if (CarNo == 2)
        {
            Locked.Play();
        }

        if (hiScoreCount >= 340)
        {
            if (CarNo == 0 || CarNo == 1 || CarNo == 2 || CarNo == 3)
            {
                SceneManager.LoadScene(LevelName);
            }
        }
        else if (CarNo == 3)
        {
            Locked.Play();
        }
        
        if (hiScoreCount >= 550)
        {
            if (CarNo == 0 || CarNo == 1 || CarNo == 2 || CarNo == 3 || CarNo == 4)
            {
                SceneManager.LoadScene(LevelName);
            }
        }
        else if (CarNo == 4)
        {
            Locked.Play();
        }
        
        if (hiScoreCount >= 800)
        {
            if (CarNo == 0 || CarNo == 1 || CarNo == 2 || CarNo == 3 || CarNo == 4 || CarNo == 5)
            {
                SceneManager.LoadScene(LevelName);
            }
        }
        else if (CarNo == 5)
        {
            Locked.Play();
        }
        if (hiScoreCount >= 1000)
        {
            if (CarNo == 0 || CarNo == 1 || CarNo == 2 || CarNo == 3 || CarNo == 4 || CarNo == 5 || CarNo == 6)
            {
                SceneManager.LoadScene(LevelName);
            }
        }
        else if (CarNo == 6)
        {
            Locked.Play();
        }
    }
}
