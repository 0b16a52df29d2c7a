// Stand-in for NGUI's UICenterOnChild: on the scrolled content (a grid); CenterOn moves the content
// at once so that the target child sits at its parent's (the scroll view's) origin.
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
    public void CenterOn(Transform target)
    {
        Transform view = transform.parent;
        Vector3 centre = view != null ? view.position : Vector3.zero;
        transform.position = transform.position + (centre - target.position);
    }
}
