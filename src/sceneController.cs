/*
 * Gives UI buttons two actions: load a scene by name, or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class sceneController : MonoBehaviour
{
    public void changeLevel(string s)
    {
        SceneManager.LoadScene(s);
    }

    public void onQuit()
    {
        Application.Quit();
    }
}
