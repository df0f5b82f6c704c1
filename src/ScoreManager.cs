/*
 * Counts the score for a run while the CarFlip on the object named car is not ded, and shows
 * DeathScreen once it is. It keeps a running best, saved each time the score passes it. All four
 * labels are rewritten every frame with rounded values.
 */
using UnityEngine;
using UnityEngine.UI;
public class ScoreManager : MonoBehaviour
{
    public Text scoreText;
    public Text hiScoreText;

    public Text AG_SC;
    public Text AG_HS; // after game score, after game hightest score

    public float scoreCount;
    public float hiScoreCount;

    public float pointsPerSec;

    public bool alive;
    public GameObject DeathScreen;



    // Start is called before the first frame update
    void Start()
    {
        if(PlayerPrefs.HasKey("Highscore"))
        {
            hiScoreCount = PlayerPrefs.GetFloat("Highscore");
        }
    }

    // Update is called once per frame
    void Update()
    {
       


        if(GameObject.Find("car").GetComponent<CarFlip>().ded==false)
        {
            // Example: 10 points per second over a 0.02 s frame adds 0.2.
            scoreCount += pointsPerSec * Time.deltaTime;
            PlayerPrefs.SetFloat("LastScore", scoreCount);
        }
        else
        {
            DeathScreen.gameObject.SetActive(true);
        }

        if(scoreCount>hiScoreCount)
        {
            hiScoreCount = scoreCount;
            // PlayerPrefs keys are case-sensitive, so this Highscore entry is separate from
            // HighScore.
            PlayerPrefs.SetFloat("Highscore", hiScoreCount);
        }

        scoreText.text = string.Empty + Mathf.Round(scoreCount);
        hiScoreText.text = string.Empty + Mathf.Round(hiScoreCount);

        AG_SC.text = "Last: " + Mathf.Round(scoreCount);
        AG_HS.text = "Best: " + Mathf.Round(hiScoreCount);
    }
}
