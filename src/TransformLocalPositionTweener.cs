using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// This transform local position tweener inherit the Vector3 tweener and take it's feature by adding a change rule contextualize to transform local position.
/// /!\ This is a demo tweener class. It is not a designed to be exhaustive and does not implement every transform properties.
/// </summary>
public class TransformLocalPositionTweener : Vector3Tweener
{
    protected override void OnUpdate( System.Object sender, System.EventArgs e )
    {
        // The base update runs first. The local position takes the currentValue that the base
        // leaves this frame.
        base.OnUpdate( sender, e );
        transform.localPosition = currentValue;
    }
}
