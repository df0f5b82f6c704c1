/*
 * Keeps score for level 04 and stores the results in PlayerPrefs. Start caches the overall
 * HighScore and Level04. Frame time multiplied by pointsPerSec is added while the CarFlip on car
 * is not ded. After death, each frame stores LastScore and any beaten best and turns on
 * DeathScreen, with OnDestroy doing a final best check.
 */
using UnityEngine;
using UnityEngine.UI;
public class ScoreManager04 : MonoBehaviour
{
    public Text scoreText;

    public Text AG_SC;
    public Text AG_HS; // after game score, after game hightest score

    public float scoreCount;
    public float hiScoreCount;

    public float pointsPerSec;

    public bool alive;
    public GameObject DeathScreen;
    public float c04;


    // Start is called before the first frame update
    void Start()
    {
        hiScoreCount = PlayerPrefs.GetFloat("HighScore");
        c04 = PlayerPrefs.GetFloat("Level04");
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

            if (scoreCount > c04)
            {
                PlayerPrefs.SetFloat("Level04", scoreCount);
            }

            // The cached hiScoreCount stays at its Start value, so once the score passes it, this
            // write runs again every frame after death with the same score.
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

        if (scoreCount > c04)
        {
            PlayerPrefs.SetFloat("Level04", scoreCount);
        }
    }
}
