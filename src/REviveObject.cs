/*
 * Clears the area around a revive: on Start it turns the intro animation object on, and while that
 * object is active the revive panel is hidden on every frame. Any collider entering its trigger is
 * destroyed if its tag is "playerout", "gemCheck", or one of "Gem1" through "Gem35". Objects with
 * any other tag are left in place.
 */
using UnityEngine;

public class REviveObject : MonoBehaviour
{
    private bool triger;
    public GameObject animateIntro;
    public GameObject revivePanel;
    // Start is called before the first frame update
    void Start()
    {
        // Enabling the intro here matters because Update only hides revivePanel while this object
        // is active.
        animateIntro.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // Runs on every frame, so any attempt to show revivePanel while the intro is active is
        // undone on the next frame.
        if (animateIntro.activeInHierarchy == true)
        {
            revivePanel.SetActive(false);
        }
    }
    /// <summary>
    /// Each tag is compared as an exact string in its own if, and an object has a single tag, so at
    /// most one Destroy runs per entry.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // Set for every entering collider, whatever its tag.
        triger = true;
        if (other.gameObject.tag == "playerout")
        {
            // Unity defers the actual destruction until after the current frame's update, so the
            // object still exists for the rest of this call.
            Destroy(other.gameObject);
        }
        // Removes "gemCheck" objects along with the gems.
        if (other.gameObject.tag == "gemCheck")
        {
            Destroy(other.gameObject);
        }
        // Gem tags are matched only from Gem1 to Gem35; an object tagged with any later number,
        // such as Gem36, passes through untouched.
        if (other.gameObject.tag == "Gem1")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem2")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem3")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem4")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem5")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem6")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem7")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem8")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem9")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem10")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem11")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem12")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem13")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem14")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem15")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem16")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem17")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem18")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem19")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem20")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem21")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem22")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem23")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem24")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem25")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem26")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem27")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem28")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem29")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem30")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem31")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem32")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem33")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Gem34")
        {
            Destroy(other.gameObject);
        }
        // The last tag handled; any new gem tag needs its own check added to this list.
        if (other.gameObject.tag == "Gem35")
        {
            Destroy(other.gameObject);
        }
    }
}
