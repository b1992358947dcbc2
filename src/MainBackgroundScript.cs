/*
 * Swaps the renderer material's main texture through Frames at framesPerSecond, indexed from
 * Time.time.
 */
using UnityEngine;

public class MainBackgroundScript : MonoBehaviour {


    // Update is called once per frame
    void Update()
    {
        // At 10 frames per second and Time.time 2.35, the index is 23 modulo Frames.Length; a null
        // slot keeps the previous texture.
        int index = (int)(Time.time * framesPerSecond) % Frames.Length;
        if (Frames[index] != null)
            GetComponent<Renderer>().material.mainTexture = Frames[index];
    }

    [SerializeField]
    private Texture[] Frames;

    [SerializeField]
    private float framesPerSecond = 10.0f;
}
