/*
 * Copies the tweened currentValue into the anchored position of its own RectTransform after each
 * base update, dropping the z component.
 */
using System;
using UnityEngine;

public class RectTransformAnchorPositionTweener : Vector3Tweener
{
    RectTransform rt;

    protected override void Awake()
    {
        base.Awake();

        rt = this.transform as RectTransform;
    }

    protected override void OnUpdate(object sender, EventArgs e)
    {
        base.OnUpdate(sender, e);

        rt.anchoredPosition = currentValue;
    }
}
