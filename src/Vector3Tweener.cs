using System;
using UnityEngine;

/// <summary>
/// Tweens a Vector3 from startValue to endValue. Subclasses write currentValue to their target
/// after calling this OnUpdate.
/// </summary>
public class Vector3Tweener : Tweener
{
    public Vector3 startValue;
    public Vector3 endValue;
    public Vector3 currentValue;

    protected override void OnUpdate(object sender, EventArgs e)
    {
        base.OnUpdate(sender, e);
        // Weighted this way, an eased value of exactly 1 gives exactly endValue.
        float t = easingControl.currentValue;
        currentValue = startValue * (1 - t) + endValue * t;
    }
}
