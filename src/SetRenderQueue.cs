/*
 * Keeps the child renderers' render queue one above (Before) or one below (After) a target
 * widget's draw call. Awake moves the object one unit along local z in the matching direction.
 * Start gathers the child renderers, and Update reapplies the queue only when the target's queue
 * changes. With no target, the fixed renderQueue is applied once and the component removes itself.
 */
using UnityEngine;

/// <summary>
/// These functions set the rendering position of objects.
/// </summary>
public class SetRenderQueue : MonoBehaviour {

    public enum PosType
    {
        Before = 0,
        After = 1,
    }

    public PosType _type;

    public UIWidget _target;    //< set render queue target

    public int renderQueue = 3000;  //< Rendering position.
    public bool editSharedMaterial = true;

    private bool hasSet;
    private bool waitNext;
    private int nowRenderNum;

    Renderer[] renderers;

    void Perform()
    {
        for (int i = 0; i < renderers.Length; i++)
        {
            Material mat =
                editSharedMaterial ? (renderers[i].sharedMaterial) : (renderers[i].material);
            mat.renderQueue = renderQueue;
        }
    }

    void Awake()
    {
        Vector3 localPos = base.transform.localPosition;
        if (_type == PosType.Before)
        {
            base.transform.localPosition = new Vector3(
                localPos.x, localPos.y, localPos.z + 1);
        }

        if (_type == PosType.After)
        {
            base.transform.localPosition = new Vector3(
                localPos.x, localPos.y, localPos.z - 1);
        }
    }

    void Start()
    {
        renderers = base.gameObject.GetComponentsInChildren<Renderer>();
    }

    void Update()
    {
        if (_target != null && _target.drawCall != null)
        {
            // Nothing changes while the target queue equals the last applied value. For example, a
            // target at 3000 with Before keeps the renderers at 3001.
            if (hasSet && nowRenderNum == _target.drawCall.renderQueue)
            {
                return;
            }

            // The first frame that finds a draw call only sets this flag, so the queues are
            // written on the next frame.
            if (!waitNext)
            {
                waitNext = true;
                return;
            }

            for (int i = 0; i < renderers.Length; i++)
            {
                if (renderers[i] != null && renderers[i].material != null)
                {
                    // This writes through material rather than sharedMaterial, whatever
                    // editSharedMaterial says.
                    renderers[i].material.renderQueue = 
                        (_type == PosType.Before)
                            ? (_target.drawCall.renderQueue + 1) : (_target.drawCall.renderQueue - 1); 
                }
            }

            nowRenderNum = _target.drawCall.renderQueue;
            hasSet = true;
        }
        else if (_target == null)
        {
            // Runs once: the component destroys itself right after applying renderQueue.
            Perform();
            DestroyObject(this);
        }
    }
}
