/*
 * Makes the panel pulse by switching its local scale between 1 and 0.98 on a repeating invoke. The
 * big and small flags record which scale comes next.
 */
using UnityEngine;
using UnityEngine.UI;

public class rewardpanelanimation : MonoBehaviour
{
    private Vector3 rewpanelanimationscale;
    private Vector3 rewpanelanimationscaleSmall;
    private bool small;
    private bool big;

    public float timrre;
    // Start is called before the first frame update
    void Start()
    {
        rewpanelanimationscale = new Vector3(1, 1, 1);
        rewpanelanimationscaleSmall = new Vector3(0.98f, 0.98f, 0.98f);
        small = false;
        big = true;
        // The first call runs at once; the interval is taken from timrre only at Start.
        InvokeRepeating("increment", 0f, timrre);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void increment()
    {
        if (big == true)
        {
            transform.localScale = rewpanelanimationscaleSmall;
            big = false;
            small = true;
        }
        else if (small == true)
        {
            transform.localScale = rewpanelanimationscale;
            small = false;
            big = true;
        }

    }
}
