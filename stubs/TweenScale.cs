// Stand-in for NGUI's TweenScale, in the global namespace as the scripts use it: a plain
// replacement that sets the scale at once instead of animating it.
using UnityEngine;

public class TweenScale : MonoBehaviour
{
    public Vector3 from = new Vector3(1f, 1f, 1f);
    public Vector3 to = new Vector3(1f, 1f, 1f);

    public void Play(bool forward) => transform.localScale = forward ? to : from;

    public void PlayForward() => Play(true);

    public void PlayReverse() => Play(false);
}
