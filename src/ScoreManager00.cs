/*
 * Scores a level 00 run and saves it. Start caches the overall HighScore and this level's best,
 * Level00; the score then grows by pointsPerSec per second while the car is not ded. Once CarFlip
 * reports ded, each frame writes LastScore, raises any stored best the score beats and shows
 * DeathScreen. OnDestroy repeats the best checks, so a run left before dying still counts.
 */
using UnityEngine;
using UnityEngine.UI;
public class ScoreManager00 : MonoBehaviour
{
    public Text scoreText;

    public Text AG_SC;
    public Text AG_HS; // after game score, after game hightest score

    public float scoreCount;
    public float hiScoreCount;

    public float pointsPerSec;

    public bool alive;
    public GameObject DeathScreen;

    public float c00;


    // Start is called before the first frame update
    void Start()
    {
        hiScoreCount = PlayerPrefs.GetFloat("HighScore");
        c00 = PlayerPrefs.GetFloat("Level00");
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

            if (scoreCount > c00)
            {
                PlayerPrefs.SetFloat("Level00", scoreCount);
            }

            if (scoreCount > hiScoreCount)
            {
                PlayerPrefs.SetFloat("HighScore", scoreCount);
            }

            DeathScreen.gameObject.SetActive(true);
        }        

        scoreText.text = string.Empty + Mathf.Round(scoreCount);

        AG_SC.text = "Last: " + Mathf.Round(scoreCount);
        // hiScoreCount is set only in Start, so Best shows the overall HighScore from when the
        // scene began.
        AG_HS.text = "Best: " + Mathf.Round(hiScoreCount);
    }

    private void OnDestroy()
    {
        if (scoreCount > hiScoreCount)
        {
            PlayerPrefs.SetFloat("HighScore", scoreCount);
        }

        if (scoreCount > c00)
        {
            PlayerPrefs.SetFloat("Level00", scoreCount);
        }
    }
}
