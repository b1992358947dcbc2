/*
 * Cycles the SpriteRenderer of another object through a sprite array. One coroutine restarts
 * itself after each frame delay. Awake starts sequence 0 at 0.25 seconds per frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DSecondwayanimation : MonoBehaviour
{
    public GameObject AnimatedGameObject;
    public Sprite[] Anim_Sprites;
    public int[] First_SpriteID;
    private int Cur_SpriteID = 0;
    public int[] Last_SpriteID;
    private float SecsPerFrame = 0.250f;

    void Awake()
    {
        PlayAnimation(0, 0.250f);
    }

    public void PlayAnimation(int ID, float secPerFrame)
    {
        SecsPerFrame = secPerFrame;
        // Stopping by name works only because the chain is always started by name; this keeps a
        // single chain running.
        StopCoroutine("AnimateSprite");
        Cur_SpriteID = First_SpriteID[ID];
        if (ID != 3) 
        {
            StartCoroutine("AnimateSprite", ID);
        }
        else
        {
            StartCoroutine("AnimateSprite", ID);
        }
    }
    IEnumerator AnimateSprite(int ID)
    {
        // Sequence 7 plays through once and then returns to sequence 0. Every other sequence loops
        // back to its First_SpriteID entry.
        if (ID != 7)
        {
            yield return new WaitForSeconds(SecsPerFrame);
            AnimatedGameObject.GetComponent<SpriteRenderer>().sprite =
            Anim_Sprites[Cur_SpriteID];
            // With First_SpriteID[0] = 0 and Last_SpriteID[0] = 3, sprites 0, 1, 2 and 3 show,
            // then 0 again.
            Cur_SpriteID++;
            if (Cur_SpriteID > Last_SpriteID[ID])
            {
                Cur_SpriteID = First_SpriteID[ID];
            }
            StartCoroutine("AnimateSprite", ID);
        }
        else
        {
            yield return new WaitForSeconds(SecsPerFrame);
            AnimatedGameObject.GetComponent<SpriteRenderer>().sprite =
            Anim_Sprites[Cur_SpriteID];
            Cur_SpriteID++;
            if (Cur_SpriteID > Last_SpriteID[ID])
            {
                PlayAnimation(0, 0.250f);
            }
            else
            {
                StartCoroutine("AnimateSprite", ID);
            }
        }
    }
}
