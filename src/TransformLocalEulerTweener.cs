using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// This transform local euler tweener inherit the Vector3 tweener and take it's feature by adding a change rule contextualize to transform local euler.
/// /!\ This is a demo tweener class. It is not a designed to be exhaustive and does not implement every transform properties.
/// </summary>
public class TransformLocalEulerTweener : Vector3Tweener
{
    protected override void OnUpdate( System.Object sender, System.EventArgs e )
    {
        // The base update runs first, so the value it leaves in currentValue is what reaches the
        // rotation.
        base.OnUpdate( sender, e );
        transform.localEulerAngles = currentValue;
    }
}
