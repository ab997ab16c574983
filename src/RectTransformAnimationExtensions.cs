/*
 * Lets a RectTransform be animated with AnchorTo. The shorter overloads fill in Tweener's default
 * duration and easing equation. The full overload adds a new tweener component that starts from
 * the current anchored position and plays at once, so each call adds another component to the same
 * game object.
 */
using System;
using UnityEngine;

public static class RectTransformAnimationExtensions
{
    public static Tweener AnchorTo(this RectTransform t, Vector3 position)
    {
        return t.AnchorTo(position, Tweener.DefaultDuration);
    }

    public static Tweener AnchorTo(this RectTransform t, Vector3 position, float duration)
    {
        return t.AnchorTo(position, duration, Tweener.DefaultEquation);
    }

    public static Tweener AnchorTo(this RectTransform t, Vector3 position, float duration, Func<float, float, float, float> equation)
    {
        RectTransformAnchorPositionTweener tw = t.gameObject.AddComponent<RectTransformAnchorPositionTweener>();
        tw.startValue = t.anchoredPosition;
        tw.endValue = position;
        tw.easingControl.duration = duration;
        tw.easingControl.equation = equation;
        tw.easingControl.Play();

        return tw;
    }
}
