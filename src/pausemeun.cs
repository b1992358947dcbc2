using UnityEngine;
using UnityEngine.SceneManagement;

public class pausemeun : MonoBehaviour
{
    public static bool GameIsPaused = false;
    
    // Update is called once per frame
    void Update()
    {
    }
}
