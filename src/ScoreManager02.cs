/*
 * Tracks a level 02 run and persists it to PlayerPrefs. Start caches HighScore and Level02, each 0
 * if absent. The score accumulates pointsPerSec times frame time only while the car's CarFlip is
 * not ded. From the first dead frame on, it saves LastScore, overwrites whichever best the score
 * exceeds and activates DeathScreen.
 */
using UnityEngine;
using UnityEngine.UI;
public class ScoreManager02 : MonoBehaviour
{
    public Text scoreText;

    public Text AG_SC;
    public Text AG_HS; // after game score, after game hightest score

    public float scoreCount;
    public float hiScoreCount;

    public float pointsPerSec;

    public bool alive;
    public GameObject DeathScreen;

    public float c02;


    // Start is called before the first frame update
    void Start()
    {
        hiScoreCount = PlayerPrefs.GetFloat("HighScore");
        c02 = PlayerPrefs.GetFloat("Level02");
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

            // Example: with Level02 stored as 120 and HighScore as 300, dying at 150 writes
            // Level02 = 150 and leaves HighScore unchanged.
            if (scoreCount > c02)
            {
                PlayerPrefs.SetFloat("Level02", scoreCount);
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

    private void OnDestroy()
    {
        if (scoreCount > hiScoreCount)
        {
            PlayerPrefs.SetFloat("HighScore", scoreCount);
        }

        if (scoreCount > c02)
        {
            PlayerPrefs.SetFloat("Level02", scoreCount);
        }
    }
}
