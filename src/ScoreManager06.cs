/*
 * While the object named car is not dead, adds pointsPerSec times frame time to the score. Once it
 * is dead, saves LastScore, raises Level06 and HighScore if they are beaten, and shows the death
 * screen. The three labels refresh every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager06 : MonoBehaviour
{
    public Text scoreText;
    public Text AG_SC;
    public Text AG_HS;
    public float scoreCount;
    public float hiScoreCount;
    public float c06;
    public float pointsPerSec;
    public bool alive;
    public GameObject DeathScreen;
    void Start()
    {
        // Absent keys read as 0, so any positive score on a first run sets both records.
        hiScoreCount = PlayerPrefs.GetFloat("HighScore");
        c06 = PlayerPrefs.GetFloat("Level06");
    }
    void Update()
    {
        if (!GameObject.Find("car").GetComponent<CarFlip>().ded)
        {
            // For example, 10 points per second at 60 fps adds about 0.167 per frame.
            scoreCount += pointsPerSec * Time.deltaTime;
        }
        else
        {
            PlayerPrefs.SetFloat("LastScore", scoreCount);
            if (scoreCount > c06)
            {
                PlayerPrefs.SetFloat("Level06", scoreCount);
            }
            if (scoreCount > hiScoreCount)
            {
                PlayerPrefs.SetFloat("HighScore", scoreCount);
            }
            DeathScreen.gameObject.SetActive(true);
        }


        scoreText.text = "" + Mathf.Round(scoreCount);
        AG_SC.text = "Last: " + Mathf.Round(scoreCount);
        AG_HS.text = "Best: " + Mathf.Round(hiScoreCount);
    }

    /// <summary>
    /// Repeats the record checks so a score is still kept if the object is destroyed before death.
    /// </summary>
    void OnDestroy()
    {
        if (scoreCount > hiScoreCount)
        {
            PlayerPrefs.SetFloat("HighScore", scoreCount);
        }
        if (scoreCount > c06)
        {
            PlayerPrefs.SetFloat("Level06", scoreCount);
        }
    }
}
