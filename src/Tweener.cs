using System;
using UnityEngine;

/// <summary>
/// Base of the tween components: Awake gives each one its own EasingControl, whose updates reach
/// OnUpdate, where a subclass applies the eased value to its target.
/// </summary>
public class Tweener : MonoBehaviour
{
    public static float DefaultDuration = 1f;
    public static Func<float, float, float, float> DefaultEquation = EasingEquations.Linear;

    public EasingControl easingControl;

    protected virtual void Awake()
    {
        easingControl = gameObject.AddComponent<EasingControl>();
        easingControl.updateEvent += OnUpdate;
    }

    protected virtual void OnUpdate(object sender, EventArgs e)
    {
    }
}
