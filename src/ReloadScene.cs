/*
 * Button handlers: one reloads the active scene by its name, and the other loads the scene named
 * Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ReloadScene : MonoBehaviour
{
    
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    public void backToMenu()
    {
        SceneManager.LoadScene("Menu");
    }
}
