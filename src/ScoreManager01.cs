/*
 * Runs the score for level 01 and keeps two saved bests: the overall HighScore and Level01. Awake
 * loads both before any Start in the scene runs. While the CarFlip on the object named car is not
 * ded, the score rises by pointsPerSec per second. After death, each frame writes LastScore,
 * stores the score in any best it beats and shows DeathScreen.
 */
using UnityEngine;
using UnityEngine.UI;
public class ScoreManager01 : MonoBehaviour
{
    public Text scoreText;

    public Text AG_SC;
    public Text AG_HS; // after game score, after game hightest score

    public float scoreCount;
    public float hiScoreCount;

    public float pointsPerSec;

    public bool alive;
    public GameObject DeathScreen;

    public float c01;


    void Awake()
    {
        hiScoreCount = PlayerPrefs.GetFloat("HighScore");
        c01 = PlayerPrefs.GetFloat("Level01");       
    }

    // Update is called once per frame
    void Update()
    {
        if (GameObject.Find("car").GetComponent<CarFlip>().ded==false)
        {
            scoreCount += pointsPerSec * Time.deltaTime;
        }
        else
        {
            PlayerPrefs.SetFloat("LastScore", scoreCount);

            if (scoreCount > c01)
            {
                PlayerPrefs.SetFloat("Level01", scoreCount);
            }

            if (scoreCount > hiScoreCount)
            {
                PlayerPrefs.SetFloat("HighScore", scoreCount);
            }
       
            DeathScreen.gameObject.SetActive(true);
        }

        scoreText.text = string.Empty + Mathf.Round(scoreCount);

        AG_SC.text = "Last: " + Mathf.Round(scoreCount);
        AG_HS.text = "Best: " + Mathf.Round(hiScoreCount);
    }

    /// <summary>
    /// Scene unload also destroys this component, so this comparison records a run abandoned before
    /// the car died.
    /// </summary>
    private void OnDestroy()
    {
        if (scoreCount > hiScoreCount)
        {
            PlayerPrefs.SetFloat("HighScore", scoreCount);
        }

        if (scoreCount > c01)
        {
            PlayerPrefs.SetFloat("Level01", scoreCount);
        }
    }
}
