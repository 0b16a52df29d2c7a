// Stand-in for NGUI's tweens (UITweener, TweenPosition, TweenRotation, TweenAlpha): an enabled
// tween moves its value from `from` to `to` over its duration in the frame loop's Update, using
// Time.deltaTime, and disables itself when it gets there (PlayReverse runs it back to `from`).
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn }

    public Method method;

    float duration = 1f;
    float factor;
    float direction = 1f;

    // Adds the tween to the object, or takes the one it has, and starts it from the beginning.
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T tween = go.GetComponent<T>();
        if (tween == null)
        {
            tween = go.AddComponent<T>();
        }
        tween.duration = duration;
        tween.factor = 0f;
        tween.direction = 1f;
        tween.enabled = true;
        return tween;
    }

    public void PlayReverse()
    {
        direction = -1f;
        enabled = true;
    }

    void Update()
    {
        factor += duration > 0f ? direction * Time.deltaTime / duration : direction;
        bool done = direction > 0f ? factor >= 1f : factor <= 0f;
        if (done)
        {
            factor = direction > 0f ? 1f : 0f;
        }
        Apply(method == Method.EaseIn ? factor * factor : factor);
        if (done)
        {
            enabled = false;
        }
    }

    // Sets the driven value for t in 0..1 (0 = from, 1 = to).
    protected abstract void Apply(float t);

    protected static Vector3 Lerp(Vector3 from, Vector3 to, float t)
    {
        return from * (1f - t) + to * t;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tween = Begin<TweenPosition>(go, duration);
        tween.from = go.transform.localPosition;
        tween.to = pos;
        return tween;
    }

    protected override void Apply(float t) { transform.localPosition = Lerp(from, to, t); }
}

public class TweenRotation : UITweener
{
    public Vector3 from, to;

    protected override void Apply(float t) { transform.localEulerAngles = Lerp(from, to, t); }
}

// Nothing here has an alpha to drive.
public class TweenAlpha : UITweener
{
    protected override void Apply(float t) { }
}
