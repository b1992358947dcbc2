/*
 * Drags the object that the first touch begins on across a camera-facing plane through it, keeping
 * the grab offset, and shows the current touch count in tcount.
 */
using UnityEngine;
using UnityEngine.UI;

public class touchmanager : MonoBehaviour
{
    public Text tcount;

    public GameObject gobj;
    Plane objplane;
    Vector3 mO;
    /// <summary>
    /// Builds a ray from the near to the far clip plane through a screen point, using the main
    /// camera.
    /// </summary>
    Ray GenerateMouseRay(Vector3 touchpos)
    {
        Vector3 mousePosF = new Vector3(touchpos.x, touchpos.y, Camera.main.farClipPlane);
        Vector3 mousePosN = new Vector3(touchpos.x, touchpos.y, Camera.main.nearClipPlane);

        Vector3 mousePosFar = Camera.main.ScreenToWorldPoint(mousePosF);
        Vector3 mousePosNear = Camera.main.ScreenToWorldPoint(mousePosN);

        Ray mr = new Ray(mousePosNear, mousePosFar - mousePosNear);
        return mr;
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        tcount.text = Input.touchCount.ToString();
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = GenerateMouseRay(Input.GetTouch(0).position);
                RaycastHit hit;
                // The object whose collider the ray hits is the one dragged.
                if (Physics.Raycast(ray.origin, ray.direction, out hit))
                {
                    gobj = hit.collider.gameObject;
                    objplane = new Plane(Camera.main.transform.forward * -1, gobj.transform.position);
                    Ray mRay = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

                    float rhitdist;
                    objplane.Raycast(mRay, out rhitdist);
                    // mO keeps the grab offset, e.g. a touch 0.5 left of the centre keeps the
                    // object 0.5 right of the finger.
                    mO = gobj.transform.position - mRay.GetPoint(rhitdist);
                }
            }
            else if (Input.GetTouch(0).phase == TouchPhase.Moved && gobj)
            {
                Ray mRay = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                float rhitdist;

                // If the ray is parallel to the plane, Raycast returns false and the object stays
                // put.
                if (objplane.Raycast(mRay, out rhitdist))
                {
                    gobj.transform.position = mRay.GetPoint(rhitdist) + mO;
                }
            }

        }
    }
}
