using UnityEngine;

/// <summary>
/// controler scroll view items
/// </summary>
public class UIBackPackChangeScroll : MonoBehaviour {

    /// <summary>
    /// Falls back to the UICenterOnChild on this same object when none is assigned in the
    /// Inspector.
    /// </summary>
    public UICenterOnChild centerOn;
    // Use this for initialization
    void Start() {
        if (centerOn == null) {
            centerOn = GetComponent<UICenterOnChild>();
        }
    }

    /// <summary>
    /// Only valid after Start has run, since centerOn may still be unset before then.
    /// </summary>
    public void CenterOn(GameObject obj) {
        centerOn.CenterOn(obj.transform);
    }

    // Update is called once per frame
    void Update() {

    }
}
