using UnityEngine;

/// <summary>
/// The menu's car carousel: NextCar, 0 to 6, is the chosen car, and only it is shown. The Next and
/// Previous buttons step it, wrapping from 6 to 0 and back.
/// </summary>
public class CarCreationScript : MonoBehaviour
{
    public GameObject[] Cars;
    public int NextCar;

    void Start()
    {
        ShowChosen();
    }

    public void Next()
    {
        NextCar = (NextCar + 1) % Cars.Length;
        ShowChosen();
    }

    public void Previous()
    {
        NextCar = (NextCar + Cars.Length - 1) % Cars.Length;
        ShowChosen();
    }

    void ShowChosen()
    {
        for (int i = 0; i < Cars.Length; i++)
        {
            Cars[i].SetActive(i == NextCar);
        }
    }
}
