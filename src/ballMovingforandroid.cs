/*
 * Moves the object forward along its local z at speed, and while a finger touches the screen eases
 * x toward a position derived from the first touch.
 */
using UnityEngine;

public class ballMovingforandroid : MonoBehaviour
{
    float target_xpos = 0;
    public float speed = 5;
    float level_width = 5;
    public float speed2 = 0.01f;
    void Update()
    {

        transform.Translate(0, 0, speed * Time.deltaTime);
        if (Input.touchCount > 0)
        {
            // Maps screen x to -5..5: a touch at three quarters of the width gives (0.75 - 0.5) *
            // 2 * 5 = 2.5.
            target_xpos = ((Input.GetTouch(0).position.x / Screen.width) - 0.5f) * 2 * level_width;
            MoveToFinger();
        }

    }




    void MoveToFinger()
    {
        Vector3 pos = transform.position;
        pos.x = target_xpos;
        transform.position = Vector3.Lerp(transform.position, pos, speed2 * Time.deltaTime);

    }

}
