/*
 * changeLevel loads the scene named by its string argument in single mode, replacing the loaded
 * scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menutogamescript : MonoBehaviour
{
    public void changeLevel(string s)
    {
        SceneManager.LoadScene(s);
    }

}
