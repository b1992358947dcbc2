using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Opens the child named container by scaling its height up while the pointer is over this element,
/// and collapses it when the pointer leaves.
/// </summary>
public class ddropdownscript : MonoBehaviour, IPointerEnterHandler,IPointerExitHandler
{
    public RectTransform container;
    public bool isopen;
    public void OnPointerEnter(PointerEventData eventData)
    {
        isopen = true;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        isopen = false;
    }

    // Start is called before the first frame update
    void Start()
    {
        container = transform.Find("container").GetComponent<RectTransform>();
        isopen = false;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 scale = container.localScale;
        // Each frame closes 12 times deltaTime of the remaining gap, so the motion eases in; at 60
        // fps that is 0.2 of the gap per frame.
        scale.y = Mathf.Lerp(scale.y, isopen ? 1 : 0, Time.deltaTime * 12);
        container.localScale = scale;
    }
}
